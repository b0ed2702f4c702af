using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// The response repeats the patient identifier; each certificate listed has an ID that can be
    /// passed to DajCovidCertifikatVstup.
    /// </summary>
    public class VyhladajCovidCertifikatyVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Identifikačné číslo pacienta v tvare typ-identifikator.
        /// </summary>
        public JruzEntity IdPacienta { get; set; }

        /// <summary>
        /// Zoznam certifikátov.
        /// </summary>
        public IList<CovidCertifikatMetadata> Certifikaty { get; set; }
    }
}
