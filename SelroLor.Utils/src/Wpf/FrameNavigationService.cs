using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GalaSoft.MvvmLight.Views;

namespace SelroLor.Utils.Wpf
{
    /// <summary>
    /// Expand on the MVVM Light's built-in / basic implementation of the <see cref="INavigationService"/> interface. Offers some extra features useful for navigation within a Wpf <see cref="Frame"/> control.
    /// </summary>
    public class FrameNavigationService : IFrameNavigationService, INavigationService, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Locking this dictionary also serialises NavigateTo calls.
        /// </summary>
        private readonly Dictionary<string, Uri> _pagesByKey;
        private readonly Stack<string> _historic;
        private readonly string _mainFrameName;
        private string _currentPageTitle;
        private string _currentPageKey;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the key corresponding to the currently displayed page.
        /// </summary>
        public string CurrentPageKey
        {
            get { return _currentPageKey; }

            private set
            {
                if (_currentPageKey != value)
                {
                    _currentPageKey = value;
                    OnPropertyChanged("CurrentPageKey");
                }
            }
        }

        public string CurrentPageTitle
        {
            get { return _currentPageTitle; }

            private set
            {
                if (_currentPageTitle != value)
                {
                    _currentPageTitle = value;
                    OnPropertyChanged("CurrentPageTitle");
                }
            }
        }

        /// <summary>
        /// Gets the navigation parameter that was given to the current page.
        /// </summary>
        public object Parameter { get; private set; }

        /// <summary>
        /// Gets whether or not the journey may return to a previous page.
        /// </summary>
        public bool HasHistory
        {
            // More than one entry is needed because the top of the stack is the current page.
            get { return _historic.Count > 1; }
        }
        #endregion

        #region Ctors and initialization

        /// <summary>
        /// Initializes a new instance of the FrameNavigationService class.
        /// </summary>
        /// <param name="mainFrameName">The name of the frame whose content will be changed 
        /// each time a navigation between pages occurs.</param>
        public FrameNavigationService(string mainFrameName = "MainFrame")
        {
            _mainFrameName = mainFrameName;
            _pagesByKey = new Dictionary<string, Uri>();
            _historic = new Stack<string>();
        }
        #endregion

        #region INavigationService implementation

        /// <summary>
        /// Registering an existing key again replaces its page instead of throwing.
        /// </summary>
        public void Configure(string key, Uri pageType)
        {
            lock (_pagesByKey)
            {
                if (_pagesByKey.ContainsKey(key))
                {
                    _pagesByKey[key] = pageType;
                }
                else
                {
                    _pagesByKey.Add(key, pageType);
                }
            }
        }

        /// <summary>
        /// Depth-first search through the visual tree that returns the first FrameworkElement with
        /// this name, or null.
        /// </summary>
        private static FrameworkElement GetDescendantFromName(DependencyObject parent, string name)
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);

            if (count < 1)
            {
                return null;
            }

            for (int i = 0; i < count; i++)
            {
                if (VisualTreeHelper.GetChild(parent, i) is FrameworkElement frameworkElement)
                {
                    if (frameworkElement.Name == name)
                    {
                        return frameworkElement;
                    }

                    frameworkElement = GetDescendantFromName(frameworkElement, name);
                    if (frameworkElement != null)
                    {
                        return frameworkElement;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Goes back to the previous page if any, or does nothing otherwise.
        /// </summary>
        public void GoBack()
        {
            // Changes nothing when only the current page is on the stack.
            if (!HasHistory)
            {
                return;
            }

            // Remove the current page from history
            _historic.Pop();

            // Go to the previous page
            NavigateTo(_historic.Peek());

            // NavigateTo does not push the page it is handed when that page is already on top, so
            // the back-step leaves the stack one entry shorter.
            OnPropertyChanged("HasHistory");
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            lock (_pagesByKey)
            {
                if (!_pagesByKey.ContainsKey(pageKey))
                {
                    throw new ArgumentException(string.Format(
                        "No such page: {0} ", pageKey), "pageKey");
                }

                // If the named frame is not found, the frame is left unchanged, yet history and
                // CurrentPageKey are still updated as if it navigated.
                if (GetDescendantFromName(Application.Current.MainWindow, _mainFrameName) is Frame frame)
                {
                    frame.Source = _pagesByKey[pageKey];
                }
                // Skips the push when re-navigating to the page already on top, so repeats don't
                // add history entries.
                if (_historic.Count == 0 || !_historic.Peek().Equals(pageKey))
                {
                    _historic.Push(pageKey);
                }

                Parameter = parameter;
                CurrentPageTitle = (parameter as IPageParameters)?.PageTitle;
                CurrentPageKey = pageKey;
                OnPropertyChanged("HasHistory");
            }
        }

        #endregion

        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
