/*
 * Pick-list of the entries of one coding scheme, identified by an OID. LoadDataAsync fetches the
 * entries from the database and passes them to AssignData. Setting SearchTerm attaches a filter to
 * the default collection view of Items. Leaving with a positive result exposes the current entry's
 * model as Result. The filter matches SearchTerm as a culture-aware substring in DisplayName, and
 * in Abbreviation or Description when that field is shown or ShallSearchInHiddenFields is on.
 * Adding, deleting and editing are disabled, and opening an entry navigates to a read-only detail
 * view.
 */
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.Navigation;
using NLog;
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Windows.Data;
using SelroLor.Wpf.ViewModels;
using GalaSoft.MvvmLight.Ioc;
using System.Globalization;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Represents the view model for value items list.
    /// </summary>
    public class JruzCodingSchemeListSectionViewModel : NavigableDialogListSectionViewModel<ListItemViewModel<JruzCodingSchemeEntry>, JruzCodingSchemeEntry, JruzCodingSchemeDetailViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JruzCodingSchemeListSectionViewModel" /> class.
        ///</summary>
        ///<param name="oid">OID of coding scheme.</param>
        ///<param name="title">Title of the section.</param>
        ///<param name="visibleFields">The additional visible fields.</param>
        public JruzCodingSchemeListSectionViewModel(string oid, string title, string description = null, AdditionalVisibleFields visibleFields = AdditionalVisibleFields.Abbreviation, SearchOptions searchOptions = SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics, string searchTerm = null)
            : base(null)
        {
            Oid = oid;
            Title = title;
            Description = description;
            IsAddable = false;
            IsDeletable = false;
            IsEditable = false;
            // Each flag is tested bit by bit. With the default Abbreviation only,
            // ShallShowAbbreviation is true and ShallShowDescription becomes false, overriding its
            // own default of true.
            ShallShowAbbreviation = (visibleFields & AdditionalVisibleFields.Abbreviation) == AdditionalVisibleFields.Abbreviation;
            ShallShowDescription = (visibleFields & AdditionalVisibleFields.Description) == AdditionalVisibleFields.Description;
            // The case and diacritics setters build CompareOptions, and they run before
            // SearchTerm, so the first filter pass already uses the right options. The default
            // IgnoreCase plus IgnoreDiacritics gives CompareOptions.IgnoreCase combined with
            // IgnoreNonSpace.
            IgnoreCase = (searchOptions & SearchOptions.IgnoreCase) == SearchOptions.IgnoreCase;
            IgnoreDiacritics = (searchOptions & SearchOptions.IgnoreDiacritics) == SearchOptions.IgnoreDiacritics;
            SearchTerm = searchTerm;
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        /// <summary>
        /// Rejects anything that is not a list item with a model. For example, with the term "abc",
        /// an entry whose DisplayName lacks it passes only through a shown or hidden-searchable
        /// Abbreviation or Description containing it.
        /// </summary>
        private bool Filter(object item)
        {
            if (item is not ListItemViewModel<JruzCodingSchemeEntry> vm || vm.Model == null)
            {
                return false;
            }

            var jruzCodingSchemeEntry = vm.Model;
            if (string.IsNullOrEmpty(SearchTerm))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(jruzCodingSchemeEntry.DisplayName) && CultureInfo.CurrentCulture.CompareInfo.IndexOf(jruzCodingSchemeEntry.DisplayName, SearchTerm, CompareOptions) >= 0)
            {
                return true;
            }

            if ((ShallShowAbbreviation || ShallSearchInHiddenFields) && !string.IsNullOrEmpty(jruzCodingSchemeEntry.Abbreviation) && CultureInfo.CurrentCulture.CompareInfo.IndexOf(jruzCodingSchemeEntry.Abbreviation, SearchTerm, CompareOptions) >= 0)
            {
                return true;
            }

            if ((ShallShowDescription || ShallSearchInHiddenFields) && !string.IsNullOrEmpty(jruzCodingSchemeEntry.Description) && CultureInfo.CurrentCulture.CompareInfo.IndexOf(jruzCodingSchemeEntry.Description, SearchTerm, CompareOptions) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts as None and is changed by the IgnoreCase and IgnoreDiacritics setters; it is also
        /// publicly settable.
        /// </summary>
        public CompareOptions CompareOptions { get; set; }
        private IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();
        public string _description;
        private bool _ignoreCase;
        private bool _ignoreDiacritics;
        private ICollectionView _itemsView;
        public bool IgnoreCase
        {
            get => _ignoreCase;
            set
            {
                if (_ignoreCase != value)
                {
                    _ignoreCase = value;
                    if (value)
                    {
                        CompareOptions |= CompareOptions.IgnoreCase;
                    }
                    else
                    {
                        // Removes the flag only if it is present: when IgnoreCase is absent the
                        // masked value is 0 and nothing changes. For example, 3 (IgnoreCase plus
                        // IgnoreNonSpace) minus 1 leaves 2.
                        CompareOptions -= (CompareOptions & CompareOptions.IgnoreCase);
                    }

                    // The view exists only while a search term is set, hence the null check. The
                    // refresh reapplies the filter with the new options.
                    _itemsView?.Refresh();
                    RaisePropertyChanged(nameof(IgnoreCase));
                }
            }
        }

        public bool IgnoreDiacritics
        {
            get => _ignoreDiacritics;
            set
            {
                if (_ignoreDiacritics != value)
                {
                    _ignoreDiacritics = value;
                    if (value)
                    {
                        CompareOptions |= CompareOptions.IgnoreNonSpace;
                    }
                    else
                    {
                        CompareOptions -= (CompareOptions & CompareOptions.IgnoreNonSpace);
                    }

                    _itemsView?.Refresh();
                    RaisePropertyChanged(nameof(IgnoreDiacritics));
                }
            }
        }

        /// <summary>
        /// An empty or null term detaches the filter and drops the view. A non-empty term attaches
        /// Filter to the default view of Items, which WPF shares with every control bound directly
        /// to that collection, and then refreshes it.
        /// </summary>
        public string SearchTerm
        {
            get => _searchTerm;
            set
            {
                if (value != _searchTerm)
                {
                    _searchTerm = value;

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

        private string _searchTerm;
        /// <summary>
        /// The hidden-field setting widens or narrows the searched fields, so the view is always
        /// refreshed.
        /// </summary>
        public bool ShallSearchInHiddenFields
        {
            get => PropertyHelper.Get(false);
            set
            {
                if (ShallSearchInHiddenFields != value)
                {
                    PropertyHelper.Set(value);
                    _itemsView?.Refresh();
                }
            }
        }

        /// <summary>
        /// When hidden fields are searched anyway, showing or hiding the abbreviation does not
        /// change which items match, so the refresh is skipped.
        /// </summary>
        public bool ShallShowAbbreviation
        {
            get => PropertyHelper.Get(false);
            set
            {
                if (ShallShowAbbreviation != value)
                {
                    PropertyHelper.Set(value);
                    if (!ShallSearchInHiddenFields)
                    {
                        _itemsView?.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Same reasoning as for the abbreviation: the refresh matters only when hidden fields are
        /// not searched.
        /// </summary>
        public bool ShallShowDescription
        {
            get => PropertyHelper.Get(true);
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

        /// <summary>
        /// Confirming requires a selected entry, on top of the base class's conditions.
        /// </summary>
        protected override bool CanExecuteAffirmativeLeaveCommand()
        {
            return CurrentItem != null && base.CanExecuteAffirmativeLeaveCommand();
        }

        /// <summary>
        /// Failures are logged and not rethrown, so the list keeps whatever items it already had
        /// and IsBusy is still reset.
        /// </summary>
        public override async Task LoadDataAsync(object parameter)
        {
            Logger?.Trace("LoadDataAsync BEGIN");
            try
            {
                IsBusy = true;
                Message = "Načítavam položky číselníka...";

                var result = await Database.GetJruzCodingSchemeAsync(Oid, 0);
                AssignData(result);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "LoadDataAsync");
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
            return new JruzCodingSchemeEntry();
        }

        /// <summary>
        /// Opens the read-only detail through the navigation service reached via the INavigable
        /// interface.
        /// </summary>
        protected override void ShowDetail(DetailSectionViewModel<JruzCodingSchemeEntry> detailVm)
        {
            ((INavigable)this).NavigationService.NavigateTo(detailVm);
        }

        /// <summary>
        /// Including the OID gives each coding scheme its own view-model id.
        /// </summary>
        protected override string ViewModelId => $"JruzCodingSchemeEntry_{Oid}";

        protected override Task LeaveAsync(bool dialogResult)
        {
            // A positive result returns the selected entry's model, or null when nothing is
            // selected; a negative result always returns null.
            Result = dialogResult ? CurrentItem?.Model : (JruzCodingSchemeEntry?)null;
            return base.LeaveAsync(dialogResult);
        }
    }
}
