/*
 * Wraps one existing allowed-leave child for a list row. It forwards edit requests to the parent
 * sick-note view model and deletes the child from its owning collection once the user confirms a
 * question dialog.
 */
using System.Windows;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Bl.SickNote;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public class SickNoteAllowedLeaveItemVm : ViewModelLocal<SickNoteAllowedLeaveEdit>
    {
        #region Ctor

        public SickNoteAllowedLeaveItemVm(SickNoteEditVm parent, SickNoteAllowedLeaveEdit allowedLeave)
        {
            Parent = parent;
            ManageObjectLifetime = false;
            Model = allowedLeave;
        }

        #endregion

        #region Properties

        public SickNoteEditVm Parent { get; private set; }

        #endregion

        #region Methods

        public void Edit()
        {
            Parent.EditAllowedLeaveItem(this);
        }

        public void Delete()
        {
            // ReSharper disable once PossibleUnintendedReferenceComparison - https://youtrack.jetbrains.com/issue/RSRP-466598
            if (DialogService.ShowQuestion("Chcete odstrániť položku 'Povolená vychádzka'?", "Odstránenie položky",
                    MessageBoxButton.OKCancel, MessageBoxResult.OK) == MessageBoxResult.OK)
            {
                // Removal goes through the child's own Parent collection, not this view model's
                // Parent, and happens only when the dialog returns OK.
                Model.Parent.RemoveChild(Model);
            }
        }

        #endregion
    }
}
