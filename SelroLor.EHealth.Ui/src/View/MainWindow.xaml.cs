using System;
using System.Globalization;
using System.Windows;
using System.Windows.Markup;

using MahApps.Metro.Controls;

using SelroLor.EHealth.Ui.ViewModel;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// DataContext viewmodel. Use in xaml.
        /// </summary>
        public MainWindowViewModel Vm
        {
            // Returns null when there is no DataContext; a DataContext of any other type throws
            // here.
            get { return (MainWindowViewModel)DataContext; }
        }

        /// <summary>
        /// Konstruktor okna.
        /// </summary>
        public MainWindow()
        {
            // Setting Language makes bindings format numbers and dates with the current culture
            // instead of the en-US default.
            InitializeComponent();

            // Jazyk okna podla aktualnej kultury
            Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.Name);
        }

        /// <summary>
        /// Loaded.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Nacitat obsah
            if (Vm != null && Vm.CurrentContentVm != null)
            {
                // A nacitat nan data
                Vm.CurrentContentVm.LoadDataAsync(null);
            }
        }

        /// <summary>
        /// Closed.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Odsubscribovat zdroje udalosti
            if (Vm != null && Vm.CurrentContentVm != null)
            {
                // A odsubscribovat
                Vm.Closed();
            }
        }
    }
}
