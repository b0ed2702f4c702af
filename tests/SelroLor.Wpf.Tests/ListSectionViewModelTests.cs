/*
 * Tests a list view model's ShowDetail command through minimal subclasses that stub out loading
 * and copying. The List subclass records every detail it is asked to show in Shown. This lets the
 * test see whether the command opened a detail without any window or collection view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SelroLor.Wpf.ViewModels;
using Xunit;

namespace SelroLor.Wpf.Tests
{
    /// <summary>
    /// The commands of the list section view model (job 5); the WPF collection view is left out by
    /// keeping the data out of Items.
    /// </summary>
    public class ListSectionViewModelTests
    {
        private class Detail : DetailSectionViewModel<string>
        {
            public override bool IsModified => false;
            public override Task LoadDataAsync(object parameter) => Task.CompletedTask;
            protected override void Copy(string source, string target) { }
            protected override string GetClone(string source) => source;
        }

        private class List : ListSectionViewModel<string, Detail>
        {
            public List() : base(null) { }
            public IList<DetailSectionViewModel<string>> Shown { get; } = new List<DetailSectionViewModel<string>>();
            public override Task LoadDataAsync(object parameter) => Task.CompletedTask;
            protected override void AssignData(IList<string> list) { }
            protected override string GetNewModel() => string.Empty;
            /// <summary>
            /// This records the detail instead of opening a view; Shown is what the test inspects.
            /// </summary>
            protected override void ShowDetail(DetailSectionViewModel<string> detailVm) => Shown.Add(detailVm);
        }

        [Fact]
        public void ShowDetailNeedsASelectedItem()
        {
            var list = new List();

            Assert.False(list.ShowDetailCommand.CanExecute(null));
            // Execute is called even though CanExecute is false, to show the command itself does
            // nothing without a selection.
            list.ShowDetailCommand.Execute(null);
            Assert.Empty(list.Shown);

            // Setting CurrentItem alone is enough to enable the command.
            list.CurrentItem = "a";
            Assert.True(list.ShowDetailCommand.CanExecute(null));
        }
    }
}
