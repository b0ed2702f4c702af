/*
 * The static constructor registers ExamsSearchResultListSectionViewModel in the shared SimpleIoc
 * container once, before the first locator is used.
 */
using GalaSoft.MvvmLight.Ioc;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.EHealth.Ui.ViewModel.Vaccination;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class ViewModelLocator
    {
        static ViewModelLocator()
        {
            SimpleIoc.Default.Register<ExamsSearchResultListSectionViewModel>();
        }

        public ViewModelLocator()
        {
        }
    }
}
