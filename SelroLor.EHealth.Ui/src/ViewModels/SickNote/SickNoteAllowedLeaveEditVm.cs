/*
 * Drives a form for one allowed-leave child of a sick note, either a new child or an existing one,
 * and reports the result to the parent sick-note view model. The first constructor creates the
 * child asynchronously from the parent's model, and the second wraps a given child and sets
 * EditMode. Save applies pending edits and then commits through the parent. Cancel reverts edits
 * when permitted and in either case asks the parent to cancel.
 */
using System.Windows;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Bl.SickNote;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public class SickNoteAllowedLeaveEditVm : ViewModelLocal<SickNoteAllowedLeaveEdit>
    {
        #region Fields

        private ICommand _saveCommand;
        private ICommand _cancelCommand;

        #endregion

        #region Ctor

        public SickNoteAllowedLeaveEditVm(SickNoteEditVm parent)
        {
            Parent = parent;

            // Creation runs asynchronously, so Model can still be null when Save or Cancel run;
            // both check for that.
            RefreshAsync<SickNoteAllowedLeaveEdit>(async () => await SickNoteAllowedLeaveEdit.CreateNewChildAsync(parent.Model));
        }

        public SickNoteAllowedLeaveEditVm(SickNoteEditVm parent, SickNoteAllowedLeaveEdit allowedLeave)
        {
            Parent = parent;
            EditMode = true;
            Model = allowedLeave;
        }

        #endregion

        #region Properties

        public SickNoteEditVm Parent { get; private set; }

        public bool EditMode { get; private set; }

        #endregion

        #region Commands

        public ICommand SaveCommand => _saveCommand ?? (_saveCommand = new RelayCommand(Save));

        public ICommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(Cancel));

        #endregion

        #region Methods

        public void Save()
        {
            if (Model != null)
            {
                Model.ApplyEdit();
            }

            // EditMode chooses the parent callback: an existing child is committed in place, and a
            // new one is handed over for adding.
            if (EditMode)
            {
                Parent.CommitEditAllowedLeaveItem();
            }
            else
            {
                Parent.CommitAddAllowedLeaveItem(Model);
            }
        }

        public void Cancel()
        {
            if (Model != null && CanCancel)
            {
                Model.CancelEdit();
            }

            Parent.CancelAddAllowedLeaveItem();
        }

        #endregion
    }
}
