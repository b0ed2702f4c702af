/*
 * Plain data for a quick-action tile: text, icon, status and arguments, with nullable flags whose
 * null stays distinct from false.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model
{
	using SelroLor.Wpf.Fx;
	using System.Windows.Media;

	public class QuickAction
	{
		public string ActionArgs { get; set; }

		public string ActionCenterId { get; set; }

		public bool? HideActionCenter { get; set; }

		public object Icon { get; set; }

		public bool? IsEnabled { get; set; }

		public string Status { get; set; }

		public string Tag { get; set; }

		public string Title { get; set; }


		/// <summary>
		/// Text icons default to the SymbolIcon font family at size 16.
		/// </summary>
		public FontFamily TextIconFontFamily { get; set; } = SymbolIcon.FontFamily;

		public double TextIconFontSize { get; set; } = 16;
	}
}
