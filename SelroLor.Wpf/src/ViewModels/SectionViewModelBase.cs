using NLog;

using Nito.Mvvm.CalculatedProperties;

using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Fx.Mvvm;

using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace SelroLor.Wpf.ViewModels
{
    /// <summary>
    /// Shared base for sections: commands, navigation lifecycle, busy and progress state, dialog
    /// access and logging.
    /// </summary>
    public abstract class SectionViewModelBase : ViewModelBase, ISectionViewModel, IHasProgress
    {


        #region Methods
        #region virtual
        public abstract Task LoadDataAsync(object parameter);

        /// <summary>
        /// All commands of the section.
        /// </summary>
        /// <value>Commands.</value>
        public virtual FastObservableCollection<CommandViewModel> Commands
        {
            // The default collection is created the first time the property is read and is then
            // stored by the helper.
            get { return PropertyHelper.Get(new FastObservableCollection<CommandViewModel>()); }
            protected set { PropertyHelper.Set(value); }
        }

        /// <summary>
        /// Clears all commands with notifications suspended; the caller ends the suspension with
        /// Commands.NotifyChanges() once the new commands are in.
        /// </summary>
        protected void ClearCommands()
        {
            ClearCommands(shallSuspendNotification: true);
        }

        /// <summary>
        /// Clears all commands.
        /// </summary>
        /// <param name="shallSuspendNotification"></param>
        protected void ClearCommands(bool shallSuspendNotification)
        {
            if (shallSuspendNotification)
            {
                Commands.SuspendCollectionChangeNotification();
            }
            // Commands are hidden before removal so views still holding them stop showing them;
            // ToList copies first so the loop does not walk the collection it changes.
            Commands.ToList().ForEach(x => x.IsVisible = false);
            Commands.Clear();
        }

        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Dialog service.
        /// </summary>
        /// <value>Dialog service</value>
        protected IDialogService DialogService
        {
            // Resolved from the container on each access, so a registration must exist before the
            // first dialog is shown.
            get { return GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<IDialogService>(); }
        }

        #region Load parameters
        /// <summary>
        /// Gets or sets a value indicating whether this instance has already arrived.
        /// </summary>
        /// <value><c>true</c> if this instance has arrived; otherwise, <c>false</c>.</value>
        protected virtual bool HasArrived { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is loaded.
        /// </summary>
        /// <value><c>true</c> if loaded; otherwise, <c>false</c>.</value>
        protected virtual bool IsLoaded { get; set; }
        #endregion


        #region Bindable properties
        /// <summary>
        /// Title of the vm.
        /// Shall be overriden in descendats.
        /// </summary>
        /// <value>The title.</value>
        public virtual string Title
        {
            get
            {
                // The type name serves only as a fallback title until a descendant sets its own.
                return PropertyHelper.Get(
                  this.GetType().ToString());
            }
            protected set { PropertyHelper.Set(value); }
        }
        /// <summary>
        /// Can the section be closed. By default returns True.
        /// </summary>
        /// <returns>True, if can be closed</returns>
        public virtual Task<bool> CanCloseAsync()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// ShouldDo while arriving to the section for the first time.
        /// </summary>
        /// <param name="parameter">Navigation parameter i.e.model of the section</param>
        /// <returns>Task</returns>
        public virtual async Task OnArriveAsync(object parameter)
        {
            // Data loads only on the first arrival after a leave; HasArrived is set only when
            // LoadDataAsync completes, so a failed load runs again next time.
            if (!HasArrived)
            {
                await LoadDataAsync(parameter);
                HasArrived = true;
            }
        }

        /// <summary>
        /// Should do while leaving the section.
        /// </summary>
        /// <returns>Task</returns>
        public virtual Task OnLeaveAsync()
        {
            // Resetting this makes the next OnArriveAsync load the data again.
            HasArrived = false;
            return Task.CompletedTask;
        }

        #region Progress
        /// <summary>
        /// Initializes a new instance of the <see cref="SectionViewModelBase"/> class.
        /// </summary>
        public SectionViewModelBase()
        {
            // The helper must exist before any bindable property is read, so it is created first
            // in the constructor.
            PropertyHelper = new PropertyHelper(RaisePropertyChanged);
            CreateLogger();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is busy.
        /// </summary>
        /// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
        public virtual bool IsBusy
        {
            get { return PropertyHelper.Get(false); }
            set => PropertyHelper.Set(value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is indeterminate.
        /// </summary>
        /// <value><c>true</c> if this instance is indeterminate; otherwise, <c>false</c>.</value>
        public virtual bool IsIndeterminate
        {
            // The progress bar starts indeterminate until a caller provides a range and a value.
            get { return PropertyHelper.Get(true); }
            set => PropertyHelper.Set(value);
        }
        /// <summary>
        /// Gets or sets the max value.
        /// </summary>
        /// <value>The max value.</value>
        public virtual double MaxValue
        {
            get { return PropertyHelper.Get(1.0); }
            set => PropertyHelper.Set(value);
        }
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public virtual string Message
        {
            get { return PropertyHelper.Get<string>(null); }
            set => PropertyHelper.Set(value);
        }
        /// <summary>
        /// Gets or sets the min value.
        /// </summary>
        /// <value>The min value.</value>
        public virtual double MinValue
        {
            get { return PropertyHelper.Get(0.0); }
            set => PropertyHelper.Set(value);
        }
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public virtual double Value
        {
            get { return PropertyHelper.Get(0.0); }
            set => PropertyHelper.Set(value);
        }
        #endregion
        #endregion
        #endregion



        #region Fields -> Properties
        /// <summary>
        /// Provides calculated properties.
        /// </summary>
        /// <value>Helper object</value>
        protected PropertyHelper PropertyHelper { get; set; }
        #endregion

        #region Event
        private void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Forwards helper notifications through the base class's PropertyChanged handler.
            PropertyChangedHandler?.Invoke(this, args);
        }
        #endregion


        #region Logging
        /// <summary>
        /// Logger - can be accessed from all the descendant of ViewModelBase
        /// </summary>
        /// <value>Nlog.Logger object</value>
        protected static NLog.Logger Logger { get; set; }

        private void CreateLogger()
        {
            try
            {
                // The logger is static and shared, so each new section reassigns the one that all
                // descendants use.
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception ex)
            {
                // A failure only writes to debug output and leaves Logger as it was, which is why
                // callers use Logger?.
                Debug.WriteLine($"SectionViewModelBase.CreateLogger(): Chyba pri vytvarani loggera: {ex.Message}");
            }
        }
        #endregion
    }
}
