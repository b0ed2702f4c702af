using System.Linq;

namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Kontrolná číslica podľa Luhnovho algoritmu (modulo 10).
    /// </summary>
    internal static class Luhn
    {
        /// <summary>
        /// Pripojí k reťazcu číslic jeho kontrolnú číslicu; null, ak reťazec nie je neprázdny rad číslic.
        /// </summary>
        public static string AppendCheckDigit(string digits)
        {
            if (string.IsNullOrEmpty(digits) || !digits.All(char.IsDigit))
            {
                return null;
            }

            // From the rightmost digit leftwards every second digit is doubled (the check digit
            // will take the rightmost place), digits of the products are summed.
            var sum = 0;
            for (var i = 0; i < digits.Length; i++)
            {
                var digit = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 0)
                {
                    digit *= 2;
                    if (digit > 9) digit -= 9;
                }

                sum += digit;
            }

            return digits + (10 - sum % 10) % 10;
        }
    }
}
