/*
 * Lists the entries of one coding scheme, identified by an OID, as a read-only pick list with an
 * in-memory text search. LoadDataAsync fetches the entries through the client's coding scheme
 * provider and hands them to the base class, and confirming with a selected entry leaves with that
 * entry as Result. Search state is held in SearchTerm, in the case and diacritic flags folded into
 * CompareOptions, and in the field visibility flags. Each setter refreshes the filtered view only
 * while a search term is active, because the view and its Filter exist only then.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Data;
using SelroLor.EHealth.Api;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModels
{
    public class JruzCodingSchemeListSectionViewModel : NavigableDialogListSectionViewModel<ListItemViewModel<JruzCodingSchemeEntry>, JruzCodingSchemeEntry, JruzCodingSchemeDetailViewModel>
    {
        /// <summary>
        /// Default collection view of Items while a non-empty search term is set, and null
        /// otherwise; the option setters rely on the null state to skip refreshing.
        /// </summary>
        private System.ComponentModel.ICollectionView _itemsView;
        public string _description;

        public JruzCodingSchemeListSectionViewModel(EHealthClient client, string oid, string title,
            string description = null, AdditionalVisibleFields visibleFields = AdditionalVisibleFields.Abbreviation,
            SearchOptions searchOptions = SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics, string searchTerm = null)
            : base(null)
        {
            Client = client;
            Oid = oid;
            Title = title;
            Description = description;
            IsAddable = false;
            IsDeletable = false;
            IsEditable = false;
            // Each flag is tested separately, so the default Abbreviation value shows
            // abbreviations and hides descriptions.
            ShallShowAbbreviation = (visibleFields & AdditionalVisibleFields.Abbreviation) == AdditionalVisibleFields.Abbreviation;
            ShallShowDescription = (visibleFields & AdditionalVisibleFields.Description) == AdditionalVisibleFields.Description;
            // With the default options both setters run and CompareOptions ends up as IgnoreCase
            // combined with IgnoreNonSpace; no view exists yet, so nothing is refreshed.
            IgnoreCase = (searchOptions & SearchOptions.IgnoreCase) == SearchOptions.IgnoreCase;
            IgnoreDiacritics = (searchOptions & SearchOptions.IgnoreDiacritics) == SearchOptions.IgnoreDiacritics;
            // Set last so that, when a term is given, the filter view is created and first
            // evaluated with the compare options already in place.
            SearchTerm = searchTerm;
        }

        private EHealthClient Client { get; }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                Set(ref _description, value);
            }
        }

        /// <summary>
        /// Filter callback for the items view. Items of the wrong type or without a model are
        /// hidden, and an empty term shows everything. Otherwise an item passes if the term occurs
        /// as a culture-aware substring of the display name, of the abbreviation when it is shown
        /// or hidden fields are searched, or of the description under the same rule. For example,
        /// with case and diacritics ignored, the term ces matches the name Česká.
        /// </summary>
        private bool Filter(object item)
        {
            if (item is not ListItemViewModel<JruzCodingSchemeEntry> lVm || lVm.Model == null)
            {
                return false;
            }

            JruzCodingSchemeEntry model = lVm.Model;

            if (string.IsNullOrEmpty(SearchTerm))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(model.DisplayName))
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(model.DisplayName, SearchTerm, CompareOptions) >= 0)
                {
                    return true;
                }
            }

            if ((ShallShowAbbreviation || ShallSearchInHiddenFields) && !string.IsNullOrEmpty(model.Abbreviation))
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(model.Abbreviation, SearchTerm, CompareOptions) >= 0)
                {
                    return true;
                }
            }

            if ((ShallShowDescription || ShallSearchInHiddenFields) && !string.IsNullOrEmpty(model.Description))
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(model.Description, SearchTerm, CompareOptions) >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Built up by the IgnoreCase and IgnoreDiacritics setters; assigning it directly neither
        /// refreshes the view nor updates those two flags.
        /// </summary>
        public System.Globalization.CompareOptions CompareOptions { get; set; }

        private bool _ignoreCase;
        public bool IgnoreCase
        {
            get
            {
                return _ignoreCase;
            }

            set
            {
                if (_ignoreCase != value)
                {
                    _ignoreCase = value;

                    if (value)
                    {
                        CompareOptions |= System.Globalization.CompareOptions.IgnoreCase;
                    }
                    else
                    {
                        // Clears the flag bit: the masked value is either zero or the flag itself,
                        // so the subtraction removes the bit only when it is present. For example,
                        // 3 (IgnoreCase plus IgnoreNonSpace) minus 1 leaves 2.
                        CompareOptions -= CompareOptions & System.Globalization.CompareOptions.IgnoreCase;
                    }

                    // Re-runs Filter only while a search is active; without a view, the new option
                    // takes effect at the next search.
                    _itemsView?.Refresh();
                    RaisePropertyChanged(nameof(IgnoreCase));
                }
            }
        }

        private bool _ignoreDiacritics;
        public bool IgnoreDiacritics
        {
            get
            {
                return _ignoreDiacritics;
            }

            set
            {
                if (_ignoreDiacritics != value)
                {
                    _ignoreDiacritics = value;

                    if (value)
                    {
                        CompareOptions |= System.Globalization.CompareOptions.IgnoreNonSpace;
                    }
                    else
                    {
                        CompareOptions -= CompareOptions & System.Globalization.CompareOptions.IgnoreNonSpace;
                    }

                    _itemsView?.Refresh();
                    RaisePropertyChanged(nameof(IgnoreDiacritics));
                }
            }
        }

        private string _searchTerm;
        public string SearchTerm
        {
            get
            {
                return _searchTerm;
            }

            set
            {
                if (value != _searchTerm)
                {
                    _searchTerm = value;

                    // Clearing the term detaches the filter and forgets the view, so every item
                    // shows again and later option changes cause no refresh.
                    if (string.IsNullOrEmpty(_searchTerm))
                    {
                        if (_itemsView != null)
                        {
                            _itemsView.Filter = null;
                            _itemsView = null;
                        }
                    }
                    else
                    {
                        if (_itemsView == null)
                        {
                            // The default view is shared with controls bound to Items, so its
                            // filter changes what the list displays. It is fetched once per search
                            // session and refreshed on each new term.
                            _itemsView = CollectionViewSource.GetDefaultView(Items);
                            _itemsView.Filter = Filter;
                        }

                        _itemsView.Refresh();
                    }

                    RaisePropertyChanged(nameof(SearchTerm));
                }
            }
        }

        private string Oid { get; set; }

        public bool ShallSearchInHiddenFields
        {
            get
            {
                return PropertyHelper.Get(false);
            }
            set
            {
                if (ShallSearchInHiddenFields != value)
                {
                    PropertyHelper.Set(value);
                    _itemsView?.Refresh();
                }
            }
        }

        public bool ShallShowAbbreviation
        {
            get
            {
                return PropertyHelper.Get(false);
            }
            set
            {
                if (ShallShowAbbreviation != value)
                {
                    PropertyHelper.Set(value);

                    // When hidden fields are searched anyway, visibility has no effect on Filter,
                    // so no refresh is needed.
                    if (!ShallSearchInHiddenFields)
                    {
                        _itemsView?.Refresh();
                    }
                }
            }
        }

        public bool ShallShowDescription
        {
            get
            {
                return PropertyHelper.Get(true);
            }
            set
            {
                if (ShallShowDescription != value)
                {
                    PropertyHelper.Set(value);

                    if (!ShallSearchInHiddenFields)
                    {
                        _itemsView?.Refresh();
                    }
                }
            }
        }

        protected override bool CanExecuteAffirmativeLeaveCommand()
        {
            // Confirming requires a selected item, so the dialog cannot be left affirmatively
            // without a selection.
            return CurrentItem != null && base.CanExecuteAffirmativeLeaveCommand();
        }

        public override async Task LoadDataAsync(object parameter)
        {
            Logger?.Trace("LoadDataAsync BEGIN");

            try
            {
                IsBusy = true;
                Message = "Načítavam položky číselníka...";

                // ConfigureAwait(true) resumes on the captured synchronization context, so
                // AssignData runs in the same context as the caller.
                IList<JruzCodingSchemeEntry> models = await Client.CodingSchemeDataProvider.GetJruzCodingSchemeAsync(Oid).ConfigureAwait(true);
                AssignData(models);
            }
            catch (Exception ex)
            {
                // Load failures are logged and swallowed, and the list is not reassigned when the
                // fetch fails; the finally block still clears the busy flag.
                Logger?.Error(ex, nameof(LoadDataAsync));
            }
            finally
            {
                IsBusy = false;
            }

            Logger?.Trace("LoadDataAsync END");
        }

        protected override JruzCodingSchemeDetailViewModel GetNewDetailSectionViewModel(JruzCodingSchemeEntry model)
        {
            return new JruzCodingSchemeDetailViewModel(model);
        }

        protected override JruzCodingSchemeEntry GetNewModel()
        {
            return default;
        }

        protected override void ShowDetail(DetailSectionViewModel<JruzCodingSchemeEntry> detailVm)
        {
            ((INavigable)this).NavigationService.NavigateTo(detailVm);
        }

        protected override string ViewModelId
        {
            // Includes the OID so that each coding scheme gets its own id; an OID of 1.2.3 gives
            // JruzCodingSchemeEntry_1.2.3.
            get { return "JruzCodingSchemeEntry_" + Oid; }
        }

        protected override Task LeaveAsync(bool dialogResult)
        {
            // Set before delegating to the base class; cancelling or having no selection gives
            // null.
            Result = dialogResult ? CurrentItem?.Model : null;
            return base.LeaveAsync(dialogResult);
        }
    }
}
