/*
 * Adds nothing to CovidResponseParamsBase; every field it holds comes from that base.
 */
namespace SelroLor.EHealth.Params
{
    public class StornujZiadostNaVysetrenieCovid19Vystup : CovidResponseParamsBase
    {
    }
}
