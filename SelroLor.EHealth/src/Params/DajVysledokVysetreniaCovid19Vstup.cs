using Newtonsoft.Json;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Converters;

namespace SelroLor.EHealth.Params
{
    /// <remarks>
    /// SmartCARD aj SID
    /// </remarks>
    public class DajVysledokVysetreniaCovid19Vstup : CovidRequestParamsBase
    {
    }
}
