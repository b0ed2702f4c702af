/*
 * Declares attached properties that button styles or templates can read: an arbitrary content
 * object, a font family for that content, and a button brush. Each static Get/Set pair only reads
 * or writes the value on the element passed in, so they work on any DependencyObject.
 */
using System.Windows;
using System.Windows.Media;

namespace SelroLor.Wpf.ActionPointStuff.View.Helpers
{
  public class ButtonProperties
  {
    #region VisualContnet
    /// <summary>
    /// Holds any object and defaults to null. It is not registered as inherited, so it applies only
    /// to the element it is set on.
    /// </summary>
    public static readonly DependencyProperty VisualContentProperty = DependencyProperty.RegisterAttached("VisualContent",
      typeof(object), typeof(ButtonProperties), new UIPropertyMetadata(null));

    public static object GetVisualContent(DependencyObject obj)
    {
      return obj.GetValue(VisualContentProperty);
    }

    public static void SetVisualContent(DependencyObject obj, object value)
    {
      obj.SetValue(VisualContentProperty, value);
    }
    #endregion

    #region NextVisualContnetFontFamily
    /// <summary>
    /// Inherited and flagged to affect measure and render, so setting it on a container changes the
    /// font for descendants and lays them out again. It defaults to the system message font.
    /// </summary>
    public static readonly DependencyProperty VisualContentFontFamilyProperty = DependencyProperty.RegisterAttached("VisualContentFontFamily",
      typeof(FontFamily), typeof(ButtonProperties), new FrameworkPropertyMetadata(SystemFonts.MessageFontFamily,
        FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));

    public static FontFamily GetVisualContentFontFamily(DependencyObject obj)
    {
      return (FontFamily)obj.GetValue(VisualContentFontFamilyProperty);
    }

    public static void SetVisualContentFontFamily(DependencyObject obj, FontFamily value)
    {
      obj.SetValue(VisualContentFontFamilyProperty, value);
    }
    #endregion

    #region ButtonColor
    /// <summary>
    /// Inherited, and white wherever nothing up the tree sets it.
    /// </summary>
    public static readonly DependencyProperty ButtonColorProperty = DependencyProperty.RegisterAttached("ButtonColor",
      typeof(Brush), typeof(ButtonProperties), new FrameworkPropertyMetadata(Brushes.White, FrameworkPropertyMetadataOptions.Inherits));

    public static Brush GetButtonColor(DependencyObject obj)
    {
      return (Brush)obj.GetValue(ButtonColorProperty);
    }

    public static void SetButtonColor(DependencyObject obj, Brush value)
    {
      obj.SetValue(ButtonColorProperty, value);
    }
    #endregion
  }
}
