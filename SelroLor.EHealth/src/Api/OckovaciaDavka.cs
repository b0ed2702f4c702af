/*
 * Two counts and a flag; PoradieDavky may be null, while PocetDavok defaults to zero.
 */
namespace SelroLor.EHealth.Api
{
    public class OckovaciaDavka
    {
        public int PocetDavok { get; set; }

        public int? PoradieDavky { get; set; }

        public bool PoslednaDavka { get; set; }
    }
}
