/*
 * Follows the same pattern as Webdings, for the Wingdings font: each string picks a glyph by its
 * character code and must be drawn with FontFamily to show it.
 */
using System.Windows.Media;

namespace SelroLor.Wpf.Fx {
    public static class Wingdings{

        public static string Name = "Wingdings";

        public static FontFamily FontFamily = new FontFamily(Name);

        public static string Edit = "!";
        public static string CardDrawer = "5";
        public static string Mail = "*";
        public static string Save = "<";
        public static string TinyArrowDown = "â";
        public static string TinyArrowLeft = "ß";
        public static string TinyArrowRight = "à";
        public static string TinyArrowUp = "á";
    }
}
