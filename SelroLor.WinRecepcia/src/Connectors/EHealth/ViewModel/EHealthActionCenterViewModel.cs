/*
 * Drives the eHealth entry of the action center. It wraps the connector's ActionCenter in an
 * ActionCenterViewModel and listens for eHealth state messages. On the UI thread it stores the new
 * state and writes a Slovak summary of it into that child's Summary. Bindable values live in a
 * Nito PropertyHelper, which raises PropertyChanged through RaisePropertyChanged and recomputes
 * the calculated tooltip. Deinit stops message handling and releases the child and the connector.
 * The static logger is shared by all instances.
 */
using GalaSoft.MvvmLight.Threading;
using Nito.Mvvm.CalculatedProperties;
using NLog;
using SelroLor.WinRecepcia.EHealth;
using SelroLor.WinRecepcia.ViewModel;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using SelroLor.Wpf.Fx.Mvvm;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;

namespace SelroLor.WinRecepcia.Connectors.EHealth.ViewModel
{
    public class EHealthActionCenterViewModel : ViewModelBase
    {
        private KeyGesture _actionPointGesture;

        public string EHealthActionPointClickedQueryStr { get => "action=eHealthActionPointClicked&target=host"; }

        /// <summary>
        /// Konštruktor.
        /// Vytvorenie view modelu pre administráciu konektora do EHealth NCZI
        /// </summary>
        public EHealthActionCenterViewModel(EHealthConnector ehConnector)
        {
            CreateLogger();
            // PropertyHelper must exist before the next lines, because setting ActionCenterVm goes
            // through PropertyHelper.Set.
            PropertyHelper = new PropertyHelper(RaisePropertyChanged);
            Connector = ehConnector;
            ActionCenterVm = new ActionCenterViewModel(ehConnector.ActionCenter);
            //Register for messages
            MessengerInstance.Register<EHealthClientChangedMessage>(this, EHealthClientChangedMessageReceived);
            MessengerInstance.Register<EHealthStateChangedMessage>(this, EHealthStateChangedMessageReceived);
        }

        /// <summary>
        /// Set to null by Deinit; every use goes through ?. so late callbacks tolerate it.
        /// </summary>
        private EHealthConnector Connector { get; set; }

        #region Handler for events
        /// <summary>
        /// Registered in the constructor but empty, so client changes do not update this view
        /// model.
        /// </summary>
        private void EHealthClientChangedMessageReceived(EHealthClientChangedMessage msg)
        {
        }

        private void EHealthStateChangedMessageReceived(EHealthStateChangedMessage msg)
        {
            Logger?.Trace($"{nameof(EHealthStateChangedMessageReceived)} BEGIN");
            // CheckBeginInvokeOnUI runs the block at once when already on the UI thread and
            // otherwise queues it, so the END trace can appear before the dispatched block runs.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                Logger?.Trace($"{nameof(EHealthStateChangedMessageReceived)} [DISPATCHED] BEGIN");
                try
                {
                    // Stored first because GetEHealthStateSummary switches on EHealthState.
                    EHealthState = msg.EHealthState;
                    ActionCenterVm.Summary = GetEHealthStateSummary();
                }
                catch(Exception e) { Logger?.Error(e, nameof(EHealthStateChangedMessageReceived)); }
                Logger?.Trace($"{nameof(EHealthStateChangedMessageReceived)} [DISPATCHED] END");
            });
            Logger?.Trace($"{nameof(EHealthStateChangedMessageReceived)} END");
        }

        /// <summary>
        /// Maps the state to Slovak text, and any value outside the cases gives an empty string.
        /// For example, NotInstalled with a ready card, health pro info present and
        /// HasValidNcziCertificates returning false yields the not-installed line, a newline, then
        /// the sentence about missing certificates.
        /// </summary>
        private string GetEHealthStateSummary()
        {
            string ehSummary;
            switch(EHealthState)
            {
            case EHealthState.NotInstalled:
                ehSummary = "Nie je nainštalovaný.";
                // The explicit == false and == true comparisons make a null Connector or Client
                // skip the extra sentence, since the lifted result is then null rather than false.
                if(Connector?.Client?.HasValidNcziCertificates() == false && Connector?.IsHealthProCardReady == true && Connector?.HasHealthProInfo == true)
                {
                    ehSummary += $"\nNiektoré certifikáty NCZI pre vloženú kartu sa nenachádzajú v systémovom úložisku certifikátov (Windows Certificate Store).";
                }
                break;
            case EHealthState.Off:
                ehSummary = "Vypnutý (nevolajú sa služby NCZI).";
                break;
            case EHealthState.SuspendedPerUser:
                ehSummary = "Pozastavený pre prihláseného používateľa (nevolajú sa služby NCZI).";
                break;
            case EHealthState.Suspended:
                ehSummary = "Dočasne pozastavený (nevolajú sa služby NCZI).";
                break;
            case EHealthState.Offline:
                ehSummary = "V režime Offline (zápisy do NCZI sa zbierajú do fronty na neskoršie poslanie).";
                break;
            case EHealthState.On:
                ehSummary = "Zapnutý.";
                break;
            default:
                ehSummary = string.Empty;
                break;
            }
            return ehSummary;
        }
        #endregion Handler for events
        public ActionCenterViewModel ActionCenterVm { get => PropertyHelper.Get<ActionCenterViewModel>(); private set => PropertyHelper.Set(value); }

        public string ActionPointShortcut { get => PropertyHelper.Get("Ctrl+Shift+Alt+E"); }

        public string ActionPointToolTip { get => PropertyHelper.Calculated(() => MainViewModel.GetActionCenterToolTip(ActionCenterVm, ActionPointShortcut)); }

        public KeyGesture ActionPointGesture { get => PropertyHelper.Get(_actionPointGesture ?? (_actionPointGesture = MainViewModel.GetKeyGestureFromShortcut(ActionPointShortcut))); }

        /// <summary>
        /// Until the message handler sets a value, reads fall back to the connector's state, or to
        /// NotInstalled when Connector is null.
        /// </summary>
        public EHealthState EHealthState { get => PropertyHelper.Get(Connector?.EHealthState ?? EHealthState.NotInstalled); private set => PropertyHelper.Set(value); }

        internal void Deinit()
        {
            // Unregistering first stops new messages. A callback already queued to the UI thread
            // may still run afterwards, and the null-tolerant Connector uses allow for that.
            MessengerInstance.Unregister(this);
            ActionCenterVm.Deinit();
            Connector = null;
        }

        private PropertyHelper PropertyHelper { get; set; }

        private void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedHandler?.Invoke(this, args);
        }

        private static Logger Logger { get; set; }

        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch(Exception) { Debug.WriteLine($"{nameof(EHealthActionCenterViewModel)}.CreateLogger(): Chyba pri vytvarani loggera."); }
        }
    }
}
