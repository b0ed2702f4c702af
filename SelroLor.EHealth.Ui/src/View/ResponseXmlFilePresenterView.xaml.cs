/*
 * Code-behind for a presenter user control; the constructor loads its XAML layout and nothing else
 * happens here.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for ResponseXmlFilePresenterView.xaml
    /// </summary>
    public partial class ResponseXmlFilePresenterView : UserControl
    {
        public ResponseXmlFilePresenterView()
        {
            InitializeComponent();
        }
    }
}
