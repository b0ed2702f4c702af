/*
 * Identifies a social-insurance payer by its variable symbol, name, and Ico and Dic codes.
 */
namespace SelroLor.EHealth.Api
{
    public class OdvadzatelSocialnehoPoistenia
    {
        public long VariabilnySymbol { get; set; }

        public string Nazov { get; set; }

        public string Ico { get; set; }

        public string Dic { get; set; }
    }
}
