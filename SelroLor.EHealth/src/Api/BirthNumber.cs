/*
 * Parses a birth number made of six date digits and three or four more characters, and keeps the
 * date it encodes, a slashed and an unslashed text form, and any parsing error. The constructor
 * strips whitespace, matches the pattern, picks the century from the number's length, optionally
 * checks the last digit, removes the month offsets and builds the date. Malformed text always
 * throws. A wrong check digit only sets Error. An impossible date throws only when validity
 * checking is on; otherwise it sets Error and leaves BirthDate at DateTime.MinValue. ToString
 * writes the struct as JSON, and Parse reads it back through the same constructor.
 */
using Newtonsoft.Json;
using NLog;
using System;
using System.Text.RegularExpressions;

namespace SelroLor.EHealth.Api
{
    public struct BirthNumber : IEquatable<BirthNumber>
    {
        readonly static Logger Logger = LogManager.GetCurrentClassLogger();

        readonly static Lazy<Regex> RegexRemoveWs = new Lazy<Regex>(() => new Regex(@"\s+", RegexOptions.Compiled));
        /// <summary>
        /// Six digits split into year, month and day, then any spaces or slashes, then three word
        /// characters, then an optional fourth that is used as the check digit. Whitespace is
        /// already removed before this runs, so only slashes are left to skip.
        /// </summary>
        readonly static Lazy<Regex> RegexValidateBirthNumber = new Lazy<Regex>(() => new Regex(@"^(\d\d)(\d\d)(\d\d)[ /]*(\w\w\w)(\w?)$", RegexOptions.Compiled));

        /// <summary>
        /// Gets value indicating the presence of an error when parsing the value.
        /// </summary>
        public bool IsValid => Error == null;

        /// <summary>
        /// Parsing error if any.
        /// </summary>
        public EhError Error { get; }

        /// <summary>
        /// Raw textual value.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Normalizised textual value.
        /// </summary>
        public string NormalizedValue { get; }

        /// <summary>
        /// DateTime.MinValue when the digits form no real date and validity checking is off.
        /// </summary>
        public DateTime BirthDate { get; }

        public bool CheckValidity { get; }

        /// <summary>
        /// Json.NET calls this constructor when deserializing and fills value and checkValidity
        /// from the matching Value and CheckValidity properties, so every deserialized number is
        /// parsed again and checked the same way.
        /// </summary>
        [JsonConstructor]
        public BirthNumber(string value, bool checkValidity = false)
        {
            Error = null;
            CheckValidity = checkValidity;

            try
            {
                // A null value makes Replace throw, which is reported as EHC-10101.
                value = RegexRemoveWs.Value.Replace(value, "");
            }
            catch (Exception ex)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10101");
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }

            bool isMatch;
            try
            {
                isMatch = RegexValidateBirthNumber.Value.IsMatch(value);
            }
            catch (Exception ex)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10102");
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }

            // Unmatched text throws whether or not validity checking is on.
            if (!isMatch)
            {
                Error = EhErrorManager.GetErrorFromCode("EHC-10103");
                Logger?.Error(Error.Message);
                throw new EhException(Error);
            }


            var matches = RegexValidateBirthNumber.Value.Match(value);
            var groups = matches.Groups;
            var year = groups[1].Value;
            var month = groups[2].Value;
            var day = groups[3].Value;
            var sequenceNumber = groups[4].Value;
            var correctionChecksum = groups[5].Value;

            int intYear = int.Parse(year);
            int intMonth = int.Parse(month);
            int intDay = int.Parse(day);

            // Without the fourth character the number is nine characters long and the year falls
            // before 1954: "53" gives 1953 and "60" gives 1860.
            if (string.IsNullOrEmpty(correctionChecksum))
            {
                intYear += intYear < 54 ? 1900 : 1800;
            }
            else if (checkValidity)
            {

                // The nine leading characters always fit in an int, so TryParse fails only when
                // the sequence holds non-digit word characters. A remainder of 10 counts as 0.
                // Example: 800101123 % 11 is 8, so "800101/1238" passes.
                bool isInt = int.TryParse(year + month + day + sequenceNumber, out int numero);
                if (isInt)
                {
                    int remainder = numero % 11;
                    if (remainder == 10)
                        remainder = 0;

                    if (!int.TryParse(correctionChecksum, out int checkDigit) || remainder != checkDigit)
                    {
                        // A mismatch is recorded but not thrown, so the number is still built,
                        // with IsValid false.
                        Error = EhErrorManager.GetErrorFromCode("EHC-10104", correctionChecksum, remainder.ToString());
                        Logger?.Error(Error.Message);
                    }
                }
                else
                {
                    Error = EhErrorManager.GetErrorFromCode("EHC-10103");
                    Logger?.Error(Error.Message);
                }
                // Ten-character numbers fall between 1954 and 2053: "53" gives 2053 and "80" gives
                // 1980.
                intYear += intYear < 54 ? 2000 : 1900;
            }
            else
                intYear += intYear < 54 ? 2000 : 1900;

            // A month above 50 is shifted down by 50, so "56" becomes June; numbers issued after
            // 2004 may add another 20 (so "26" and "76" are June too).
            if (intMonth > 50)
                intMonth -= 50;
            // Both shifts apply in turn, so "71" first becomes 21 and then January.
            if (intMonth > 20)
                intMonth -= 20;

            try
            {
                BirthDate = new DateTime(intYear, intMonth, intDay);
            }
            catch (ArgumentOutOfRangeException)
            {
                Error = EhErrorManager.GetErrorFromCode("EHC-10105");
                Logger?.Error(Error.Message);
                if (checkValidity)
                    throw new EhException(Error);
                else
                    BirthDate = DateTime.MinValue;
            }
            catch (Exception ex)
            {
                Error = EhErrorManager.GetErrorFromCode("EHC-10106");
                Logger?.Error(ex, Error.Message);
                if (checkValidity)
                    throw new EhException(Error, ex);
                else
                    BirthDate = DateTime.MinValue;
            }

            // Both branches leave Value in slashed form and NormalizedValue without slashes:
            // "800101 1238" gives "800101/1238" and "8001011238".
            if (value.Contains("/"))
            {
                Value = value;
                NormalizedValue = Value.Replace("/", "");
            }
            else
            {
                Value = year + month + day + "/" + sequenceNumber + correctionChecksum;
                NormalizedValue = value;
            }
        }

        public override string ToString()
        {
            // Every public property is written, including IsValid and Error; on Parse the
            // constructor recomputes all of them from Value and CheckValidity.
            var json = JsonConvert.SerializeObject(this);
            return json;
        }

        /// <summary>
        /// Desrializes string representation back to <seealso cref="BirthNumber"/>
        /// </summary>
        /// <param name="serializedBirthNumber"></param>
        public static BirthNumber Parse(string serializedBirthNumber)
        {
            // The text is wrapped in quotes and read as a JSON string first, which undoes
            // escaping, and then read as a BirthNumber. Unescaped JSON, as returned by
            // ToString, is read as a BirthNumber directly.
            string jsonBirthNumber;
            try
            {
                jsonBirthNumber = JsonConvert.DeserializeObject<string>("\"" + serializedBirthNumber + "\"");
            }
            catch (JsonReaderException)
            {
                jsonBirthNumber = serializedBirthNumber;
            }
            var birthNumber = JsonConvert.DeserializeObject<BirthNumber>(jsonBirthNumber);
            return birthNumber;
        }

        #region Equality
        /// <summary>
        /// Error and CheckValidity are ignored, so "800101/1238" and "8001011238" compare equal
        /// because both produce the same Value, NormalizedValue and BirthDate.
        /// </summary>
        public bool Equals(BirthNumber other) =>
            string.Equals(Value, other.Value) &&
            string.Equals(NormalizedValue, other.NormalizedValue) &&
            BirthDate.Equals(other.BirthDate);
        public override bool Equals(object obj) =>
            obj is BirthNumber number && Equals(number);
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-xor wrap on overflow instead of throwing in a
            // checked build.
            unchecked
            {
                int hashCode = Value.GetHashCode();
                hashCode = (hashCode * 397) ^ NormalizedValue.GetHashCode();
                hashCode = (hashCode * 397) ^ BirthDate.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(BirthNumber left, BirthNumber right) => left.Equals(right);

        public static bool operator !=(BirthNumber left, BirthNumber right) => !left.Equals(right);
        #endregion
    }
}
