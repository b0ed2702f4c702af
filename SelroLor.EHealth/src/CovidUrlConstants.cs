namespace SelroLor.EHealth
{
    /// <summary>
    /// Konštanty pre covid url
    /// </summary>
    public static class CovidUrlConstants
    {
        /// <summary>
        /// Url pre metódu <see cref="ECovidService.AktualizujZiadostNaVysetrenieCovid19"/>
        /// </summary>
        public const string AktualizujZiadostNaVysetrenieCovid19Url = "/update-pass";

        /// <summary>
        /// Url pre metódu <see cref="ECovidService.DajVysledokVysetreniaCovid19"/>
        /// </summary>
        public const string DajVysledokVysetreniaCovid19Url = "/person-data";

        /// <summary>
        /// Url pre metódu <see cref="ECovidService.StornujZiadostNaVysetrenieCovid19"/>
        /// </summary>
        public const string StornujZiadostNaVysetrenieCovid19Url = "/close-pass";

        /// <summary>
        /// Url pre metódu <see cref="ECovidService.ZapisZiadostNaVysetrenieCovid19"/>
        /// </summary>
        public const string ZapisZiadostNaVysetrenieCovid19Url = "/new-pass";
    }
}
