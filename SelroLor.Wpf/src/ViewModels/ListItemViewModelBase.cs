/*
 * Abstract base that adds nothing to ViewModelBase beyond a protected constructor.
 */
using SelroLor.Wpf.Fx.Mvvm;

namespace SelroLor.Wpf.ViewModels
{
   public abstract class ListItemViewModelBase : ViewModelBase
   {
      protected ListItemViewModelBase() : base()
      {
      }
   }
}
