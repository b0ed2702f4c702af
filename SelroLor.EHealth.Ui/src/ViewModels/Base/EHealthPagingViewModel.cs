using System.ComponentModel;
using SelroLor.EHealth.Ui.ViewModel;

namespace SelroLor.EHealth.Ui.ViewModels.Base
{
    /// <summary>
    /// Paging of an eHealth search whose results a list business object (<typeparamref name="TList"/>)
    /// holds: the owner's process step builds the list from each page's response.
    /// </summary>
    public class EHealthPagingViewModel<TResponse, TList, TItem> : PagingViewModel<TResponse, TItem>
    {
        public EHealthPagingViewModel(INotifyPropertyChanged owner)
            : base(owner, null)
        {
        }
    }
}
