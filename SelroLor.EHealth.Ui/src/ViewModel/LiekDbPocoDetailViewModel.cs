/*
 * Read-only detail view model for one drug record, which the list section opens through
 * navigation. Cloning builds a new record and copies every matching property from the source.
 * Editing and modification are always reported as off, and both titles resolve to the same fixed
 * text. Navigation always permits going back and leaving, and it does no work on arrival.
 */
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using ServiceStack;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class LiekDbPocoDetailViewModel : DetailSectionViewModel<LiekDbPoco>, INavigable
    {
        public LiekDbPocoDetailViewModel()
        {
        }

        public LiekDbPocoDetailViewModel(LiekDbPoco model) : base(model, false)
        {
        }

        /// <summary>
        /// Does nothing when either side is null, so a clone of a null source stays an empty new
        /// record.
        /// </summary>
        protected override void Copy(LiekDbPoco source, LiekDbPoco target)
        {
            if (target == null || source == null) return;

            target.PopulateWith(source);
        }

        protected override LiekDbPoco GetClone(LiekDbPoco source)
        {
            var clone = new LiekDbPoco();

            Copy(source, clone);

            return clone;
        }

        #region IDetailSectionViewModel members

        /// <summary>
        /// The setter ignores every assignment, so this section can never be switched into edit
        /// mode.
        /// </summary>
        public override bool IsEditable
        {
            get => false;
            set
            {
                return;
            }
        }

        public override bool IsModified => false;

        public override string NewTitle { get => "Detail položky"; protected set { } }

        public override string NotNewTitle { get => NewTitle; protected set { } }

        #endregion

        #region INavigable members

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

        #endregion
    }
}
