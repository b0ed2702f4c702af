using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
	/// <summary>
	/// Interaction logic for ExchangeDocDetailView.xaml
	/// </summary>
	public partial class ExchangeDocDetailView : UserControl
	{
		/// <summary>
		/// Builds the exchanged document detail control. All of its behaviour is declared in the
		/// XAML.
		/// </summary>
		public ExchangeDocDetailView()
		{
			InitializeComponent();
		}
    }
}
