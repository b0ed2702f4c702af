/*
 * Request that updates a COVID-19 examination request over JSON. The base class does construction,
 * serialization and response parsing, and this class supplies only the endpoint and its two names.
 */
using System;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class AktualizujZiadostNaVysetrenieCovid19Request : CovidRequestBase<AktualizujZiadostNaVysetrenieCovid19Vstup, AktualizujZiadostNaVysetrenieCovid19Vystup>
    {
        public AktualizujZiadostNaVysetrenieCovid19Request(AktualizujZiadostNaVysetrenieCovid19Vstup vstup) : base(vstup)
        {

        }

        /// <summary>
        /// Evaluated on every read, so the base address follows whichever environment is configured
        /// at that moment, with /update-pass appended.
        /// </summary>
        public override String Url =>
            EHealthClient.EnvironmentConfiguration.Covid19BaseUri[EHealthClient.EnvironmentConfiguration.Environment] + "/update-pass";

        public override String MessageClassName => "AktualizujZiadostNaVysetrenieCovid19";

        public override String ReadableName => "Aktualizuj žiadosť na vyšetrenie COVID-19";
    }
}
