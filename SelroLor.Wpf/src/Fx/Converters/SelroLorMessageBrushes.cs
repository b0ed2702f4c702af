using System.Windows.Media;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Default brushes for messages.
    /// </summary>
    public static class SelroLorMessageBrushes
    {
        /// <summary>
        /// Default brush for Error Messages filling background
        /// </summary>
        public static readonly Brush ErrorBrushTargetBackgroundDefault = System.Windows.Media.Brushes.Tomato;
        /// <summary>
        /// Default brush for Error Messages coloring foreground or stroke
        /// </summary>
        public static readonly Brush ErrorBrushTargetForegroundDefault = System.Windows.Media.Brushes.Red;
        /// <summary>
        /// Default brush for Info Messages.
        /// </summary>
        public static readonly Brush InfoBrushDefault = System.Windows.Media.Brushes.LightSkyBlue;
        /// <summary>
        /// Default brush for Warning Messages.
        /// </summary>
        public static readonly Brush WarningBrushDefault = System.Windows.Media.Brushes.Gold;
        /// <summary>
        /// Default brush for Success Messages.
        /// </summary>
        public static readonly Brush SuccessBrushDefault = System.Windows.Media.Brushes.Green;
    }
}
