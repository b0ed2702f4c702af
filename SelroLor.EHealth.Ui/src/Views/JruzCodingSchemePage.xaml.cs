/*
 * Code-behind for a page that exposes two commands. They select and focus the first or last item
 * of a ListBox passed as the command parameter, and are enabled only while that list has items.
 * The code-behind also moves keyboard focus to the search box.
 */
using System.Windows.Controls;
using SelroLor.Wpf.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.Wpf.Fx;

namespace SelroLor.EHealth.Ui.Views
{
  /// <summary>
  /// Interaction logic for JruzCodingSchemePage.xaml
  /// </summary>
  public partial class JruzCodingSchemePage : Page
  {
    public JruzCodingSchemePage()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Created lazily on the first get and then reused, so every binding receives the same command
    /// instance.
    /// </summary>
    private RelayCommand<System.Windows.Controls.ListBox> _selectFirstItemCommand = null;

    public RelayCommand<System.Windows.Controls.ListBox> SelectFirstItemCommand
    {
      get
      {
        return _selectFirstItemCommand ?? (_selectFirstItemCommand = new RelayCommand<System.Windows.Controls.ListBox>(SelectFirstItem, CanSelectFirstItem, false));
      }
    }

    private RelayCommand<System.Windows.Controls.ListBox> _selectLastItemCommand = null;

    public RelayCommand<System.Windows.Controls.ListBox> SelectLastItemCommand
    {
      get
      {
        return _selectLastItemCommand ?? (_selectLastItemCommand = new RelayCommand<System.Windows.Controls.ListBox>(SelectLastItem, CanSelectLastItem, false));
      }
    }

    private void SelectFirstItem(System.Windows.Controls.ListBox listBox)
    {
      try
      {
        listBox.SelectAndFocusItemByRowIndex(0, false);
      }
      finally { }
    }
    private bool CanSelectFirstItem(System.Windows.Controls.ListBox listBox)
    {
      return listBox.HasItems;
    }

    private void SelectLastItem(System.Windows.Controls.ListBox listBox)
    {
      try
      {
        // CanSelectLastItem requires items, so the index is never negative: with 5 items it is 4.
        listBox.SelectAndFocusItemByRowIndex(listBox.Items.Count - 1, false);
      }
      finally { }
    }
    private bool CanSelectLastItem(System.Windows.Controls.ListBox ListBox)
    {
      return ListBox.HasItems;
    }

    /// <summary>
    /// Puts focus in the search box so the user can type a query immediately.
    /// </summary>
    private void JruzCodingSchemeListPage_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
      this.SearchTextBox.Focus();
    }

  }

}
