/*
 * Code-behind for a page with a search box and ListBox-driven navigation. Two relay commands each
 * take a ListBox as parameter, then select and focus its first or last row through
 * SelectAndFocusItemByRowIndex. Each command is enabled only while that list has items. When the
 * page loads, keyboard focus moves to SearchTextBox.
 */
using System.Windows;
using System.Windows.Controls;


using GalaSoft.MvvmLight.CommandWpf;

using NLog;

using SelroLor.Wpf.Controls;

using onExtensions = SelroLor.Wpf.Controls.Extensions;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for JruzCodingSchemePage.xaml
    /// </summary>
    public partial class JruzCodingSchemePage : Page
    {
        #region Construtors

        public JruzCodingSchemePage()
        {
            InitializeComponent();
        }

        #endregion

        #region SelectFirstItem commands

        private RelayCommand<ListBox> _selectFirstItemCommand = null;

        public RelayCommand<ListBox> SelectFirstItemCommand
        {
            get
            {
                // The command is created on first read and cached, so every binding shares one
                // instance.
                return _selectFirstItemCommand ?? (_selectFirstItemCommand = new RelayCommand<ListBox>(SelectFirstItem, CanSelectFirstItem));
            }
        }

        private void SelectFirstItem(ListBox listBox)
        {
            try
            {
                // Row 0 is the first item; the CanExecute check keeps this from running on an
                // empty list.
                onExtensions.SelectAndFocusItemByRowIndex(listBox, 0, false);
            }
            finally
            {
            }
        }

        private bool CanSelectFirstItem(ListBox listBox)
        {
            return listBox.HasItems;
        }

        #endregion

        #region SelectLastItem commands

        private RelayCommand<ListBox> _selectLastItemCommand = null;

        public RelayCommand<ListBox> SelectLastItemCommand
        {
            get
            {
                return _selectLastItemCommand ?? (_selectLastItemCommand = new RelayCommand<ListBox>(SelectLastItem, CanSelectLastItem));
            }
        }

        private void SelectLastItem(ListBox listBox)
        {
            try
            {
                // The last row is Count - 1, so a list of 5 items selects index 4; HasItems
                // guarantees the index is at least 0.
                onExtensions.SelectAndFocusItemByRowIndex(listBox, (listBox.Items.Count - 1), false);
            }
            finally
            {
            }
        }

        private bool CanSelectLastItem(ListBox ListBox)
        {
            return ListBox.HasItems;
        }

        #endregion

        private void JruzCodingSchemeListPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the search box as soon as the page is loaded, so the user can
            // type at once.
            SearchTextBox.Focus();
        }
    }
}
