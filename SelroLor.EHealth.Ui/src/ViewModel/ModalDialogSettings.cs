/*
 * Plain holder for a modal dialog's button captions, default input text and focused button. Focus
 * is expressed with the application's ModalDialogResult rather than the MahApps result enum.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using MahApps.Metro;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class ModalDialogSettings
    {
        public string AffirmativeButtonText { get; set; }
        public ModalDialogResult DefaultButtonFocus { get; set; }
        public string DefaultText { get; set; }
        public string FirstAuxiliaryButtonText { get; set; }
        public string NegativeButtonText { get; set; }
        public string SecondAuxiliaryButtonText { get; set; }
    }
}
