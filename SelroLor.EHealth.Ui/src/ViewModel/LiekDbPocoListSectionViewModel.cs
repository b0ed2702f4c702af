/*
 * Lists drug records for selection in a read-only dialog and narrows them by a free-text search.
 * Records are fetched from the database with an optional predicate and sorted by name. A non-empty
 * search term attaches a filter to the default collection view over the items, and every change to
 * the case, diacritic or field options refreshes that view. The case and diacritic flags are
 * mirrored into CompareOptions, which the filter passes to culture-aware substring search. On
 * leaving, the selected record becomes the dialog result, and the arrival state is reset so the
 * same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using GalaSoft.MvvmLight.Ioc;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class LiekDbPocoListSectionViewModel : NavigableDialogListSectionViewModel<ListItemViewModel<LiekDbPoco>, LiekDbPoco, LiekDbPocoDetailViewModel>
    {
        /// <summary>
        /// Null whenever the search term is empty, so the null-conditional Refresh calls in the
        /// option setters do nothing until a search is active.
        /// </summary>
        private ICollectionView _itemsView;

        public string _description;

        /// <summary>
        /// Ignore string case in search.
        /// </summary>
        private bool _ignoreCase;

        /// <summary>
        /// Ignore string diacritics in search.
        /// </summary>
        private bool _ignoreDiacritics;

        private string _searchTerm;

        /// <summary>
        /// The setters run here, so with the default options both flags change from false to true
        /// and CompareOptions ends up as IgnoreCase plus IgnoreNonSpace.
        /// </summary>
        public LiekDbPocoListSectionViewModel(string title = "Zoznam liekov",  string description = null,
            AdditionalVisibleFields visibleFields = AdditionalVisibleFields.Abbreviation | AdditionalVisibleFields.Description,
            SearchOptions searchOptions = SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics,
            string searchTerm = null) : base(null)
        {
            Title = title;
            Description = description;

            // Handlings:
            IsAddable = false;
            IsDeletable = false;
            IsEditable = false;

            // Visible fields:
            ShallShowAbbreviation = visibleFields.HasFlag(AdditionalVisibleFields.Abbreviation);
            ShallShowDescription = visibleFields.HasFlag(AdditionalVisibleFields.Description);

            // Search options:
            IgnoreCase = searchOptions.HasFlag(SearchOptions.IgnoreCase);
            IgnoreDiacritics = searchOptions.HasFlag(SearchOptions.IgnoreDiacritics);
            SearchTerm = searchTerm;
        }


        public string Description { get => _description; set => Set(ref _description, value); }

        /// <summary>
        /// Items that are not list item view models, or that have no model, are always hidden. With
        /// an empty term every other item is shown. The name is always searched, but abbreviation
        /// and description are searched only when shown or when hidden fields are included. For
        /// example, term "abc" with IgnoreCase matches a name "xABCy" because IndexOf returns 1.
        /// </summary>
        private bool Filter(object item)
        {
            if (!(item is ListItemViewModel<LiekDbPoco> viewModel && viewModel.Model != null))
            {
                return false;
            }

            var model = viewModel.Model;

            if (string.IsNullOrEmpty(SearchTerm))
            {
                return true;
            }

            // Search in name:
            if (!string.IsNullOrEmpty(model.JruzNazov) &&
                CultureInfo.CurrentCulture.CompareInfo.IndexOf(model.JruzNazov, SearchTerm, CompareOptions) >= 0)
            {
                return true;
            }

            // Search in abbreviation?
            if ((ShallShowAbbreviation || ShallSearchInHiddenFields) &&
                !string.IsNullOrEmpty(model.WinAmbId) &&
                CultureInfo.CurrentCulture.CompareInfo.IndexOf(model.WinAmbId, SearchTerm, CompareOptions) >= 0)
            {
                return true;
            }

            // Search in description?
            if ((ShallShowDescription || ShallSearchInHiddenFields) &&
                !string.IsNullOrEmpty(model.JruzDoplnokNazvu) &&
                CultureInfo.CurrentCulture.CompareInfo.IndexOf(model.JruzDoplnokNazvu, SearchTerm, CompareOptions) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts as None. A direct assignment neither refreshes the view nor updates the
        /// IgnoreCase and IgnoreDiacritics flags.
        /// </summary>
        public CompareOptions CompareOptions { get; set; }

        /// <summary>
        /// Resolved from the SimpleIoc container on each access, so an IEHealthDatabase must be
        /// registered before data is loaded.
        /// </summary>
        private IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

        public bool IgnoreCase
        {
            get => _ignoreCase;
            set
            {
                // Keep the flag in sync with the compare options:
                if (_ignoreCase != value)
                {
                    _ignoreCase = value;
                }
                else
                {
                    return;
                }

                if (value)
                {
                    CompareOptions |= CompareOptions.IgnoreCase;
                }
                else
                {
                    // Subtracting the masked bit clears only that bit. For example, 3 (IgnoreCase
                    // plus IgnoreNonSpace) minus (3 & 1) leaves 2, and 2 minus (2 & 1) stays 2.
                    CompareOptions -= CompareOptions & CompareOptions.IgnoreCase;
                }

                // Re-runs the filter with the new options. This does nothing while no search is
                // active.
                _itemsView?.Refresh();

                RaisePropertyChanged(nameof(IgnoreCase));
            }
        }

        public bool IgnoreDiacritics
        {
            get => _ignoreDiacritics;
            set
            {
                // Keep the flag in sync with the compare options:
                if (_ignoreDiacritics != value)
                {
                    _ignoreDiacritics = value;
                }
                else
                {
                    return;
                }

                if (value)
                {
                    CompareOptions |= CompareOptions.IgnoreNonSpace;
                }
                else
                {
                    // Uses the same masked subtraction as the case flag, but clears only the
                    // IgnoreNonSpace bit.
                    CompareOptions -= CompareOptions & CompareOptions.IgnoreNonSpace;
                }

                _itemsView?.Refresh();

                RaisePropertyChanged(nameof(IgnoreDiacritics));
            }
        }

        public Expression<Func<LiekDbPoco, bool>> InitialPredicate { get; set; }
        public string SearchTerm
        {
            get => _searchTerm;

            set
            {
                // Equal values return early, without refreshing or notifying.
                if (value == _searchTerm) return;

                _searchTerm = value;

                // Preload items?
                if (string.IsNullOrEmpty(_searchTerm))
                {
                    // Remove filter and collection view:
                    if (_itemsView != null)
                    {
                        // The filter is detached before the reference is dropped because the
                        // default view is shared by bindings to the same collection, and a
                        // leftover filter would keep hiding items there.
                        _itemsView.Filter = null;
                        _itemsView = null;
                    }
                }
                else
                {
                    // Create collection view:
                    if (_itemsView == null)
                    {
                        // GetDefaultView returns the view shared by controls bound to Items, so
                        // filtering it changes what the list displays. The view is taken from
                        // Items as they stand at the first non-empty term.
                        _itemsView = CollectionViewSource.GetDefaultView(Items);
                        _itemsView.Filter = Filter;
                    }

                    // Apply filtering by the search term:
                    _itemsView.Refresh();
                }

                RaisePropertyChanged(nameof(SearchTerm));
            }
        }

        /// <summary>
        /// When true, the filter also searches abbreviation and description even when they are
        /// hidden, which overrides the show flags.
        /// </summary>
        public bool ShallSearchInHiddenFields
        {
            get => PropertyHelper.Get(false);
            set
            {
                if (ShallSearchInHiddenFields == value)
                {
                    return;
                }

                PropertyHelper.Set(value);

                _itemsView?.Refresh();
            }
        }

        public bool ShallShowAbbreviation
        {
            get => PropertyHelper.Get(false);
            set
            {
                if (ShallShowAbbreviation == value)
                {
                    return;
                }

                PropertyHelper.Set(value);

                // Change the filter's behavior only when there
                // are no hidden fields searched, otherwise it
                // won't have any effect:
                if (!ShallSearchInHiddenFields)
                {
                    _itemsView?.Refresh();
                }
            }
        }

        public bool ShallShowDescription
        {
            get => PropertyHelper.Get(true);
            set
            {
                if (ShallShowDescription == value)
                {
                    return;
                }

                PropertyHelper.Set(value);

                // Change the filter's behavior only when there
                // are no hidden fields searched, otherwise it
                // won't have any effect:
                if (!ShallSearchInHiddenFields)
                {
                    _itemsView?.Refresh();
                }
            }
        }

        protected override bool CanExecuteAffirmativeLeaveCommand()
        {
            // One item must be selected:
            return CurrentItem != null && base.CanExecuteAffirmativeLeaveCommand();
        }

        /// <summary>
        /// Errors are logged and swallowed, and AssignData is then skipped, so the previous items
        /// remain. IsBusy is cleared in finally in both cases.
        /// </summary>
        public override async Task LoadDataAsync(object parameter)
        {
            Logger?.Trace("LoadDataAsync BEGIN");

            try
            {
                IsBusy = true;
                Message = "Načítavam položky...";
                // InitialPredicate is passed to the query as is, including when it is null.
                var coll = (await Database.DajLiekyAsync(InitialPredicate))
                    .OrderBy(x => x.JruzNazov).ToList(); // We must avoid sorting order changes when search term is modified.
                AssignData(coll);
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

        /// <summary>
        /// A parameter of any other type is ignored, and the current predicate and search term are
        /// kept.
        /// </summary>
        private void Initialize(object parameter)
        {
            // Options are passed in a LiekDbPocoListInput instance:
            if (parameter is LiekDbPocoListInput options)
            {
                InitialPredicate = options.InitialPredicate;
                // This goes through the SearchTerm setter, so a non-empty initial term attaches
                // the filter at once.
                SearchTerm = options.InitialSearchTerm;
            }
        }

        protected override LiekDbPocoDetailViewModel GetNewDetailSectionViewModel(LiekDbPoco model)
        {
            return new LiekDbPocoDetailViewModel(model);
        }

        protected override LiekDbPoco GetNewModel()
        {
            return new LiekDbPoco();
        }

        /// <summary>
        /// Opens the read-only detail through the navigation service exposed on this instance's
        /// INavigable implementation.
        /// </summary>
        protected override void ShowDetail(DetailSectionViewModel<LiekDbPoco> detailVm)
        {
            ((INavigable)this).NavigationService.NavigateTo(detailVm);
        }

        protected override string ViewModelId => "LiekDbPoco";


        public override async Task OnArriveAsync(object parameter)
        {
            Logger?.Trace("OnArriveAsync BEGIN");

            // Initialize only when not arrived yet:
            if (!HasArrived)
            {
               // Runs before the base arrival logic so that the predicate and search term are
               // already set when it runs. The HasArrived check keeps a repeated arrival from
               // overwriting them.
               Initialize(parameter);
                await base.OnArriveAsync(parameter);
            }

            Logger?.Trace("OnArriveAsync END");
        }

        public override Task OnLeaveAsync()
        {
            // Reset arrival status because the instances of those
            // view models are viewed multiple times:
            HasArrived = false;

            // Because HasArrived was cleared, the next arrival initializes again from its new
            // parameter.
            return base.OnLeaveAsync();
        }

        protected override async Task LeaveAsync(bool dialogResult)
        {
            // Set the result:
            Result = dialogResult ? CurrentItem?.Model : null;

            await base.LeaveAsync(dialogResult);
        }
    }
}
