/*
 * Turns any value into an EnumItem, and turns an EnumItem into a string, a UIElement, an
 * ImageSource or another requested type. ConvertTo works from DisplayValue, trying the shapes it
 * knows in order and falling back to the value's own TypeConverter or its string form. A value
 * that is not an EnumItem converts to null.
 */
using System.Xml.Serialization;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Markup;
using SelroLor.Wpf.Fx.Mvvm;
using System.Windows;
using System.Xml;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using SelroLor.Wpf.Fx.Enums;
using CoreGraphics = System.Drawing;

namespace SelroLor.Wpf.Fx.Enums{

    class EnumItemTypeConverter : TypeConverter
    {

        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType) {
            return true;
        }

        /// <summary>
        /// An existing EnumItem passes through unchanged; anything else, such as the string "Low"
        /// from XAML, becomes a new item with that value as DisplayValue and Value left null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
            return value is EnumItem ? value : new EnumItem { DisplayValue = value };
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType) {
            return true;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType) {
            if (value is EnumItem item) {
                if (destinationType == typeof(string))
                    return item.ToString();

                if (destinationType == typeof(UIElement)) {
                    object v = item.DisplayValue;

                    // Null and string display values become a TextBlock showing the item's Text,
                    // which still prefers an explicitly set Text.
                    if (v == null || v is string)
                        return new TextBlock { Text = item.ToString() };

                    if (v is UIElement elem) {
                        // A WPF element can have only one visual parent, so an element already in
                        // a tree is copied by writing it to XAML and reading it back; only what
                        // XamlWriter serializes survives the copy.
                        if (VisualTreeHelper.GetParent(elem) != null) {
                            string xaml = XamlWriter.Save(v);
                            StringReader stringReader = new StringReader(xaml);
                            XmlReader xmlReader = XmlReader.Create(stringReader);
                            UIElement newElem = (UIElement)XamlReader.Load(xmlReader);
                            return newElem;
                        }
                        return v;
                    }

                    // The template is applied to the item itself, so bindings inside it resolve
                    // against the EnumItem's properties.
                    if (v is DataTemplate dataTemplate)
                        return new ContentPresenter { Content = item, ContentTemplate = dataTemplate };

                    if (v is Style style)
                        return new TextBlock { Style = style, Text = item.ToString() };

                    if (v is ImageSource imgSrc)
                        return new Image { Source = imgSrc };

                    if (v is Drawing drawing)
                        return new Image { Source = new DrawingImage(drawing) };

                    if (v is Brush brush)
                        return new TextBlock { Background = brush, Text = item.ToString() };

                    if (v is CoreGraphics.Bitmap bitmap)
                        return new Image { Source = ImageSourceHelpers.CreateFromBitmap(bitmap) };

                    if (v is CoreGraphics.Icon icon)
                        return new Image { Source = ImageSourceHelpers.CreateFromIcon(icon) };
                    else {
                        // For any other type, that type's own TypeConverter is asked for a
                        // UIElement first; if that fails or yields something else, a TextBlock
                        // shows the value's string form.
                        TypeConverter converter = TypeDescriptor.GetConverter(v);

                        if (converter.CanConvertTo(typeof(UIElement))) {
                            if (converter.ConvertTo(context, culture, v, typeof(UIElement)) is UIElement convertedElem) {
                                return convertedElem;
                            }
                        }

                        string s = converter.CanConvertTo(typeof(string)) ? converter.ConvertToString(context, culture, v) : v.ToString();
                        return new TextBlock { Text = s };
                    }

                }

                // Null values and existing image sources pass through, then ImageSourceConverter
                // and the Bitmap and Icon helpers are tried; a value none of them handles falls
                // through to the final null.
                if (destinationType == typeof(ImageSource)) {
                    object v = item.DisplayValue;

                    if (v == null || v is ImageSource)
                        return v;

                    ImageSourceConverter imgConverter = new ImageSourceConverter();

                    if (imgConverter.CanConvertFrom(context, v.GetType())) {
                        return imgConverter.ConvertFrom(context, culture, v);
                    }

                    if (v is CoreGraphics.Bitmap bitmap)
                        return ImageSourceHelpers.CreateFromBitmap(bitmap);

                    if (v is CoreGraphics.Icon icon)
                        return ImageSourceHelpers.CreateFromIcon(icon);
                }
                else {
                    // Covers every destination besides string, UIElement and ImageSource: an
                    // assignable value is returned as is, otherwise the destination type's
                    // converter is tried, and on failure the raw value is returned after a debug
                    // message.
                    object v = item.DisplayValue;

                    if (v == null || destinationType.IsAssignableFrom(v.GetType()))
                        return v;

                    TypeConverter converter = TypeDescriptor.GetConverter(destinationType);

                    if (converter.CanConvertFrom(v.GetType())) {
                        return converter.ConvertFrom(context, culture, v);
                    }

                    Debug.Print("Unable to convert display value to target type: " + destinationType.FullName);

                    return v;
                }
            }

            return null;
        }

    }
    
}
