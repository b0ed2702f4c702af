/*
 * Wraps one exam search result as a list item and exposes IsRestricted, which is true only when
 * the wrapped model is an ExamsSearchResultRestricted instance or a subclass of it.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class ExamsSearchResultItemViewModel : ListItemViewModel<ExamsSearchResultBase>
    {
        #region Constructors

        public ExamsSearchResultItemViewModel() :
            base()
        {
        }

        #endregion

        /// <summary>
        /// A null Model gives false, because the is test fails on null.
        /// </summary>
        public bool IsRestricted => PropertyHelper.Calculated(() => Model is ExamsSearchResultRestricted);

    }
}
