/*
 * Parameter object carrying the HTML text to show for acceptance.
 */
namespace SelroLor.Wpf.ViewModels
{
	public class HtmlDocumentAcceptInput
	{
		public string HtmlDocumentString { get; set; }
	}
}
