/*
 * Backs a modal message or input dialog. The constructor copies button captions, the default input
 * text and the style from MahApps MetroDialogSettings. Computed Visibility and default-button
 * properties tell the view which buttons to show and which to focus. Each of the four button
 * commands stores the chosen MessageDialogResult and then broadcasts a MessageCloseWindow carrying
 * ViewId through the MVVM Light messenger. Afterwards DialogResult exposes that choice as a
 * ModalDialogResult. Only TitleText, MessageText and InputText raise change notifications; the
 * other properties are plain auto-properties, and changing them after the view has bound does not
 * refresh the computed properties that read them.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using MahApps.Metro.Controls.Dialogs;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class DialogWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// metroDialogSettings is dereferenced immediately for its button texts and DefaultText, so
        /// it cannot be null. ViewId is not used for anything else here; it is sent back in the
        /// close message.
        /// </summary>
        internal DialogWindowViewModel(DateTime viewId, string title, string message, MessageDialogStyle messageDialogStyle, MetroDialogSettings metroDialogSettings, bool isInput = false)
        {
            ViewId = viewId;
            TitleText = title;
            MessageText = message;
            DialogSettings = metroDialogSettings;
            MetroDialogStyle = messageDialogStyle;
            AffirmativeText = metroDialogSettings.AffirmativeButtonText;
            NegativeText = metroDialogSettings.NegativeButtonText;
            FirstAuxiliaryText = metroDialogSettings.FirstAuxiliaryButtonText;
            SecondAuxiliaryText = metroDialogSettings.SecondAuxiliaryButtonText;
            // InputText is seeded from the settings' DefaultText through the notifying setter, so
            // an input dialog opens with that text already in the box.
            InputText = metroDialogSettings.DefaultText;
            IsInput = isInput;
        }

        public string AffirmativeText { get; set; }

        /// <summary>
        /// Translates MetroDialogResult on every read. Until a button command runs, it reflects
        /// whatever MetroDialogResult currently holds, either its default or a value assigned from
        /// outside.
        /// </summary>
        public ModalDialogResult DialogResult
        {
            get
            {
                return DialogResultMahappsToMe(MetroDialogResult);
            }
        }

        public MetroDialogSettings DialogSettings { get; set; }
        public string FirstAuxiliaryText { get; set; }
        public string InputText
        {
            get
            {
                return _inputText;
            }
            set
            {
                Set(() => InputText, ref _inputText, value);
            }
        }

        public bool IsInput { get; set; }

        public string MessageText
        {
            get
            {
                return _messageText;
            }
            set
            {
                Set(() => MessageText, ref _messageText, value);
            }
        }

        /// <summary>
        /// Written by CloseView just before the close message is sent; it is also publicly
        /// settable, which changes what DialogResult reports.
        /// </summary>
        public MessageDialogResult MetroDialogResult { get; set; }

        public MessageDialogStyle MetroDialogStyle { get; set; }
        public string NegativeText { get; set; }
        public string SecondAuxiliaryText { get; set; }
        public string TitleText
        {
            get
            {
                return _titleText;
            }
            set
            {
                Set(() => TitleText, ref _titleText, value);
            }
        }

        public DateTime ViewId { get; set; }

        /// <summary>
        /// The input box is shown only for dialogs constructed with isInput set to true.
        /// </summary>
        public Visibility InputTextVisibility
        {
            get
            {
                return IsInput ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Relies on the declared order of MessageDialogStyle. Any style after
        /// AffirmativeAndNegative, whether single or double auxiliary, shows the first auxiliary
        /// button.
        /// </summary>
        public Visibility FirstAuxiliaryButtonVisibility
        {
            get
            {
                return MetroDialogStyle > MessageDialogStyle.AffirmativeAndNegative ?
                 Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Every style except Affirmative alone has a negative button.
        /// </summary>
        public Visibility NegativeButtonVisibility
        {
            get
            {
                return MetroDialogStyle != MessageDialogStyle.Affirmative ?
                 Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility SecondAuxiliaryButtonVisibility
        {
            get
            {
                // The second auxiliary button appears only for the double-auxiliary style, so it
                // is never visible without the first one.
                return MetroDialogStyle == MessageDialogStyle.AffirmativeAndNegativeAndDoubleAuxiliary ?
                 Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// These four flags all compare the same DefaultButtonFocus value, so at most one of them
        /// is true and the view can mark a single default button.
        /// </summary>
        public bool IsAffirmativeButtonDefault
        {
            get
            {
                return DialogSettings.DefaultButtonFocus == MessageDialogResult.Affirmative;
            }
        }

        public bool IsFirstAuxiliaryButtonDefault
        {
            get
            {
                return DialogSettings.DefaultButtonFocus == MessageDialogResult.FirstAuxiliary;
            }
        }

        public bool IsNegativeButtonDefault
        {
            get
            {
                return DialogSettings.DefaultButtonFocus == MessageDialogResult.Negative;
            }
        }

        public bool IsSecondAuxiliaryButtonDefault
        {
            get
            {
                return DialogSettings.DefaultButtonFocus == MessageDialogResult.SecondAuxiliary;
            }
        }

        /// <summary>
        /// Each command is created on first access and cached, so the view always binds the same
        /// instance. Its CanExecute always returns true, so buttons are never disabled; whether
        /// they are shown is left to the Visibility properties.
        /// </summary>
        public RelayCommand AffirmativeCommand
        {
            get
            {
                return _affirmativeCommand
                    ?? (_affirmativeCommand = new RelayCommand(
                    () =>
                    {
                        ExecuteAffirmativeCommand();
                    },
                    () =>
                    {
                        return CanExecuteAffirmativeCommand();
                    }));
            }
        }

        public RelayCommand NegativeCommand
        {
            get
            {
                return _negativeCommand
                    ?? (_negativeCommand = new RelayCommand(
                    () =>
                    {
                        ExecuteNegativeCommand();
                    },
                    () =>
                    {
                        return CanExecuteNegativeCommand();
                    }));
            }
        }

        public RelayCommand FirstAuxiliaryCommand
        {
            get
            {
                return _firstAuxiliaryCommand
                    ?? (_firstAuxiliaryCommand = new RelayCommand(
                    () =>
                    {
                        ExecuteFirstAuxiliaryCommand();
                    },
                    () =>
                    {
                        return CanExecuteFirstAuxiliaryCommand();
                    }));
            }
        }

        public RelayCommand SecondAuxiliaryCommand
        {
            get
            {
                return _secondAuxiliaryCommand
                    ?? (_secondAuxiliaryCommand = new RelayCommand(
                    () =>
                    {
                        ExecuteSecondAuxiliaryCommand();
                    },
                    () =>
                    {
                        return CanExecuteSecondAuxiliaryCommand();
                    }));
            }
        }

        private void ExecuteAffirmativeCommand()
        {
            CloseView(MessageDialogResult.Affirmative);
        }

        private bool CanExecuteAffirmativeCommand()
        {
            return true;
        }

        private void ExecuteNegativeCommand()
        {
            CloseView(MessageDialogResult.Negative);
        }

        private bool CanExecuteNegativeCommand()
        {
            return true;
        }

        private void ExecuteFirstAuxiliaryCommand()
        {
            CloseView(MessageDialogResult.FirstAuxiliary);
        }

        private bool CanExecuteFirstAuxiliaryCommand()
        {
            return true;
        }

        private void ExecuteSecondAuxiliaryCommand()
        {
            CloseView(MessageDialogResult.SecondAuxiliary);
        }

        private bool CanExecuteSecondAuxiliaryCommand()
        {
            return true;
        }

        /// <summary>
        /// The result is stored before the message goes out, so a recipient that reads DialogResult
        /// while handling MessageCloseWindow already sees the button that was pressed.
        /// </summary>
        private void CloseView(MessageDialogResult dialogResult)
        {
            MetroDialogResult = dialogResult;

            MessengerInstance.Send(new MessageCloseWindow(ViewId));
        }

        /// <summary>
        /// Maps the four MahApps button results one-to-one onto ModalDialogResult; for example
        /// SecondAuxiliary maps to SecondAuxiliary. Any other value falls through to Affirmative.
        /// </summary>
        private static ModalDialogResult DialogResultMahappsToMe(MessageDialogResult dialogResult)
        {
            switch (dialogResult)
            {
                case MessageDialogResult.Affirmative:
                    return ModalDialogResult.Affirmative;
                case MessageDialogResult.Negative:
                    return ModalDialogResult.Negative;
                case MessageDialogResult.FirstAuxiliary:
                    return ModalDialogResult.FirstAuxiliary;
                case MessageDialogResult.SecondAuxiliary:
                    return ModalDialogResult.SecondAuxiliary;
                default:
                    break;
            }
            return ModalDialogResult.Affirmative;
        }

        /// <summary>
        /// These start empty but the constructor immediately overwrites them with its arguments and
        /// DefaultText, which may be null.
        /// </summary>
        private string _inputText = string.Empty;
        private string _messageText = string.Empty;
        private string _titleText = string.Empty;
        private RelayCommand _affirmativeCommand;
        private RelayCommand _negativeCommand;
        private RelayCommand _firstAuxiliaryCommand;
        private RelayCommand _secondAuxiliaryCommand;
    }
}
