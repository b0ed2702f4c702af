/*
 * Dialog window that closes itself when a MessageCloseWindow sent through the default MVVM Light
 * messenger carries the same ViewId as its view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Ui.ViewModel;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for DialogWindow.xaml
    /// </summary>
    public partial class DialogWindow : Window
    {
        public DialogWindow()
        {
            InitializeComponent();
            Messenger.Default.Register<MessageCloseWindow>(this, CloseWindow);
        }

        private void CloseWindow(MessageCloseWindow message)
        {
            if (Id == message.ViewId)
                Close();
        }

        public DateTime Id
        {
            get
            {
                // A data context of any other type makes this cast throw, so a
                // DialogWindowViewModel must be set before a close message is compared.
                var model = (DialogWindowViewModel)DataContext;
                return model.ViewId;
            }
        }
    }
}
