using Csla.Core;
using SelroLor.CslaNet.ViewModels;
using Xunit;

namespace SelroLor.EHealth.Ui.Tests
{
    /// <summary>
    /// The edit view model around a business object: saving and its busy state (no UI).
    /// </summary>
    public class EditViewModelTests
    {
        /// <summary>A business object with rules broken, so it cannot be saved.</summary>
        public sealed class Record : ITrackStatus
        {
            public bool IsValid => false;
            public bool IsSelfValid => false;
            public bool IsDirty => true;
            public bool IsSelfDirty => true;
            public bool IsDeleted => false;
            public bool IsNew => true;
            public bool IsSavable => false;
            public bool IsChild => false;
            public bool IsBusy => false;
        }

        [Fact]
        public void UnsavableModelShowsErrorAndLeavesBusyStateAlone()
        {
            var vm = new ViewModelEdit<Record> { Model = new Record() };

            vm.Save();

            Assert.Equal("Objekt sa nedá uložiť", vm.LastError.Message);
            Assert.False(vm.VmIsBusy);
            // A busy section started afterwards shows as busy.
            vm.VmIsBusy = true;
            Assert.True(vm.VmIsBusy);
        }
    }
}
