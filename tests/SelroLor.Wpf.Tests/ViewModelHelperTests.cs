/*
 * Tests the static field validators in ViewModelHelper, each of which returns an error text or an
 * empty string when the value passes. Range strings use < and > for inclusive bounds and ( and )
 * for exclusive ones, and a bound left out leaves that side open.
 */
using SelroLor.Wpf.ViewModels;
using Xunit;

namespace SelroLor.Wpf.Tests
{
    /// <summary>
    /// The field validators the list/detail view models use (job 5); an empty result means valid.
    /// </summary>
    public class ViewModelHelperTests
    {
        /// <summary>
        /// For example, 0 is inside &lt;0,100) but 100 is not, while (0,100&gt; flips both results.
        /// In (0, only the lower side is checked, so 0.5 passes, and ,10&gt; accepts even -1e300.
        /// </summary>
        [Theory]
        [InlineData(0, "<0,100)", true)]
        [InlineData(100, "<0,100)", false)]
        [InlineData(100, "(0,100>", true)]
        [InlineData(0, "(0,100>", false)]
        [InlineData(0.5, "(0,", true)]
        [InlineData(-1e300, ",10>", true)]
        [InlineData(0, "<1,", false)]
        public void NumberRangesHonourEdgeMarksAndOpenSides(double number, string range, bool isValid)
        {
            var result = ViewModelHelper.CheckNumberInRange(number, "Počet", range);

            Assert.Equal(isValid, result == string.Empty);
        }

        [Fact]
        public void RangeErrorsUseTheCustomMessageOrNameTheFieldAndRange()
        {
            // A message given as the fourth argument replaces the standard text, which otherwise
            // names the field and the range string.
            Assert.Equal("Hodnota musí byť väčšia ako '0'.", ViewModelHelper.CheckNumberInRange(0, "Poradie dávky", "<1,", "Hodnota musí byť väčšia ako '0'."));
            Assert.Equal("Hodnota poľa 'Množstvo' je mimo povolený rozsah '(0,'.", ViewModelHelper.CheckNumberInRange(0, "Množstvo", "(0,"));
        }

        [Fact]
        public void TextChecksTreatBlankTextByTheirOwnRules()
        {
            // Whitespace counts as empty for CheckTextBoxIsEmpty, yet CheckTextBoxLength lets a
            // single space pass with a maximum of 5.
            Assert.Equal("Pole 'Meno' nesmie byť prázdne.", ViewModelHelper.CheckTextBoxIsEmpty("  ", "Meno"));
            Assert.Equal(string.Empty, ViewModelHelper.CheckTextBoxLength(" ", "Kód", 5));
            // The arguments after the field name are a maximum and a minimum. When both are 5, the
            // message asks for exactly 5 characters. With 3 and 2, an empty text fails and the
            // message gives both limits.
            Assert.Equal("Pole 'Kód' musí byť dlhé presne 5 znakov.", ViewModelHelper.CheckTextBoxLength("1234", "Kód", 5, 5));
            Assert.Equal("Pole 'Kód' musí byť dlhé najmenej 2 a najviac 3 znakov.", ViewModelHelper.CheckTextBoxLength("", "Kód", 3, 2));
            // Empty text fails the digits check, while leading zeros pass it.
            Assert.Equal("Pole 'RČ' musí obsahovať iba číslice.", ViewModelHelper.CheckTextBoxOnlyDigits("", "RČ"));
            Assert.Equal(string.Empty, ViewModelHelper.CheckTextBoxOnlyDigits("0123", "RČ"));
            // With shallCheckForWhiteSpace false, empty text is accepted without running the
            // pattern.
            Assert.Equal(string.Empty, ViewModelHelper.CheckTextBoxRegex("", "PSČ", @"^\d{5}$", shallCheckForWhiteSpace: false));
            // Text without an @ is rejected as an address.
            Assert.Equal("Pole 'E-mail' neobsahuje e-mailovú adresu v správnom tvare.", ViewModelHelper.CheckTextBoxEmail("meno.domena.sk", "E-mail"));
            Assert.Equal(string.Empty, ViewModelHelper.CheckTextBoxEmail("meno@domena.sk", "E-mail"));
        }

        [Fact]
        public void MissingDatesAndSelectionsAreErrors()
        {
            // A null date and a null combo box selection are both errors, while any non-null
            // selection, here 1, passes.
            Assert.Equal("Pole 'Dátum' nesmie byť prázdne.", ViewModelHelper.CheckDate(null, "Dátum"));
            Assert.Equal("Pole 'Typ' nesmie byť prázdne, alebo obsahuje nepovolenú hodnotu.", ViewModelHelper.CheckComboBoxSelectedItemIsNull(null, "Typ"));
            Assert.Equal(string.Empty, ViewModelHelper.CheckComboBoxSelectedItemIsNull(1, "Typ"));
        }
    }
}
