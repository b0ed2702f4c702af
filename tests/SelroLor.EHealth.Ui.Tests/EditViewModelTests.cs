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
        /// <summary>A business object with rules broken, so it cannot be saved, or one whose save fails in the data portal.</summary>
        public sealed class Record : ITrackStatus, ISavable
        {
            public bool Savable { get; set; }
            public bool IsValid => false;
            public bool IsSelfValid => false;
            public bool IsDirty => true;
            public bool IsSelfDirty => true;
            public bool IsDeleted => false;
            public bool IsNew => true;
            public bool IsSavable => Savable;
            public bool IsChild => false;
            public bool IsBusy => false;
            public System.Threading.Tasks.Task<object> SaveAsync() => throw new System.InvalidOperationException("Server neodpovedá");
        }

        [Fact]
        public void FailedSaveShowsErrorAndReleasesBusyState()
        {
            var vm = new ViewModelEdit<Record> { Model = new Record { Savable = true } };

            vm.Save();

            Assert.Equal("Server neodpovedá", vm.LastError.Message);
            Assert.False(vm.VmIsBusy);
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
