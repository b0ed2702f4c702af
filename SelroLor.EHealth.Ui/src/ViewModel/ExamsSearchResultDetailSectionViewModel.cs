/*
 * Shows one downloaded exam search result read-only, and lets the navigation service enter and
 * leave it without any checks. Cloning creates an object of the source's runtime type and copies
 * the source's properties into it, so the detail keeps the concrete result kind. Fixed overrides
 * switch off editing, and every navigation hook finishes at once.
 */
using System;
using System.Threading.Tasks;
using ServiceStack;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Read-only detail of one exam-record search result (the record downloaded from the eHealth
    /// service); the search result list navigates to it.
    /// </summary>
    public class ExamsSearchResultDetailSectionViewModel : DetailSectionViewModel<ExamsSearchResultBase>, INavigable
    {
        public ExamsSearchResultDetailSectionViewModel()
        {
        }

        public ExamsSearchResultDetailSectionViewModel(ExamsSearchResultBase model) : base(model, false)
        {
        }

        protected override void Copy(ExamsSearchResultBase source, ExamsSearchResultBase target)
        {
            if (target == null || source == null) return;

            // ServiceStack's PopulateWith copies the source's matching property values onto the
            // target.
            target.PopulateWith(source);
        }

        /// <summary>
        /// Returns null for a null source; Activator.CreateInstance throws if the concrete result
        /// type has no public parameterless constructor.
        /// </summary>
        protected override ExamsSearchResultBase GetClone(ExamsSearchResultBase source)
        {
            if (source == null) return null;

            // The results are of several concrete kinds; the clone is of the source's own kind.
            var clone = (ExamsSearchResultBase)Activator.CreateInstance(source.GetType());

            Copy(source, clone);

            return clone;
        }

        #region IDetailSectionViewModel members

        public override bool IsEditable
        {
            get => false;
            // Assignments are ignored, so the section can never be switched into editing.
            set
            {
                return;
            }
        }

        public override bool IsModified => false;

        /// <summary>
        /// Both titles return the same fixed text, and the protected setters discard any value.
        /// </summary>
        public override string NewTitle { get => "Detail vyšetrenia"; protected set { } }

        public override string NotNewTitle { get => NewTitle; protected set { } }

        #endregion

        #region INavigable members

        bool INavigable.CanGoBack => true;

        public bool HasCustomNavigationUi => false;

        INavigationService INavigable.NavigationService { get; set; }

        /// <summary>
        /// Leaving is always allowed at once, since there is nothing to save.
        /// </summary>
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
