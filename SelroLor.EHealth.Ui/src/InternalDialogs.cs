/*
 * Builds and shows the modal DialogWindow behind both public dialog calls. Each call creates a
 * DialogWindowViewModel, resolves an owner window and sizes the dialog to lie over that owner. It
 * blocks in ShowDialog and then reads its answer from the view model, so the result is only
 * meaningful after the window closes. The two public methods differ only in the final constructor
 * flag and in which view model property they return.
 */
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.EHealth.Ui.View;
using System.Windows;
using System.Linq;
using System;
using MahApps.Metro.Controls.Dialogs;

namespace SelroLor.EHealth.Ui
{
    internal class InternalDialogs
    {
        public static string GetInputString(string message, string title, MessageDialogStyle dialogStyle, MetroDialogSettings dialogSettings, Window parentWindow = null)
        {
            var vm = new DialogWindowViewModel(DateTime.Now, title, message, dialogStyle, dialogSettings, true);
            parentWindow = InternalDialogs.GetParentWindow(parentWindow);
            var w = new DialogWindow { DataContext = vm, Owner = parentWindow };
            InternalDialogs.SetupDialogWindow(parentWindow, w);
            // ShowDialog blocks until the dialog closes, which is why InputText can be read
            // straight afterwards.
            w.ShowDialog();
            return vm.InputText;
        }

        public static MessageDialogResult ShowMessage(string message, string title, MessageDialogStyle dialogStyle, MetroDialogSettings dialogSettings, Window parentWindow = null)
        {
            var vm = new DialogWindowViewModel(DateTime.Now, title, message, dialogStyle, dialogSettings, false);
            parentWindow = InternalDialogs.GetParentWindow(parentWindow);
            var w = new DialogWindow { DataContext = vm, Owner = parentWindow };
            InternalDialogs.SetupDialogWindow(parentWindow, w);
            w.ShowDialog();
            return vm.MetroDialogResult;
        }

        private static Window GetParentWindow(Window parentWindow)
        {
            // Fallback is the first window in Application.Current.Windows.
            if (parentWindow == null)
            {
                // Fallback is the first application window; with no windows at all this stays null
                // and SetupDialogWindow centres the dialog on the screen instead.
                parentWindow = (from x in Application.Current.Windows.OfType<Window>() select x).FirstOrDefault<Window>();
            }
            return parentWindow;
        }

        private static void SetupDialogWindow(Window parentWindow, DialogWindow w)
        {
            if (parentWindow == null)
            {
                w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                return;
            }
            w.WindowStartupLocation = WindowStartupLocation.Manual;
            // A MetroWindow draws its own chrome, so the dialog copies the owner's full outer size
            // and position.
            if (parentWindow is MahApps.Metro.Controls.MetroWindow)
            {
                w.Height = parentWindow.ActualHeight;
                w.Width = parentWindow.ActualWidth;
                w.Left = parentWindow.Left;
                w.Top = parentWindow.Top;
                // Caps the content part at the dialog width so it cannot grow wider than the
                // owner.
                w.WindowPart.MaxWidth = w.Width;
                return;
            }
            // For standard windows the caption and resize borders are subtracted so the dialog
            // covers only the client area. For example, an ActualHeight of 600 with a caption of
            // 23 and a border of 4 gives 600 - 23 - 8 = 569.
            w.Height = parentWindow.ActualHeight - SystemParameters.WindowCaptionHeight - 2.0 * SystemParameters.ResizeFrameHorizontalBorderHeight;
            w.Width = parentWindow.ActualWidth - 2.0 * SystemParameters.ResizeFrameVerticalBorderWidth;
            w.Left = parentWindow.Left + 1.0 * SystemParameters.ResizeFrameVerticalBorderWidth;
            w.Top = parentWindow.Top + SystemParameters.WindowCaptionHeight + 1.0 * SystemParameters.ResizeFrameHorizontalBorderHeight;
            w.WindowPart.MaxWidth = w.Width;
        }
    }
}
