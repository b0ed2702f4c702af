/*
 * Exposes a busy flag and an error message, with change notification from INotifyPropertyChanged.
 */
using System.ComponentModel;
using SelroLor.Utils;

namespace SelroLor.EHealth.Ui.ViewModels.Base
{
    public interface IHasEHealthProcessState : INotifyPropertyChanged
    {
        bool IsBusy { get; set; }
        IMessage EhError { get; set; }
    }
}
