/*
 * A WPF user control that hosts a MainViewModel and forwards its properties and methods to a host
 * as a plain API. The view model broadcasts its state through the default Messenger. This control
 * turns those messages into a message overlay or a modal settings window, or closes both. When the
 * view model reports saved settings, the control raises its own InsurersSettingsChanged event with
 * a fresh wrapper. ShowMonth starts a load using whatever connection string and insurers are set
 * at that moment.
 */
using GalaSoft.MvvmLight.Messaging;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.ViewModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.View
{
    /// <summary>
    /// Interaction logic for InsurerLimitsWatcher.xaml
    /// </summary>
    [ToolboxBitmap(@"C:\Work\Projects\trunk\SelroLor.Reception\UiControls\InsurerLimitsWatcher\Resources\InsurerLimitsWatcher.bmp")]
    public partial class InsurerLimitsWatcher : UserControl
    {
        public delegate void InsurersSettingsChangedEventHandler(InsurersSettings insurersSettings);
        /// <summary>
        /// Raised after settings are saved; the argument holds the view model's live Insurers
        /// collection, not a copy of it.
        /// </summary>
        public event InsurersSettingsChangedEventHandler InsurersSettingsChanged;

        #region Fields

        private readonly MainViewModel _viewModel;
        private SettingsWindow _sw;

        #endregion Fields

        #region Constructors

        public InsurerLimitsWatcher()
        {
            InitializeComponent();

            // Registering before the view model exists lets the state message that its constructor
            // sends reach this control.
            Messenger.Default.Register<MainViewModel.State>(this, OnStateChange);
            _viewModel = new MainViewModel();
            _viewModel.InsurersSettingsChanged += ViewModel_InsurersSettingsChanged;

            // XAML bindings and commands resolve against the view model, and the settings window
            // later shares this same instance.
            DataContext = _viewModel;
        }

        /// <summary>
        /// The incoming argument is ignored; a new wrapper is built from the view model's current
        /// values.
        /// </summary>
        private void ViewModel_InsurersSettingsChanged(InsurersSettings insurersSettings) => RaiseInsurersSettingsChangedEvent();

        private void RaiseInsurersSettingsChangedEvent()
        {
            InsurersSettingsChanged?.Invoke(new InsurersSettings
            {
                Insurers = _viewModel.Insurers,
                ShallShowNullCodeCount = _viewModel.ShallShowNullCodeCount
            });
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Setting the connection string does not start a load; ShowMonth or the refresh command
        /// does.
        /// </summary>
        public string ConnectionString
        {
            get => _viewModel.ConnectionString;
            set => _viewModel.ConnectionString = value;
        }

        /// <summary>
        /// Setting only the date does not reload the counts, whereas ShowMonth both sets the date
        /// and reloads.
        /// </summary>
        public DateTime CurrentDate
        {
            get => _viewModel.CurrentDate;
            set => _viewModel.CurrentDate = value;
        }

        /// <summary>
        /// This is the live collection, so edits made through it appear in the view model directly.
        /// </summary>
        public IList<Insurer> Insurers => _viewModel.Insurers;

        /// <summary>
        /// Each read returns a new wrapper, but the list inside it is the live collection.
        /// </summary>
        public InsurersSettings InsurersSettings => _viewModel.InsurersSettings;

        public bool IsToolbarVisible
        {
            get => _viewModel.IsToolbarVisible;
            set => _viewModel.IsToolbarVisible = value;
        }

        /// <summary>
        /// Takes effect at the next load or settings save, because the unassigned row is only added
        /// or removed then.
        /// </summary>
        public bool ShallShowNullCodeCount
        {
            get => _viewModel.ShallShowNullCodeCount;
            set => _viewModel.ShallShowNullCodeCount = value;
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Updates the name and limit in place when the code already exists; otherwise it appends
        /// both an insurer and a result row. No reload is started.
        /// </summary>
        public void SetInsurer(string insurerCode, string insurerName, int monthLimit)
        {
            _viewModel.SetInsurer(insurerCode, insurerName, monthLimit);
        }

        /// <summary>
        /// Sets the first day of the given month and starts a background load. Refresh does nothing
        /// if a load is already running.
        /// </summary>
        public void ShowMonth(int year, int month)
        {
            _viewModel.CurrentDate = DateTime.Parse(string.Format("{0}/{1}/1", year, month));
            _viewModel.Refresh();
        }

        #endregion Public Methods

        #region Private Methods

        private void OnStateChange(MainViewModel.State newState)
        {
            switch(newState)
            {
                case MainViewModel.State.Settings:
                    // ShowDialog blocks here until the window closes; the later Idle message that
                    // closes it arrives while the dialog is still open.
                    ShowSettingsWindow();
                    break;

                case MainViewModel.State.Idle:
                    SetIdleState();
                    break;

                case MainViewModel.State.Busy:
                    SetBusyState();
                    break;

                case MainViewModel.State.Error:
                    SetErrorState();
                    break;
            }
        }

        private void SetBusyState()
        {
            // No close button is shown, so the user cannot dismiss the message while a load is
            // running.
            ShowMessage("Načítavam údaje...", false);
        }

        private void SetErrorState()
        {
            // The user can dismiss the error message, but that only hides the overlay; the view
            // model stays in the Error state.
            ShowMessage(_viewModel.ErrorMessage, true);
        }

        private void SetIdleState()
        {
            HideMessage();
            CloseSettingsWindow();
        }

        private void HideMessage()
        {
            // Hidden keeps the layout space of the message grid, while the close button below uses
            // Collapsed.
            MessageGrid.Visibility = Visibility.Hidden;
        }

        private void ShowMessage(string message, bool shallShowCloseButton)
        {
            MessageTextBlock.Text = message;
            if(shallShowCloseButton)
            {
                CloseMessageButton.Visibility = Visibility.Visible;
            }
            else
            {
                CloseMessageButton.Visibility = Visibility.Collapsed;
            }

            MessageGrid.Visibility = Visibility.Visible;
        }

        #region Events

        private void CloseMessageButton_Click(object sender, RoutedEventArgs e) => HideMessage();

        #endregion Events

        #region Child windows

        private void CloseSettingsWindow()
        {
            // A window that is no longer visible is left alone, and its reference is kept.
            if(_sw?.IsVisible ?? false)
            {
                _sw.Close();
                _sw = null;
            }
        }

        private void ShowSettingsWindow()
        {
            // A new window is created on every call and shares this view model, so its edits
            // change the live settings directly. Owner is null when the control is not inside a
            // window.
            _sw = new SettingsWindow { DataContext = _viewModel, Owner = Window.GetWindow(this) };
            _sw.ShowDialog();
        }

        #endregion Child windows

        #endregion Private Methods
    }
}
