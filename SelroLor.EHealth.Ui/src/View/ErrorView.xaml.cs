/*
 * Shows an IMessage in a WPF user control and lets the user copy its details to the clipboard. The
 * Message dependency property holds the error. The copy command handlers read it on every call:
 * CanExecute turns copying off while it is null, and Executed formats five labelled lines from it.
 * IsCopyButtonVisible is a separate bool flag, true by default, that the code here never reads.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using SelroLor.Utils;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Error view with support for the icon, description, message and inner error message.<para />
    /// Interaction logic for ErrorView.xaml
    /// </summary>
    public partial class ErrorView : UserControl
    {
        #region Construktors

        /// <summary>
        /// Constructor.
        /// </summary>
        public ErrorView()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        #region IsCopyButtonVisible

        /// <summary>
        /// Defaults to true, so the flag stays set unless a binding or a setter changes it.
        /// </summary>
        public static readonly DependencyProperty IsCopyButtonVisibleProperty =
            DependencyProperty.Register("IsCopyButtonVisible", typeof (bool), typeof (ErrorView),
                new PropertyMetadata(true));

        /// <summary>
        /// True - visible, false - not visible.
        /// </summary>
        public bool IsCopyButtonVisible
        {
            get { return (bool) GetValue(IsCopyButtonVisibleProperty); }
            set { SetValue(IsCopyButtonVisibleProperty, value); }
        }

        #endregion

        #region Message

        /// <summary>
        /// Defaults to null, which keeps the copy command disabled until a message is assigned.
        /// </summary>
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof (IMessage),
            typeof (ErrorView), new PropertyMetadata(null));

        /// <summary>
        /// Message.
        /// </summary>
        public IMessage Message
        {
            get { return (IMessage) GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
        #endregion

        #endregion

        #region Copy Commands

        /// <summary>
        /// Copy to clipboard.
        /// </summary>
        private void CopyCommandExecuted(object target, ExecutedRoutedEventArgs e)
        {
            // Empty?
            if (Message == null) return;

            // Builds five lines in the order type, code, title, message, description; a null
            // member comes out as an empty value, not an exception.
            string message =
                string.Format("Typ: {0}\nKod: {1}\nNadpis: {2}", Message.Type, Message.Code, Message.Title) +
                "\nSprava: " + Message.Message + "\nPopis: " + Message.Description;


            try
            {
                // Passing true asks the clipboard to keep the text after the application exits; a
                // failed write is only logged to debug output and never reaches the UI.
                Clipboard.SetDataObject(message, true);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("ErrorView.CopyCommandExecuted(): " + ex.Message);
            }
        }

        /// <summary>
        /// Can be copied?
        /// </summary>
        private void CopyCommandCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (Message != null);
        }

        #endregion
    }
}
