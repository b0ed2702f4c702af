/*
 * Describes one glyph icon for IconImageExtension: font, text, square size in device-independent
 * units and rotation in degrees.
 */
using System.Windows.Media;

namespace SelroLor.Wpf.Fx
{
    public class SymbolItem
    {
        public FontFamily FontFamily { get; set; }
        public double FontSize { get; set; }
        public string Content { get; set; }
        public int Angle { get; set; }
    }
}
