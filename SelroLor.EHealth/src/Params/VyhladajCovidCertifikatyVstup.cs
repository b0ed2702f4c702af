using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// Vráti zoznam certifikátov pacienta na základe vstupných kritérií.
    /// </summary>
    public class VyhladajCovidCertifikatyVstup : EHealthRequestParamsBase
    {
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
        /// COVID nastavený certifikát 0 = Covid certifikat COVID_CERTIFIKAT, 1 = Rozhodnutie o umiestnení COVID_VYKON_STATNEJ_SPRAVY
        /// </summary>
        public TypCertifikatu? TypCertifikatu { get; set; }
    }
}
