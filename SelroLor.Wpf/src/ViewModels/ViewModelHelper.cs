/*
 * Validation helpers for view-model fields: each checker returns a user-facing error message, and
 * an empty string means the value is valid. CheckNumberInRange reads a textual range through
 * ParseLowEdge and ParseHighEdge. In the text checks, blank means null, empty or whitespace only.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace SelroLor.Wpf.ViewModels
{
    public class ViewModelHelper
    {
      

        #region CHECKERS

        public static string CheckDate( DateTime? date, string displayName)
        {
            string errorMessage = string.Empty;
            if (date == null)
                errorMessage = $"Pole '{displayName}' nesmie byť prázdne.";
            return errorMessage;
        }
        public static string CheckComboBoxSelectedItemIsNull(object value, string displayName)
        {
            string errorMessage = string.Empty;
            if (value == null)
                errorMessage = $"Pole '{displayName}' nesmie byť prázdne, alebo obsahuje nepovolenú hodnotu.";
            return errorMessage;
        }

        /// <summary>
        /// range is "low,high". A low edge starting with '&lt;' is inclusive and any other first
        /// character makes it exclusive. A high edge ending with '&gt;' is inclusive and any other
        /// last character makes it exclusive. An empty side is unbounded. For example, "&lt;0,10)"
        /// accepts 0 and rejects 10.
        /// </summary>
        public static string CheckNumberInRange(
            double number, 
            string displayName,
            string range, 
            string customMessage = null)
        {

            // Only the first two parts are read; a range without a comma makes row[1] throw
            // IndexOutOfRangeException.
            string[] row = range.Split(',');

            bool shallIncludeLowEdge;
            double lowEdge;
            ParseLowEdge(row[0], out shallIncludeLowEdge, out lowEdge);

            bool shallIncludeHighEdge;
            double highEdge;
            ParseHighEdge(row[1], out shallIncludeHighEdge, out highEdge);

            if ((number > lowEdge || (shallIncludeLowEdge && number == lowEdge)) && 
                (number < highEdge || (shallIncludeHighEdge && number == highEdge)))
                return String.Empty;

            // A customMessage that is not null is returned as is instead of the default message.
            return customMessage ?? $"Hodnota poľa '{displayName}' je mimo povolený rozsah '{range}'.";
        }

        

        public static string CheckTextBoxIsEmpty(string text, string displayName)
        {
            return string.IsNullOrWhiteSpace(text) ? $"Pole '{displayName}' nesmie byť prázdne." : string.Empty;
        }

        public static string CheckTextBoxOnlyDigits(string text, string displayName, string errorMessage = null)
        {
            if (string.IsNullOrWhiteSpace(errorMessage))
            {
                errorMessage = $"Pole '{displayName}' musí obsahovať iba číslice.";
            }
            // Blank text fails, and char.IsDigit accepts only Unicode decimal digits, so signs,
            // separators and spaces fail.
            return (!string.IsNullOrWhiteSpace(text) && text.All(char.IsDigit)) ? string.Empty : errorMessage;
        }

        public static string CheckTextBoxLength(string text, string displayName, int maxLength, int minLength = 0)
        {
            string errorMessage=string.Empty;
            // The message is built before any check. Equal bounds ask for exactly maxLength
            // characters, and a minLength of 0 leaves the lower bound out of the message.
            if (minLength == maxLength)
                errorMessage = $"Pole '{displayName}' musí byť dlhé presne {maxLength} znakov.";
            else
                errorMessage = $"Pole '{displayName}' musí byť dlhé" +
                               (minLength == 0 ? string.Empty : $" najmenej {minLength} a") +
                               $" najviac {maxLength} znakov.";
            // Blank text passes only when minLength is 0; whitespace-only text counts as blank
            // even when its length is in range.
            if (string.IsNullOrWhiteSpace(text))
            {
                return minLength == 0 ? string.Empty : errorMessage;
            }
            return text.Length < minLength
                   || text.Length > maxLength
                    ? errorMessage
                    : string.Empty;
        }

        public static string CheckTextBoxEmail(string text, string displayName)
        {
            // The pattern is not anchored, so text passes when it contains an address anywhere.
            return CheckTextBoxRegex(text, displayName,
                @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*",
                $"Pole '{displayName}' neobsahuje e-mailovú adresu v správnom tvare.");
        }

        public static string CheckTextBoxRegex(string text, string displayName, string pattern, string errorMessage = null,
            bool shallCheckForWhiteSpace = true)
        {
            if (String.IsNullOrWhiteSpace(errorMessage))
            {
                errorMessage = $"Pole '{displayName}' neobsahuje hodnotu v správnom tvare.";
            }

            // Blank text fails only when shallCheckForWhiteSpace is true and otherwise passes;
            // non-blank text fails unless the pattern matches somewhere in it.
            return (shallCheckForWhiteSpace && String.IsNullOrWhiteSpace(text)) ||
                   (!String.IsNullOrWhiteSpace(text) &&
                    !Regex.IsMatch(text, pattern))
                ? errorMessage
                : String.Empty;
        }

        

        /// <summary>
        /// The first character is taken as the bracket, and an empty definition becomes an
        /// inclusive double.MinValue.
        /// </summary>
        private static void ParseLowEdge(string edgeDefinition, out bool shallIncludeEdge, out double edge)
        {
            if (string.IsNullOrWhiteSpace(edgeDefinition))
            {
                shallIncludeEdge = true;
                edge = double.MinValue;
            }
            else
            {
                shallIncludeEdge = edgeDefinition.StartsWith("<");
                // A number that cannot be parsed leaves edge at 0, because TryParse sets its
                // output to 0 on failure.
                double.TryParse(edgeDefinition.Substring(1), out edge);
            }
        }

        /// <summary>
        /// Mirrors ParseLowEdge: the last character is the bracket, and an empty definition becomes
        /// an inclusive double.MaxValue.
        /// </summary>
        private static void ParseHighEdge(string edgeDefinition, out bool shallIncludeEdge, out double edge)
        {
            if (string.IsNullOrWhiteSpace(edgeDefinition))
            {
                shallIncludeEdge = true;
                edge = double.MaxValue;
            }
            else
            {
                shallIncludeEdge = edgeDefinition.EndsWith(">");
                double.TryParse(edgeDefinition.Substring(0, edgeDefinition.Length-1), out edge);
            }
        }

        #endregion CHECKERS

        
    }
}
