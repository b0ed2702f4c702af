/*
 * Request that cancels a COVID-19 examination request over JSON. The base class does construction,
 * serialization and response parsing, and this class supplies only the endpoint and its two names.
 */
using System;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class StornujZiadostNaVysetrenieCovid19Request : CovidRequestBase<StornujZiadostNaVysetrenieCovid19Vstup, StornujZiadostNaVysetrenieCovid19Vystup>
    {
        public StornujZiadostNaVysetrenieCovid19Request(StornujZiadostNaVysetrenieCovid19Vstup vstup) : base(vstup)
        {

        }

        /// <summary>
        /// Evaluated on each read from the configured environment's base address plus /close-pass.
        /// </summary>
        public override String Url =>
            EHealthClient.EnvironmentConfiguration.Covid19BaseUri[EHealthClient.EnvironmentConfiguration.Environment] + "/close-pass";

        public override String MessageClassName => "StornujZiadostNaVysetrenieCovid19";

        public override String ReadableName => "Stornuj žiadosť na vyšetrenie COVID-19";
    }
}
