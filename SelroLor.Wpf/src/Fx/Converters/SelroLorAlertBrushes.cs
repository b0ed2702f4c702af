/*
 * Holds shared brushes for five alert kinds, Error, Warning, Success, Info and Tip, each in a
 * Dark, Vibrant and Pastel shade, plus WhiteLike and BlackLike. Each field is created once, when
 * the class is first used, so every control that references a field shares that one instance.
 */
using System.Windows.Media;

namespace SelroLor.Wpf.Fx.Converters {

    public static class SelroLorAlertBrushes {
        public static readonly Brush WhiteLike = Brushes.White;
        /// <summary>
        /// readonly only fixes which brush the field holds, so setting Color on one of these shared
        /// SolidColorBrush objects would change it everywhere it is drawn.
        /// </summary>
        public static readonly Brush BlackLike = new SolidColorBrush(Color.FromRgb(51, 50, 56));

        // Dark
        public static readonly Brush ErrorDark = new SolidColorBrush(Color.FromRgb(201, 28, 0));
        public static readonly Brush WarningDark = new SolidColorBrush(Color.FromRgb(158, 84, 0));
        public static readonly Brush SuccessDark = new SolidColorBrush(Color.FromRgb(33, 118, 69));
        public static readonly Brush InfoDark = new SolidColorBrush(Color.FromRgb(16, 104, 191));
        /// <summary>
        /// TipDark and TipVibrant are built from the same RGB triple, so they look alike although
        /// they are separate instances.
        /// </summary>
        public static readonly Brush TipDark = new SolidColorBrush(Color.FromRgb(98, 97, 104));
        // Vibrant
        public static readonly Brush ErrorVibrant = new SolidColorBrush(Color.FromRgb(250, 57, 51));
        public static readonly Brush WarningVibrant = new SolidColorBrush(Color.FromRgb(251, 162, 3));
        public static readonly Brush SuccessVibrant = new SolidColorBrush(Color.FromRgb(35, 157, 92));
        public static readonly Brush InfoVibrant = new SolidColorBrush(Color.FromRgb(17, 115, 239));
        public static readonly Brush TipVibrant = new SolidColorBrush(Color.FromRgb(98, 97, 104));
        // Pastel
        public static readonly Brush ErrorPastel = new SolidColorBrush(Color.FromRgb(255, 227, 224));
        public static readonly Brush WarningPastel = new SolidColorBrush(Color.FromRgb(253, 229, 198));
        public static readonly Brush SuccessPastel = new SolidColorBrush(Color.FromRgb(181, 234, 204));
        public static readonly Brush InfoPastel = new SolidColorBrush(Color.FromRgb(194, 237, 254));
        public static readonly Brush TipPastel = new SolidColorBrush(Color.FromRgb(236, 236, 239));
    }
}
