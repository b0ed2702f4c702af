/*
 * Address parts held as plain strings, including both house-number forms and the postal code; none
 * of them is validated here.
 */
namespace SelroLor.EHealth.Api
{
    public class PobytVCasePraceneschopnostiAdresa
    {
        public string Krajina { get; set; }
        public string Mesto { get; set; }
        public string Ulica { get; set; }
        public string PopisneCislo { get; set; }
        public string OrientacneCislo { get; set; }
        public string Psc { get; set; }
    }
}
