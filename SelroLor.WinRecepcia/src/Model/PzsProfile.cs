/*
 * Holds an identifier, a name and address parts, and formats them for display and logging.
 */
using System;

namespace SelroLor.WinRecepcia.Model
{
    public class PzsProfile
    {
        public string Ico { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string Town { get; set; }

        public string ZipCode { get; set; }

        public string FullAddress
        {
            get
            {
                // Separators follow only non-empty parts, e.g. street S, zip Z and town T give "S,
                // Z T", and no street gives "Z T".
                var res = Street?.Trim();
                res += !string.IsNullOrWhiteSpace(res) ? ", " : string.Empty;
                var zip = ZipCode?.Trim();
                zip += !string.IsNullOrWhiteSpace(zip) ? " " : string.Empty;
                return (res + zip + Town?.Trim()).Trim();
            }
        }

        public string LogInfo => $"ico:\"{Ico}\",name:{Name},street:\"{Street}\",town:\"{Town}\"";
    }
}
