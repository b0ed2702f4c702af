/*
 * Popup that, once opened, gives its own native window foreground activation and that closes
 * itself when Escape is released. Vm casts the DataContext to ActionCenterViewModel, so it returns
 * null for no context and throws for a context of another type.
 */
using SelroLor.Wpf.ActionPointStuff.ViewModel;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;

namespace SelroLor.Wpf.ActionPointStuff.View
{
    /// <summary>
    /// Interaction logic for ActionCenterPopup.xaml
    /// </summary>
    public partial class ActionCenterPopup : Popup
    {
        public ActionCenterPopup()
        {
            InitializeComponent();
        }

        public ActionCenterViewModel Vm
        {
            get
            {
                return (ActionCenterViewModel)this.DataContext;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            EnableBlur();
        }

        internal void EnableBlur()
        {
        }

        private void Popup_Opened(object sender, EventArgs e)
        {
            ActivatePopup(this);
        }

        public static void ActivatePopup(Popup popup)
        {
            // allow the popup itself to receive events
            var popupWindow = (HwndSource)PresentationSource.FromVisual(popup.Child);
            // The popup's child is hosted in its own HwndSource, separate from the owner window.
            // That source exists only while the popup is shown, which is why this is reached from
            // Opened.
            var popupHandle = popupWindow.Handle;

            // and focus it so the relative control (eg a button)
            // displays its focused state
            Win32Helper.SetForegroundWindow(popupHandle);
        }

        private void Popup_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                // Clearing IsOpen closes the popup; any other key is ignored.
                IsOpen = false;
            }
        }
    }
}
