/*
 * Maps an editable birth-grant record onto the API confirmation type for sending.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Bl.BirthGrant
{
    public static class Extensions
    {
        public static PotvrdeniePrePrispevokPriNarodeni ToEhApi(this BirthGrantEdit item)
        {
            var dataToSend = new PotvrdeniePrePrispevokPriNarodeni()
            {
                AbsolvovaniePrehliadok = item.AbsolvovaniePrehliadok,
                DatumPorodu = item.DatumPorodu.Value,
                PoradiePorodu = item.PoradiePorodu.Value,
                UkoncenieHospitalizacieBezSuhlasuPzs = item.UkoncenieHospitalizacieBezSuhlasuPzs
            };

            return dataToSend;
        }
    }
}
