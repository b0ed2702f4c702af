/*
 * Code-behind for the document-accept view; it only loads its XAML layout.
 */
using System.Security;
using System.Windows.Controls;

namespace SelroLor.Wpf.Views
{
	public partial class HtmlDocumentAcceptView : UserControl
	{
		public HtmlDocumentAcceptView()
		{
			InitializeComponent();
		}

	}
}
