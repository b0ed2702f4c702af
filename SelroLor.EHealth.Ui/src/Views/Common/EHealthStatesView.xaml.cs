/*
 * Shows a status text for a record's transmission, built from two dependency properties: the
 * nullable record state and the send state. A change to either one runs UpdateUi. UpdateUi picks a
 * message by send state, words it by record state, writes it to the Message property and makes the
 * control visible. Message has no change callback and serves only as an output, so anything
 * written to it directly is replaced at the next state change.
 */
using System.Windows;
using System.Windows.Controls;
using SelroLor.EHealth.Dal;

namespace SelroLor.EHealth.Ui.Views.Common
{
    /// <summary>
    /// Interaction logic for EHealthStatesView.xaml
    /// </summary>
    public sealed partial class EHealthStatesView : UserControl
    {
        /// <summary>
        /// A null value is handled separately in every branch of UpdateUi: under Unknown it gets
        /// its own message, and elsewhere the text comes out empty.
        /// </summary>
        public static readonly DependencyProperty EHealthRecordStateProperty =
            DependencyProperty.Register("EHealthRecordState", typeof(EHealthRecordState?), typeof(EHealthStatesView),
            new PropertyMetadata(OnEHealthRecordStateChanged));

        /// <summary>
        /// Not nullable, so before any assignment it holds the enum's default value. WPF calls the
        /// callback only when the value actually changes, so assigning the same state again does
        /// not rebuild the message.
        /// </summary>
        public static readonly DependencyProperty EHealthSendStateProperty =
            DependencyProperty.Register("EHealthSendState", typeof(EHealthSendState), typeof(EHealthStatesView),
                new PropertyMetadata(OnEHealthSendStateChanged));

        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(EHealthStatesView));

        public EHealthStatesView()
        {
            InitializeComponent();
        }

        public EHealthRecordState? EHealthRecordState
        {
            get { return (EHealthRecordState?)GetValue(EHealthRecordStateProperty); }
            set { SetValue(EHealthRecordStateProperty, value); }
        }

        public EHealthSendState EHealthSendState
        {
            get { return (EHealthSendState)GetValue(EHealthSendStateProperty); }
            set { SetValue(EHealthSendStateProperty, value); }
        }

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        private static void OnEHealthRecordStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateUi(d as EHealthStatesView);            
        }

        private static void OnEHealthSendStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateUi(d as EHealthStatesView);
        }

        /// <summary>
        /// Builds the message in two steps: the send state selects the branch, then the record
        /// state selects a phrase. Sending, Queued and Expired append a fixed ending to that
        /// phrase, Error embeds a lower-case phrase in a fixed sentence, and Unknown and Ok use
        /// complete sentences. For example, Queued with Valid gives Záznam followed by the ending
        /// about waiting in the queue.
        /// </summary>
        private static void UpdateUi(EHealthStatesView uc)
        {
            string message = string.Empty;

            switch (uc.EHealthSendState)
            {
                case EHealthSendState.Unknown:
                    message = !uc.EHealthRecordState.HasValue ? "Záznam ešte nebol odoslaný do NZIS." :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Canceled ? "Úprava stornovaného záznamu v NZIS (nemalo by nastať)." :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Draft ? "Úprava rozpracovaného (draft) záznamu v NZIS (nemalo by nastať)." :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Invalidated ? "Úprava zneplatneného záznamu v NZIS (nemalo by nastať)." :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Valid ? "Úprava NZIS záznamu." : string.Empty;
                    break;
                case EHealthSendState.Sending:
                    message = !uc.EHealthRecordState.HasValue ? string.Empty :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Canceled ? "Storno záznamu" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Draft ? "Rozpracovaný záznam (draft)" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Invalidated ? "Zneplatnenie záznamu" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Valid ? "Záznam" : string.Empty;
                    // The ending is added only when a record state is set, so a null state leaves
                    // the message empty; a state outside the four listed would leave just the
                    // ending.
                    if (uc.EHealthRecordState.HasValue)
                    {
                        message += " sa odosiela do NZIS.";
                    }
                    break;
                case EHealthSendState.Queued:
                    message = !uc.EHealthRecordState.HasValue ? string.Empty :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Canceled ? "Storno záznamu" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Draft ? "Rozpracovaný záznam (draft)" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Invalidated ? "Zneplatnenie záznamu" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Valid ? "Záznam" : string.Empty;
                    if (uc.EHealthRecordState.HasValue)
                    {
                        message += " čaká vo fronte na odoslanie do NZIS.";
                    }
                    break;
                case EHealthSendState.Error:
                    message = !uc.EHealthRecordState.HasValue ? string.Empty :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Canceled ? "storna záznamu" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Draft ? "rozpracovaného záznamu (draftu)" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Invalidated ? "zneplatnenia záznamu" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Valid ? "záznamu" : string.Empty;
                    if (uc.EHealthRecordState.HasValue)
                    {
                        // Wrapped rather than appended, because this sentence puts the phrase in
                        // the middle.
                        message = "Chyba pri odosielaní " + message + " do NZIS.";
                    }
                    break;
                case EHealthSendState.Expired:
                    message = !uc.EHealthRecordState.HasValue ? string.Empty :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Canceled ? "Storno záznamu" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Draft ? "Rozpracovaný záznam (draft)" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Invalidated ? "Zneplatnenie záznamu" :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Valid ? "Záznam" : string.Empty;
                    if (uc.EHealthRecordState.HasValue)
                    {
                        message += " sa nepodarilo odoslať do NZIS a uplynul čas opakovaného odosielania.\nMôžete sa o to pokúsiť znova.";
                    }
                    break;
                // No ending is added here, since each phrase is already a full sentence.
                case EHealthSendState.Ok:
                    message = !uc.EHealthRecordState.HasValue ? string.Empty :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Canceled ? "Stornovaný záznam v NZIS." :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Draft ? "Rozpracovaný záznam (draft) v NZIS." :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Invalidated ? "Zneplatnený záznam v NZIS." :
                        uc.EHealthRecordState.Value == Dal.EHealthRecordState.Valid ? "Platný záznam NZIS." : string.Empty;
                    break;
            }

            // A send state not matched by any case leaves the message as an empty string.
            uc.Message = message;
            // The control is made visible on every update, even when the message is empty.
            uc.Visibility = Visibility.Visible;
        }
    }
}
