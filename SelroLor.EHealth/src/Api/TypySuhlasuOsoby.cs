/*
 * Ten independent boolean flags with no logic between them. Each defaults to false, so a new
 * instance has every flag off until it is set.
 */
namespace SelroLor.EHealth.Api
{
    public class TypySuhlasuOsoby
    {
        public bool KontaktneIceUdaje { get; set; }
        public bool OsobnyUcetPoistenca { get; set; }
        public bool PoznamkyPacienta { get; set; }
        public bool VolnopredajneLieky { get; set; }
        public bool MedikacnaHistoria { get; set; }
        public bool LekarskePredpisyPoukazy { get; set; }
        public bool PacientskySumar { get; set; }
        public bool Ockovania { get; set; }
        public bool LaboratorneZiadankyVysledky { get; set; }
        public bool VysetreniaLekarskeSpravy { get; set; }
    }
}
