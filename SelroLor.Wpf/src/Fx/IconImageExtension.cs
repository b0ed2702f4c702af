/*
 * Markup extension that turns a SymbolItem glyph into a DrawingImage that can be used where XAML
 * expects an ImageSource. A TextBlock lays out the glyph, a VisualBrush paints it, and a square
 * geometry gives the image its size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace SelroLor.Wpf.Fx
{
    [MarkupExtensionReturnType(typeof(DrawingImage))]
    public class IconImageExtension : StaticResourceExtension
    {
        public SymbolItem SymbolItem { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The RotateTransform has no center set, so the text turns by Angle degrees around its
            // top-left corner.
            TextBlock tb = new TextBlock
            {
                FontFamily = SymbolItem.FontFamily,
                Text = SymbolItem.Content,
                RenderTransform = new RotateTransform(SymbolItem.Angle)
            };
            VisualBrush br = new VisualBrush
            {
                Visual = tb,
                Stretch = Stretch.Uniform
            };
            // The square is FontSize on each side, so 16 gives a 16×16 image, and Uniform stretch
            // keeps the glyph's proportions inside it.
            GeometryDrawing geom = new GeometryDrawing
            {
                Brush = br,
                Geometry = new RectangleGeometry(new Rect(0, 0, SymbolItem.FontSize, SymbolItem.FontSize))
            };
            return new DrawingImage(geom);
        }
    }
}
