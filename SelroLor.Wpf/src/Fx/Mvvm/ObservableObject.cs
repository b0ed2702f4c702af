/*
 * Lets subclasses call RaisePropertyChanged() with no argument, and the compiler then supplies the
 * calling property's name.
 */
using System.Runtime.CompilerServices;

namespace SelroLor.Wpf.Fx.Mvvm {

    public class ObservableObject : GalaSoft.MvvmLight.ObservableObject {
        public override void RaisePropertyChanged([CallerMemberName] string propertyName = "") {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
