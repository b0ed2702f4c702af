using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Pages through the results of an eHealth search. A new query starts at the page its input
    /// names (<see cref="IHasPaging.Strankovanie"/>); the next and previous pages repeat the same
    /// query with the page index moved by one. The service does not report the total count, so a
    /// next page is offered while a page comes back full.
    /// </summary>
    public class PagingViewModel<TResponse, TItem> : ViewModelBase
    {
        private readonly INotifyPropertyChanged _owner;
        private readonly Strankovanie _defaultPaging;

        private object _input;
        private Func<object, Task<TResponse>> _query;
        private Func<object, TResponse, Task> _process;
        private Func<TResponse, IEnumerable<TItem>> _itemsSelector;

        private int _pageIndex;
        private int _pageSize;
        private int _itemsCount;
        private bool _isLoading;
        private RelayCommand _nextPageCommand;
        private RelayCommand _previousPageCommand;

        /// <param name="owner">The view model whose list is paged (its changes re-evaluate the commands while hooked).</param>
        /// <param name="defaultPaging">Paging used when the query input carries none; null means page 1 of 15.</param>
        public PagingViewModel(INotifyPropertyChanged owner, Strankovanie defaultPaging)
        {
            _owner = owner;
            _defaultPaging = defaultPaging;
        }

        /// <summary>Index of the page shown, from 1; 0 before the first query.</summary>
        public int PageIndex
        {
            get { return _pageIndex; }
            private set { if (Set(ref _pageIndex, value)) RaisePageChanged(); }
        }

        /// <summary>Number of items the page shown brought.</summary>
        public int ItemsCount
        {
            get { return _itemsCount; }
            private set { if (Set(ref _itemsCount, value)) RaisePageChanged(); }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            private set { if (Set(ref _isLoading, value)) RaisePageChanged(); }
        }

        public bool HasPreviousPage => _query != null && PageIndex > 1;

        /// <summary>A full page suggests more records behind it.</summary>
        public bool HasNextPage => _query != null && _pageSize > 0 && ItemsCount >= _pageSize;

        public string PageInfo => PageIndex > 0 ? $"Strana {PageIndex}" : string.Empty;

        public RelayCommand NextPageCommand => _nextPageCommand
            ?? (_nextPageCommand = new RelayCommand(async () => await LoadPageAsync(PageIndex + 1), () => !IsLoading && HasNextPage));

        public RelayCommand PreviousPageCommand => _previousPageCommand
            ?? (_previousPageCommand = new RelayCommand(async () => await LoadPageAsync(PageIndex - 1), () => !IsLoading && HasPreviousPage));

        public void Hook()
        {
            if (_owner != null) _owner.PropertyChanged += Owner_PropertyChanged;
        }

        public void Unhook()
        {
            if (_owner != null) _owner.PropertyChanged -= Owner_PropertyChanged;
        }

        /// <summary>
        /// Runs a new search: remembers how to query, process and count the results, then loads the
        /// page the input names.
        /// </summary>
        public async Task RunNewQueryAsync(object input,
                                           Func<object, Task<TResponse>> query,
                                           Func<object, TResponse, Task> process,
                                           Func<TResponse, IEnumerable<TItem>> itemsSelector)
        {
            _input = input;
            _query = query;
            _process = process;
            _itemsSelector = itemsSelector;

            var paging = GetPaging(input);
            await LoadPageAsync(paging?.Index ?? 1);
        }

        private Strankovanie GetPaging(object input)
        {
            if (input is IHasPaging hasPaging)
            {
                if (hasPaging.Strankovanie == null)
                {
                    hasPaging.Strankovanie = _defaultPaging != null
                        ? new Strankovanie(_defaultPaging.Index, _defaultPaging.VelkostStranky)
                        : new Strankovanie();
                }
                return hasPaging.Strankovanie;
            }
            return null;
        }

        private async Task LoadPageAsync(int pageIndex)
        {
            if (_query == null || pageIndex < 1) return;

            IsLoading = true;
            try
            {
                var paging = GetPaging(_input);
                if (paging != null)
                {
                    paging.Index = pageIndex;
                    _pageSize = paging.VelkostStranky;
                }
                else
                {
                    _pageSize = 0;
                }

                var response = await _query(_input);
                var items = response == null ? null : _itemsSelector?.Invoke(response);

                if (_process != null)
                {
                    await _process(_input, response);
                }

                ItemsCount = items?.Count() ?? 0;
                PageIndex = pageIndex;
            }
            finally
            {
                IsLoading = false;
            }
        }

        private void Owner_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaiseCommandsCanExecute();
        }

        private void RaisePageChanged()
        {
            RaisePropertyChanged(nameof(HasPreviousPage));
            RaisePropertyChanged(nameof(HasNextPage));
            RaisePropertyChanged(nameof(PageInfo));
            RaiseCommandsCanExecute();
        }

        private void RaiseCommandsCanExecute()
        {
            _nextPageCommand?.RaiseCanExecuteChanged();
            _previousPageCommand?.RaiseCanExecuteChanged();
        }
    }
}
