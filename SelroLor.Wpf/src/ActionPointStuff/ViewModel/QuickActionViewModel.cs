/*
 * Wraps one QuickAction model for binding: its display properties read straight from the model,
 * and assigning a new model re-raises change notifications for all of them. RunActionCommand
 * forwards clicks to the ActionClicked callback supplied by the owner, passing the current model.
 */
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.Wpf.Fx.Mvvm;
using System;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class QuickActionViewModel : ViewModelBase
    {
        public QuickActionViewModel(QuickAction quickAction)
        {
            QuickAction = quickAction;
        }

        public QuickAction QuickAction
        {
            get { return _quickAction; }
            set
            {
                Set(ref _quickAction, value);
                // Runs even when Set saw no change, so reassigning the same model still refreshes
                // every bound property.
                RaiseAllPropertiesChanged();
            }
        }

        private QuickAction _quickAction;

        /// <summary>
        /// Overrides must call the base so these names are still raised.
        /// </summary>
        protected virtual void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged(nameof(QuickAction));

            RaisePropertyChanged(nameof(QuickActionIcon));
            RaisePropertyChanged(nameof(IsEnabled));
            RaisePropertyChanged(nameof(QuickActionTextIconFontFamily));
            RaisePropertyChanged(nameof(QuickActionTextIconFontSize));
            RaisePropertyChanged(nameof(QuickActionStatus));
            RaisePropertyChanged(nameof(QuickActionTitle));
        }

        /// <summary>
        /// Set by the owner; RunAction passes it the current QuickAction.
        /// </summary>
        public Action<QuickAction> ActionClicked { get; set; }

        public bool IsEnabled => QuickAction?.IsEnabled ?? false;
        public object QuickActionIcon => QuickAction?.Icon;
        public object QuickActionTextIconFontFamily => QuickAction?.TextIconFontFamily;
        public object QuickActionTextIconFontSize => QuickAction?.TextIconFontSize;

        public string QuickActionTitle => QuickAction?.Title;
        public string QuickActionStatus => QuickAction?.Status;
        public string QuickActionTag => QuickAction?.Tag;

        public RelayCommand RunActionCommand
        {
            get => _runActionCommand 
                ?? (_runActionCommand = new RelayCommand(RunAction, CanRunAction));
        }
        private bool CanRunAction()
        {
            // Enabled only when the model has non-blank ActionArgs and ActionClicked has been
            // assigned.
            return !string.IsNullOrWhiteSpace(QuickAction?.ActionArgs) && ActionClicked != null;
        }
        private void RunAction()
        {
            ActionClicked?.Invoke(QuickAction);
        }
        private RelayCommand _runActionCommand;

    }
}
