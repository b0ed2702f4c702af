/*
 * Extension that reports whether a response has errors; a null response or a null Errors list
 * counts as no error.
 */
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public static class CovidResponseParamsBaseEx
    {
        public static bool HasError(this CovidResponseParamsBase response)
        {
            if (response == null)
                return false;
            if (response.Errors == null)
                return false;
            return response.Errors.Count != 0;
        }
    }
}
