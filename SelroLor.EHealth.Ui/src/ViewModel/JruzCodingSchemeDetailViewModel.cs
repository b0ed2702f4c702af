/*
 * Read-only detail view for a single JruzCodingSchemeEntry, opened through navigation. Editing is
 * switched off, IsModified is always false, and both titles return one fixed caption. Its
 * INavigable members always allow going back and leaving, and do no work on arrival or departure.
 */
using SelroLor.EHealth.Api;
using SelroLor.Wpf.ViewModels;
using SelroLor.Wpf.Navigation;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Represents the view model for value item detail.
    /// </summary>
    public class JruzCodingSchemeDetailViewModel : DetailSectionViewModel<JruzCodingSchemeEntry>, INavigable
    {
        public JruzCodingSchemeDetailViewModel()
        {
        }

        public JruzCodingSchemeDetailViewModel(JruzCodingSchemeEntry model)
            : base(model, false)
        {
        }

        /// <summary>
        /// Copy transfers nothing, so GetClone returns a new default-constructed entry rather than
        /// a copy of source.
        /// </summary>
        protected override void Copy(JruzCodingSchemeEntry source, JruzCodingSchemeEntry target)
        {
        }

        protected override JruzCodingSchemeEntry GetClone(JruzCodingSchemeEntry source)
        {
            var clone = new JruzCodingSchemeEntry();
            Copy(source, clone);
            return clone;
        }

        /// <summary>
        /// The setter discards its value, so IsEditable stays false whatever a caller assigns.
        /// </summary>
        public override bool IsEditable { get => false; set { } }

        public override bool IsModified => false;

        public override string NewTitle { get => "Detail položky"; protected set { } }

        public override string NotNewTitle { get => NewTitle; protected set { } }

        bool INavigable.CanGoBack => true;
        public bool HasCustomNavigationUi => false;
        INavigationService INavigable.NavigationService { get; set; }

        Task<bool> INavigable.CanNavigateFrom(object parameter)
        {
            return Task.FromResult(true);
        }

        void INavigable.NavigatedFrom(object parameter)
        {
        }

        Task INavigable.NavigatedToAsync(object parameter)
        {
            return Task.CompletedTask;
        }
    }
}
