using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZrusKontaktneUdajePacientskehoSumaruVstup : EHealthRequestParamsBase
    {
        // identifikátor pacienta
        public JruzEntity IdPacienta {get;set;}

        // jedinečné identifikátory záznamov určené na zrušenie
        public IList<JruzExtId> IdZaznamovNaZrusenie { get; set; }

    }
}
