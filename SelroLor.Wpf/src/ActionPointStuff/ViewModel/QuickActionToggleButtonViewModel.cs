/*
 * Toggle-button variant of QuickActionViewModel that exposes the IsChecked state of a
 * QuickToggleAction and includes it in the full property refresh.
 */
using SelroLor.Wpf.ActionPointStuff.Model;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class QuickActionToggleButtonViewModel : QuickActionViewModel
    {
        public QuickActionToggleButtonViewModel(QuickToggleAction quickAction) : base(quickAction)
        {
        }

        public bool IsChecked
        {
            // Reads false when QuickAction is null or is not a QuickToggleAction.
            get => (QuickAction as QuickToggleAction)?.IsChecked ?? false;
            set
            {
                // Writes only on a real change, so setting the same value raises no notification.
                if (QuickAction != null && (QuickAction as QuickToggleAction).IsChecked != value)
                {
                    (QuickAction as QuickToggleAction).IsChecked = value;
                    RaisePropertyChanged();
                }
            }
        }

        protected override void RaiseAllPropertiesChanged()
        {
            base.RaiseAllPropertiesChanged();
            RaisePropertyChanged(nameof(IsChecked));
        }
    }
}
