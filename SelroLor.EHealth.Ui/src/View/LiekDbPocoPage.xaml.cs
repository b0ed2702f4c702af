/*
 * Page that offers two commands taking a ListBox as their parameter, which select and focus that
 * list's first or last row through the SelectAndFocusItemByRowIndex extension. The page's loaded
 * handler moves keyboard focus to SearchTextBox.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Wpf.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for LiekDbPocoPage.xaml
    /// </summary>
    public partial class LiekDbPocoPage : Page
    {
        public LiekDbPocoPage()
        {
            InitializeComponent();
        }

        private RelayCommand<ListBox> _selectFirstItemCommand = null;
        public RelayCommand<ListBox> SelectFirstItemCommand
        {
            get
            {
                // Created on first access and then reused, so every read of the property returns
                // the same command instance and CanExecute state.
                return _selectFirstItemCommand ?? (_selectFirstItemCommand = new RelayCommand<ListBox>(SelectFirstItem, CanSelectFirstItem));
            }
        }

        private RelayCommand<ListBox> _selectLastItemCommand = null;
        public RelayCommand<ListBox> SelectLastItemCommand
        {
            get
            {
                return _selectLastItemCommand ?? (_selectLastItemCommand = new RelayCommand<ListBox>(SelectLastItem, CanSelectLastItem));
            }
        }

        private void SelectFirstItem(ListBox listBox)
        {
            try
            {
                // PosunNaRiadok0
                listBox.SelectAndFocusItemByRowIndex(0, false);
            }

            finally
            {
            }
        }

        /// <summary>
        /// Disables the command for a list box with no items, so no row index is selected in an
        /// empty list.
        /// </summary>
        private bool CanSelectFirstItem(ListBox listBox)
        {
            return listBox.HasItems;
        }

        /// <summary>
        /// Uses Items.Count - 1 as the row index, so a list with three items selects row 2; the
        /// CanSelectLastItem check keeps an empty list from passing -1.
        /// </summary>
        private void SelectLastItem(ListBox listBox)
        {
            try
            {
                // PosunNaPoslednyRiadok
                listBox.SelectAndFocusItemByRowIndex(listBox.Items.Count - 1, false);

            }

            finally
            {
            }
        }

        private bool CanSelectLastItem(ListBox ListBox)
        {
            return ListBox.HasItems;
        }

        /// <summary>
        /// Puts the caret in the search box once the page has loaded, so the user can type without
        /// clicking it first.
        /// </summary>
        private void LiekDbPocoListPage_Loaded(object sender, RoutedEventArgs e)
        {
            SearchTextBox.Focus();
        }


    }
}
