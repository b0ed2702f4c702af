using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Navigation;
using GalaSoft.MvvmLight.Ioc;
using SelroLor.Utils;

namespace SelroLor.Wpf.Navigation
{
    /// <summary>
    /// NavigationService je navigovanie medzi oknami aplikácie, je náhradou starých Frame-Pages
    /// na navigovanie v oknách.
    /// </summary>
    public class NavigationService : INavigationService, GalaSoft.MvvmLight.Views.INavigationService
    {
        #region Private Members

        /// <summary>
        /// Null after Uninit or when constructed with null. Only CanGoBack and CanGoForward check
        /// for that; the other members then throw.
        /// </summary>
        private Frame Frame { get; set; }

        /// <summary>
        /// Maps page key to page type. Configure overwrites an existing key instead of throwing.
        /// </summary>
        readonly IDictionary<string, Type> _targets = new Dictionary<string, Type>();

        /// <summary>
        /// Set when the current view model has already allowed leaving for the next navigation.
        /// </summary>
        private bool _leaveConfirmed;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frame">Frame</param>
        public NavigationService(Frame frame)
        {
            Frame = frame;

            // A null frame hooks no events, so view models then get no navigation callbacks.
            RegisterFrameEvents();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating if the Frame has at least one entry
        /// in its backstack.
        /// </summary>
        public bool CanGoBack =>
            Frame != null
            && Frame.CanGoBack
            && (!(CurrentPage is INavigable) || (CurrentPage as INavigable).CanGoBack);

        /// <summary>
        /// Gets a value indicating if the Frame has at least one entry
        /// in its forward stack.
        /// </summary>
        public bool CanGoForward
        {
            get { return Frame != null && Frame.CanGoForward; }
        }

        /// <summary>
        /// Query the current active page.
        /// </summary>
        public object CurrentPage { get; private set; }

        /// <summary>
        /// Query the key of the current page.
        /// </summary>
        public string CurrentPageKey { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Go back to the previous page in the navigation stack.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">CanGoBack is False and GoBack
        /// is called.</exception>
        public void GoBack()
        {
            // An empty back stack makes this a silent no-op rather than an exception.
            if (Frame.CanGoBack)
            {
                Frame.GoBack();
            }
        }

        /// <summary>
        /// Declare a name-to-type mapping for navigation.
        /// </summary>
        /// <param name="key">Unique key that will identify the page to target.</param>
        /// <param name="pageType">Type of the page/window to target.</param>
        public void Configure(string key, Type pageType)
        {
            lock (_targets)
            {
                if (_targets.ContainsKey(key))
                {
                    _targets[key] = pageType;
                }
                else
                {
                    _targets.Add(key, pageType);
                }
            }
        }

        /// <inheritdoc />
        public void Uninit()
        {
            // Must run while Frame still holds the instance the handlers were attached to.
            UnregisterFrameEvents();
            Frame = null;
            _targets.Clear();
        }

        /// <inheritdoc />
        public void NavigateTo(object viewModel)
        {
            NavigateTo(viewModel, null);
        }

        /// <inheritdoc />
        public void NavigateTo(object viewModel, object parameter)
        {
            // A string is taken as a registered page key, not as content.
            if (viewModel?.GetType() == typeof(string))
            {
                NavigateTo((string)viewModel, parameter);
            }
            else
            {
                CurrentPage = viewModel;
                // The view model instance itself becomes the content, and its full type name
                // stands in for the key.
                CurrentPageKey = viewModel?.GetType().ToString();
                Frame.Navigate(viewModel, parameter);
            }
        }

        /// <summary>
        /// Navigate to a certain page registered for a key.
        /// </summary>
        /// <param name="pageKey">The key corresponding to the page
        /// that should be displayed.</param>
        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, (object)null);
        }

        /// <summary>
        /// Navigate to a certain page registered for a key.
        /// </summary>
        /// <param name="pageKey">The key corresponding to the page
        /// that should be displayed.</param>
        /// <param name="parameter">An optional parameter that
        /// will be sent to the target page.</param>
        public void NavigateTo(string pageKey, object parameter)
        {
            // An unconfigured key throws KeyNotFoundException. A key mapped to null navigates to
            // null content.
            var type = _targets[pageKey];
            var page = GetPageInstance(type);
            CurrentPage = page;
            CurrentPageKey = pageKey;
            Frame.Navigate(page, parameter);
        }

        public async Task<object> NavigateToAsync(IHasResult viewModel)
        {
            return await NavigateToAsync(viewModel, null);
        }

        public async Task<object> NavigateToAsync(IHasResult viewModel, object parameter)
        {
            CurrentPage = viewModel;
            CurrentPageKey = viewModel?.GetType().ToString();
            Frame.Navigate(viewModel, parameter);
            // The task ends with the view model's result, not when navigation finishes. A null
            // viewModel navigates and then throws here.
            return await viewModel.GetResultAsync();
        }

        public async Task<T> NavigateToAsync<T>(string pageKey)
        {
            return await NavigateToAsync<T>(pageKey, null);
        }

        public async Task<T> NavigateToAsync<T>(string pageKey, object parameter)
        {
            var type = _targets[pageKey];
            var page = GetPageInstance(type);
            // The registered type must be AwaitablePageFunction<T> for this exact T, or this
            // throws before navigating.
            var apf = page as AwaitablePageFunction<T>;
            if (apf == null) throw new Exception("Nie je AwaitablePageFunction.");
            CurrentPage = apf;
            CurrentPageKey = pageKey;
            Frame.Navigate(apf, parameter);
            return await apf.GetResultAsync();
        }

        #endregion

        #region Private Methods

        private void RegisterFrameEvents()
        {
            if (Frame != null)
            {
                Frame.Navigating += Frame_Navigating;
                Frame.Navigated += Frame_Navigated;
                Frame.NavigationFailed += Frame_NavigationFailed;
            }
        }

        private void UnregisterFrameEvents()
        {
            if (Frame != null)
            {
                Frame.Navigating -= Frame_Navigating;
                Frame.Navigated -= Frame_Navigated;
                Frame.NavigationFailed -= Frame_NavigationFailed;
            }
        }

        private async void Frame_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // The journal entry records the leave time and the CurrentPageKey value at this
            // moment.
            e.ContentStateToSave = new DateTimeContentState
            { DateTimeLeft = DateTime.Now, PageKey = CurrentPageKey };
            // let view model know navigation is about to occur
            var navigable = ResolveNavigable(Frame.Content);
            if (navigable != null)
            {
                if (_leaveConfirmed)
                {
                    _leaveConfirmed = false;
                    // Called only when the view model allowed leaving.
                    navigable.NavigatedFrom(e.ExtraData);
                    return;
                }
                var canNavigateFromTask = navigable.CanNavigateFrom(e.ExtraData);
                if (!canNavigateFromTask.IsCompleted)
                {
                    // The answer comes later, so navigation is held and repeated once allowed.
                    e.Cancel = true;
                    if (await canNavigateFromTask && Frame != null)
                    {
                        _leaveConfirmed = true;
                        RepeatNavigation(e);
                    }
                    return;
                }
                var canNavigateFrom = await canNavigateFromTask;
                e.Cancel = !canNavigateFrom;
                if (canNavigateFrom)
                {
                    // Called only when the view model allowed leaving.
                    navigable.NavigatedFrom(e.ExtraData);
                }
            }
        }

        private void RepeatNavigation(NavigatingCancelEventArgs e)
        {
            switch (e.NavigationMode)
            {
                case NavigationMode.Back: Frame.GoBack(); break;
                case NavigationMode.Forward: Frame.GoForward(); break;
                case NavigationMode.Refresh: Frame.Refresh(); break;
                default:
                    if (e.Uri != null) Frame.Navigate(e.Uri, e.ExtraData);
                    else Frame.Navigate(e.Content, e.ExtraData);
                    break;
            }
        }

        private string ResolvePageKey(object content)
        {
            if (content == null) return null;
            lock (_targets)
            {
                foreach (var target in _targets)
                {
                    if (target.Value == content.GetType()) return target.Key;
                }
            }
            return content.GetType().ToString();
        }

        private async void Frame_Navigated(object sender, NavigationEventArgs e)
        {
            // Journal navigations (back/forward) do not pass through NavigateTo.
            if (!ReferenceEquals(e.Content, CurrentPage))
            {
                CurrentPage = e.Content;
                CurrentPageKey = ResolvePageKey(e.Content);
            }
            // let view model know navigation has just occurred
            var navigable = ResolveNavigable(e.Content);
            if (navigable != null)
            {
                // Set before NavigatedToAsync so the view model can navigate on from there.
                navigable.NavigationService = this;
                // The continuation may run off the UI thread, and nothing follows the await here.
                await navigable.NavigatedToAsync(e.ExtraData).ConfigureAwait(false);
            }
        }


        private void Frame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            return;
        }
        
        private INavigable ResolveNavigable(object content)
        {
            var page = content as Page;
            // Content is either a Page whose DataContext is the view model, or the view model
            // itself.
            return page != null ? page.DataContext as INavigable : content as INavigable;
        }

        private static object GetPageInstance(Type type)
        {
            if (type == null) return null;
            try
            {
                // Any container failure, such as an unregistered type, falls back to the public
                // parameterless constructor. Exceptions from that constructor propagate.
                return SimpleIoc.Default.GetInstance(type);
            }
            catch (Exception)
            {
                 return Activator.CreateInstance(type);
            }
        }

        #endregion
    }
}
