/*
 * Request that records a new COVID-19 examination request over JSON. The base class does
 * construction, serialization and response parsing, and this class supplies only the endpoint and
 * its two names.
 */
using System;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisZiadostNaVysetrenieCovid19Request : CovidRequestBase<ZapisZiadostNaVysetrenieCovid19Vstup, ZapisZiadostNaVysetrenieCovid19Vystup>
    {
        public ZapisZiadostNaVysetrenieCovid19Request(ZapisZiadostNaVysetrenieCovid19Vstup vstup) : base(vstup)
        {

        }

        /// <summary>
        /// Evaluated on each read from the configured environment's base address plus /new-pass.
        /// </summary>
        public override String Url =>
            EHealthClient.EnvironmentConfiguration.Covid19BaseUri[EHealthClient.EnvironmentConfiguration.Environment] + "/new-pass";

        public override String MessageClassName => "ZapisZiadostNaVysetrenieCovid19";

        public override String ReadableName => "Zapíš žiadosť na vyšetrenie COVID-19";
    }
}
