/*
 * Write input for patient-summary contact data: patient, preferred health workers, patient
 * information and contact persons. It derives directly from the request base, not from
 * ZapisPacientskehoSumaruVstup.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruKontaktneUdajeVstup : EHealthRequestParamsBase
    {
        public JruzEntity IdPrZs { get; set; }

        public IList<PreferovanyZdravotnickyPracovnik> PreferovaniZdravotnickiPracovnici { get; set; }

        public InformacieOPacientovi InformacieOPacientovi { get; set; }
        public IList<KontaktnaOsoba> KontaktneOsoby { get; set; }
    }
}
