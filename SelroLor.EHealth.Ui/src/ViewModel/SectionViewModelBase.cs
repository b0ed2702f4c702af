using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Nito.Mvvm.CalculatedProperties;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel;

/// <summary>
/// base of view models for sub-sections, where (almost) every section has its own new view-model
/// </summary>
/// <example>
/// currently mostly using FolderSectionViewModel - folder of several subsections
/// </example>
public abstract class SectionViewModelBase : ViewModelBase, ISectionViewModel, IHasProgress
{
    #region ViewModel fields

    protected FastObservableCollection<CommandViewModel> _commands;
    protected bool _isBusy;
    protected bool _isBusyMain;
    private bool _isIndeterminate;
    private double _maxValue;
    private string _message;
    private double _minValue;
    private double _value;

    #endregion ViewModel fields

    #region properties

    /// <summary>
    /// Name of the view-model, which is shown on UI - for testing right now
    /// </summary>
    public abstract string Title { get; }

    /// <summary>
    /// loading data - used when arriving to this section and calling OnArrive() => OnArriveAsync() if data are reloaded or deliberately refreshed
    /// </summary>
    /// <param name="parameter"></param>
    /// <returns></returns>
    public abstract Task LoadDataAsync(object parameter);

    #endregion properties

    /// <summary>
    /// starting point of work with this section
    /// parameter can be anything as object
    /// if parameter == null
    /// -> use standard load from some service and assign to ItemsSource
    /// else
    /// if parameter is bool:
    /// -> load from some service with X.xFilter
    /// else
    /// if parameter is X.X():
    /// -> manipulate independently on parameter
    /// </summary>
    /// <param name="parameter"></param>
    /// <returns></returns>
    public abstract Task OnArriveAsync(object parameter);

    public virtual FastObservableCollection<CommandViewModel> Commands
    {
        // Created lazily so bindings and AddCommand callers always get a collection; the same
        // instance is kept until Commands is set again.
        get => _commands ?? (_commands = []);
        protected set
        {
            _commands = value;
            RaisePropertyChanged(nameof(Commands));
        }
    }

    /// <summary>
    /// service for UI messages and some user interactions, via dialog popup
    /// </summary>
    protected IDialogService DialogService => SimpleIoc.Default.GetInstance<IDialogService>();

    public virtual bool IsBusy
    {
        // some has refused leaving this section - that is, IsBusyMain = true
        get => _isBusy || _isBusyMain;
        // The getter also depends on _isBusyMain, so a true IsBusyMain keeps IsBusy true even when
        // this is set to false.
        set => Set(ref _isBusy, value);
    }

    public virtual bool IsIndeterminate
    {
        get => _isIndeterminate;
        set => Set(ref _isIndeterminate, value);
    }

    public virtual double MaxValue
    {
        get => _maxValue;
        set => Set(ref _maxValue, value);
    }

    public virtual string Message
    {
        get => _message;
        set => Set(ref _message, value);
    }

    public virtual double MinValue
    {
        get => _minValue;
        set => Set(ref _minValue, value);
    }

    public virtual double Value
    {
        get => _value;
        set => Set(ref _value, value);
    }

    /// <summary>
    /// used to disable leaving a section when some of view-models has not saved data
    /// </summary>
    public virtual bool IsBusyMain
    {
        get => _isBusyMain;
        set
        {
            // IsBusy is derived partly from IsBusyMain, so its change is raised as well, without
            // broadcasting it over the messenger.
            if (Set(ref _isBusyMain, value))
                RaisePropertyChanged(nameof(IsBusy), false, false, false);
        }
    }

    /// <summary>
    /// CanCloseAsync - checking CanLeave for each sub-section view-model
    /// </summary>
    public virtual Task<bool> CanCloseAsync()
    {
        // The default allows leaving; derived sections override this to block a switch, for
        // example while data are unsaved.
        return Task.FromResult(true);
    }

    /// <summary>
    /// called when leaving section, can finalize some of things - depending on implementation
    /// default implementation is overriden with: unregister of messaging to all view-models of this object
    /// </summary>
    public virtual Task OnLeaveAsync()
    {
        // disable messages, do not receive them anymore
        // when switching sections, we must not receive messages from former sections we are leaving
        MessengerInstance.Unregister(this);
        // The constructor registered this instance, so after leaving it no longer follows IsBusy
        // broadcasts until it registers again.
        return Task.CompletedTask;
    }

    #region constructor

    public SectionViewModelBase()
    {
        CreateLogger();
        PropertyHelper = new PropertyHelper(RaisePropertyChanged);
        // Registers for bool property-change broadcasts so IsBusy reported elsewhere sets
        // IsBusyMain here and blocks leaving.
        MessengerInstance.Register<PropertyChangedMessage<bool>>(this, PropertyHasChanged, false);
    }

    #endregion constructor

    #region methods for commands

    /// <summary>
    /// add single command at end
    /// </summary>
    protected void AddCommand(CommandViewModel command)
    {
        if (command == null) return;
        // The collection is created here when nothing has read Commands yet.
        _commands ??= [];
        command.IsVisible = true;
        _commands.Add(command);
    }

    /// <summary>
    /// insert command at begining, or anywhere, since we have index
    /// </summary>
    protected void InsertCommand(CommandViewModel command, int index = 0)
    {
        if (command == null) return;
        _commands ??= [];
        command.IsVisible = true;
        // Index 0 puts the command first; an index past Count throws from the collection.
        _commands.Insert(index, command);
    }

    /// <summary>
    /// clears command related to this view-model - in case we change source of data not only when arriving to this section
    /// </summary>
    protected void RemoveCurrentCommands()
    {
        if (_commands == null) return;
        // A copy is iterated so each command is hidden before the collection is emptied.
        _commands.ToList().ForEach(x => x.IsVisible = false);
        _commands.Clear();
    }

    #endregion methods for commands

    #region static methods

    /// <summary>
    /// find JruzCodingSchemeEntry or enlarge its value, if abbreviation is needed
    /// </summary>
    protected static JruzCodingSchemeEntry? GetFullJruzCodingSchemeEntry(IList<JruzCodingSchemeEntry> jruzCodingScheme, JruzCodingSchemeEntry? inputJcse, bool abbreviationIsNeeded = false)
    {
        if (inputJcse == null) return inputJcse;
        // The entry is returned as it is when it already has a display name and, if required, an
        // abbreviation; otherwise the full entry is looked up.
        if (!string.IsNullOrWhiteSpace(inputJcse?.DisplayName) && (!abbreviationIsNeeded || !string.IsNullOrWhiteSpace(inputJcse?.Abbreviation)))
            return inputJcse;
        // Matched on both JruzType and Value; null is returned when the scheme holds no such
        // entry.
        var jcse = jruzCodingScheme.FirstOrDefault(x => x.JruzType == inputJcse?.JruzType && x.Value == inputJcse?.Value);
        return jcse;
    }

    protected static string GetSendStateMessage(EHealthSendState sendState, StavZaznamu recordState, bool saveToDbToo)
    {
        // Texts shown on success, chosen by the record state that was sent.
        var messageOk = recordState switch
        {
            StavZaznamu.Draft => $"Draft odoslaný do NZIS",
            StavZaznamu.Platny => $"Odoslaný do NZIS",
            StavZaznamu.Stornovany => $"Stornovaný v NZIS",
            StavZaznamu.Zneplatneny => $"Zneplatnený v NZIS",
            _ => $"Úspešne vykonané v NZIS"
        };
        var messageError = recordState switch
        {
            StavZaznamu.Draft => $"Nepodarilo sa odoslať draft do NZIS",
            StavZaznamu.Platny => $"Nepodarilo sa odoslať do NZIS",
            StavZaznamu.Stornovany => $"Nepodarilo sa stornovať v NZIS",
            StavZaznamu.Zneplatneny => $"Nepodarilo sa zneplatniť v NZIS",
            _ => $"Nepodarilo sa vykonať v NZIS"
        };
        // Queued reuses the failure text with a note that it waits in the queue; Unknown means
        // nothing was sent yet.
        var message = sendState switch
        {
            EHealthSendState.Error => messageError,
            EHealthSendState.Ok => messageOk,
            EHealthSendState.Queued => messageError + " a čaká vo fronte",
            EHealthSendState.Expired => messageError,
            EHealthSendState.Unknown => $"Zatiaľ neposielané do NZIS",
            _ => "Neznámy stav"
        };
        // With saveToDbToo the text goes on to say the record is being saved to the database, for
        // example "Odoslaný do NZIS, ukladám do databázy...".
        return message + (saveToDbToo ? ", ukladám do databázy..." : string.Empty);
    }

    #endregion static methods

    #region private methods

    // receiving reply
    // if IsBusy message is sent, IsBusyMain is set to value
    // combined with following methods, temporarily disables leaving every parent/folder view-model in hierarchy
    private void PropertyHasChanged(PropertyChangedMessage<bool> message)
    {
        switch (message.PropertyName)
        {
            case nameof(IsBusy):
                // The broadcast value is copied into IsBusyMain, which feeds IsBusy and so marks
                // this section busy.
                IsBusyMain = message.NewValue;
                break;
        }
    }

    #endregion private methods

    #region properties not bindable to UI

    protected PropertyHelper PropertyHelper { get; set; }

    //RaisePropertyChanged must NOT BE PUBLIC or PROTECTED
    private void RaisePropertyChanged(PropertyChangedEventArgs args)
    {
        PropertyChangedHandler?.Invoke(this, args);
    }

    #endregion properties not bindable to UI

    #region logging debug/error/...

    /// <summary>
    /// Static, so every section shares one logger and each new instance replaces it.
    /// </summary>
    protected internal static NLog.Logger Logger { get; set; }

    private void CreateLogger()
    {
        try
        {
            // A failure is only written to debug output, so Logger can stay null and every use
            // goes through the null-conditional operator.
            Logger = NLog.LogManager.GetCurrentClassLogger();
        }
        catch (Exception ex)
        {
            Debug.WriteLine("SectionViewModelBase.CreateLogger(): Chyba pri vytvarani loggera: " + ex.Message);
        }
    }

    #endregion logging debug/error/...
}
