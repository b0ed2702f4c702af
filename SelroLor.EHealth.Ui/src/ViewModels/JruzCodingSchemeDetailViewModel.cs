/*
 * Read-only detail view model for one coding scheme entry, also usable as a navigation target. The
 * edit state is pinned: IsEditable always reads false and ignores writes, IsModified is always
 * false, and both titles return the same fixed text. The navigation hooks allow leaving at any
 * time and do nothing on arrival or departure.
 */
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.EHealth.Api;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModels
{
    public class JruzCodingSchemeDetailViewModel : DetailSectionViewModel<JruzCodingSchemeEntry>, INavigable
    {
        public JruzCodingSchemeDetailViewModel()
        {
        }

        /// <summary>
        /// Wraps the given entry; the list section view model creates one of these for each entry
        /// it shows in detail.
        /// </summary>
        public JruzCodingSchemeDetailViewModel(JruzCodingSchemeEntry model)
            : base(model, false)
        {
        }

        /// <summary>
        /// Copies nothing, so GetClone below yields a new entry with only its default field values
        /// rather than a duplicate of source.
        /// </summary>
        protected override void Copy(JruzCodingSchemeEntry source, JruzCodingSchemeEntry target)
        {
        }

        protected override JruzCodingSchemeEntry GetClone(JruzCodingSchemeEntry source)
        {
            JruzCodingSchemeEntry target = new JruzCodingSchemeEntry();
            Copy(source, target);
            return target;
        }

        public override bool IsEditable
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public override bool IsModified
        {
            get
            {
                return false;
            }
        }

        public override string NewTitle { get { return "Detail položky"; } protected set { } }
        public override string NotNewTitle { get { return NewTitle; } protected set { } }

        bool INavigable.CanGoBack { get { return true; } }
        public bool HasCustomNavigationUi { get { return false; } }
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
