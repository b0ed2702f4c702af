namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// The document arrives as a string, not a byte array, so callers must decode it before writing
    /// it out as a file.
    /// </summary>
    public class DajCovidCertifikatVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Binárny súbor - dokument ktorý je viazaný na dané ID certifikátu.
        /// </summary>
        public string Dokument { get; set; }
    }
}
