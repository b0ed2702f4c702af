/*
 * Code-behind for a page showing one exam search result; the constructor only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for ExamsSearchResultItemPage.xaml
    /// </summary>
    public partial class ExamsSearchResultItemPage : Page
    {
        public ExamsSearchResultItemPage()
        {
            InitializeComponent();
        }
    }
}
