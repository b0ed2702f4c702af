using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// The certificate ID and patient identifier together select one document; TypCertifikatu is
    /// non-nullable here, so a type is always sent.
    /// </summary>
    public class DajCovidCertifikatVstup : EHealthRequestParamsBase
    {
        /// <summary>
        /// "4703b919-8529-4c46-9e32-cf3c33ea87ed". Identifikačné číslo certifikátu, ID by malo pochádzať zo zoznamu certifikátov (fnc_covid_certifikaty_vyhladaj, fnc_covid_certifikaty_tehotnych_vyhladaj).
        /// </summary>
        public string IdCertifikatu { get; set; }

        /// <summary>
        /// Identifikačné číslo pacienta v tvare typ-identifikator.
        /// "RODNE_CISLO-1111111111"
        /// "IDENTIFIKACNA_KARTA-11111111"
        /// "MEDICUS-1"
        /// "JRUZ-"
        /// "CSID-1"
        /// "IZIP-1"
        /// "UID-1"
        /// "EHIC-1"
        /// </summary>
        public JruzEntity IdPacienta { get; set; }

        /// <summary>
        /// 0 = Covid certifikat COVID_CERTIFIKAT, 1 = Rozhodnutie o umiestnení COVID_VYKON_STATNEJ_SPRAVY
        /// </summary>
        public TypCertifikatu TypCertifikatu { get; set; }
    }
}
