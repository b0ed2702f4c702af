/*
 * Modal settings window with no logic of its own; its bindings use the DataContext the watcher
 * control assigns.
 */
using System.Windows;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.View
{
    public partial class SettingsWindow : Window
    {
        public SettingsWindow()
        {
            InitializeComponent();
        }
    }
}
