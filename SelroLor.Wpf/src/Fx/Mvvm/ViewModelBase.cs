/*
 * Like ObservableObject's override, for view models: a no-argument RaisePropertyChanged() sends
 * the calling member's name.
 */
using System.Runtime.CompilerServices;

namespace SelroLor.Wpf.Fx.Mvvm {
    public class ViewModelBase : GalaSoft.MvvmLight.ViewModelBase {
        public override void RaisePropertyChanged([CallerMemberName] string propertyName = "") {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
