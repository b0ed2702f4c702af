using System.Windows;
using System.Windows.Controls;

namespace LekarOnlineRest
{
    /// <summary>
    /// Interaction logic for definujrychleodpovede.xaml
    /// </summary>
    public partial class DefinujRychleOdpovede : Window
    {
        /// <summary>
        /// ViewModel pre oddiel "Správy"
        /// </summary>
        SpravyVm vm;

        /// <summary>
        /// Konštruktor okna.
        /// </summary>
        public DefinujRychleOdpovede(SpravyVm vm)
        {
            this.vm = vm;
            // The view model is stored before InitializeComponent, so it is already set when the
            // XAML loads.
            InitializeComponent();
            // The bindings in the window resolve against the shared SpravyVm.
            DataContext = this.vm;
        }

        private void FastResponsesItemTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The TextBox in the template gets keyboard focus each time it becomes visible.
            // NewValue is the boxed bool of IsVisible.
            if ((bool)e.NewValue && sender is TextBox item)
            {
                item.Focus();
            }
        }
    }
}
