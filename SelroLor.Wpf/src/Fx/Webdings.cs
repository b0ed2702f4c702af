/*
 * Names characters of the Webdings symbol font; each string shows the named glyph only when drawn
 * with FontFamily, which is built once from Name when the class initializes.
 */
using System.Windows.Media;

namespace SelroLor.Wpf.Fx {
    public static class Webdings {

        public static string Name = "Webdings";

        public static FontFamily FontFamily = new FontFamily(Name);

        /// <summary>
        /// In this font, plain letters and digits render as symbols rather than as text.
        /// </summary>
        public static string Close = "r";
        public static string Incognito = "\u00A0";
        public static string Info = "i";
        public static string Refresh = "q";
        public static string Search = "L";
        public static string Send = "\u009A";
        public static string Tools = "@";
        public static string TriangleDown = "6";
        public static string TriangleLeft = "3";
        public static string TriangleRight = "4";
        public static string TriangleUp = "5";
        public static string ZoomIn = "+";
        public static string ZoomOut = "-";
    }
}
