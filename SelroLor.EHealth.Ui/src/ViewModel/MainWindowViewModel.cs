/*
 * Shows one section view model inside a MainWindow that uses this object as its DataContext,
 * either modally or modelessly. A modal window can be owned by a native window handle or by a WPF
 * window, and Title forwards to the section's title. When the window closes, the section's
 * OnLeaveAsync is started without waiting for it to finish.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using NLog;
using SelroLor.EHealth.Ui.View;
using SelroLor.Wpf.Navigation;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class MainWindowViewModel:GalaSoft.MvvmLight.ViewModelBase
        
    {

        private SelroLor.Wpf.ViewModels.ISectionViewModel _currentContentVm;
        public MainWindowViewModel(SelroLor.Wpf.ViewModels.ISectionViewModel aViewModel)
        {
            CurrentContentVm = aViewModel;
        }
        public SelroLor.Wpf.ViewModels.ISectionViewModel CurrentContentVm
        {
            get => _currentContentVm;
            set
            {
                _currentContentVm = value;
                RaisePropertyChanged(nameof(CurrentContentVm));
            }
        }

        /// <summary>
        /// Reads through CurrentContentVm, so it requires a non-null section.
        /// </summary>
        public string Title => CurrentContentVm.Title;

        public bool? ShowVmDialog(long ownerHwnd)
        {
            var dialog = new MainWindow
            {
                DataContext = this
            };
            // A non-zero native handle becomes the window's owner through WindowInteropHelper,
            // which keeps the dialog attached to that window; zero leaves it without an owner.
            if (ownerHwnd != 0) new WindowInteropHelper(dialog) { Owner = new IntPtr(ownerHwnd) };
            return dialog.ShowDialog();
        }
        public bool? ShowVmDialog(Window ownerWindow)
        {
            var dialog = new MainWindow
            {
                DataContext = this,
                Owner = ownerWindow
            };
            return dialog.ShowDialog();
        }
        public void ShowVm()
        {
            var dialog = new MainWindow
            {
                DataContext = this
            };
            dialog.Show();
        }

        internal void Closed()
        {
            // The returned task is discarded, so closing does not wait for the section to finish
            // leaving.
            _ = CurrentContentVm.OnLeaveAsync();
        }
    }
    
}
