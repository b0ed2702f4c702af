/*
 * Plain-button variant of QuickActionViewModel; it adds no members, only a distinct type.
 */
using SelroLor.Wpf.ActionPointStuff.Model;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class QuickActionButtonViewModel : QuickActionViewModel
    {
        public QuickActionButtonViewModel(QuickAction quickAction) : base(quickAction)
        {
        }
    }
}
