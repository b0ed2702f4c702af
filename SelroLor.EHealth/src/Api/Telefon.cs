/*
 * Wraps a single phone number as a string, with no format check.
 */
namespace SelroLor.EHealth.Api
{
    public class Telefon
    {
        public string TelefonneCislo { get; set; }
    }
}
