/*
 * Request that reads a person's COVID-19 examination result over JSON. The base class does
 * construction, serialization and response parsing, and this class supplies only the endpoint and
 * its two names.
 */
using System;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class DajVysledokVysetreniaCovid19Request : CovidRequestBase<DajVysledokVysetreniaCovid19Vstup, DajVysledokVysetreniaCovid19Vystup>
    {
        public DajVysledokVysetreniaCovid19Request(DajVysledokVysetreniaCovid19Vstup vstup) : base(vstup)
        {

        }

        /// <summary>
        /// Evaluated on each read from the configured environment's base address plus /person-data.
        /// </summary>
        public override String Url =>
            EHealthClient.EnvironmentConfiguration.Covid19BaseUri[EHealthClient.EnvironmentConfiguration.Environment] + "/person-data";

        public override String MessageClassName => "DajVysledokVysetreniaCovid19";

        public override String ReadableName => "Daj výsledok vyšetrenia COVID-19";
    }
}
