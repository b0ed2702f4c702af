/*
 * Registers seven brush-valued attached properties for the hover, pressed and default-button
 * states of flat buttons. Each is registered as inherited, so a value set on a window or panel
 * reaches every descendant that does not set its own. An element with no value anywhere above it
 * gets the registration default. The class only stores these values and applies no brush itself,
 * so they take effect only where a style or template binds to them. Each Get and Set wraps
 * GetValue or SetValue, with a cast to Brush on reads.
 */
using System.Windows;
using System.Windows.Media;

namespace SelroLor.Wpf.ActionPointStuff.View.Helpers
{
  /// <summary>
  /// This class defines inheritable attached properties for setting individual 
  /// brush resources of flat buttons.
  /// </summary>
  public class FlatButtonConfig
  {
    /// <summary>
    /// Attached dependency property that specifies the brush 
    /// used as background while hovering, overriding any theme.
    /// </summary>
    public static readonly DependencyProperty HoverBackgroundProperty =
        DependencyProperty.RegisterAttached("HoverBackground", typeof(Brush),
         typeof(FlatButtonConfig),
         new FrameworkPropertyMetadata(Brushes.LightGray, FrameworkPropertyMetadataOptions.Inherits));

    /// <summary>
    /// Returns the element's own value if it has one, otherwise the inherited value, and LightGray
    /// if nothing is set anywhere above it.
    /// </summary>
    public static Brush GetHoverBackground(DependencyObject obj)
    {
      return (Brush)obj.GetValue(HoverBackgroundProperty);
    }

    /// <summary>
    /// A value set here overrides what the element would inherit and becomes the inherited value
    /// for its own descendants. Null is accepted and reads back as null.
    /// </summary>
    public static void SetHoverBackground(DependencyObject obj, Brush value)
    {
      obj.SetValue(HoverBackgroundProperty, value);
    }

    #region HoverForegroundProperty

    /// <summary>
    /// Defaults to black, so hover text stays dark unless a container above sets another brush.
    /// </summary>
    public static readonly DependencyProperty HoverForegroundProperty =
        DependencyProperty.RegisterAttached("HoverForeground", typeof(Brush),
         typeof(FlatButtonConfig),
         new FrameworkPropertyMetadata(Brushes.Black,
             FrameworkPropertyMetadataOptions.Inherits));

    /// <summary>
    /// Reads the value the same way as the other getters: the local value first, then the inherited
    /// one, then black.
    /// </summary>
    public static Brush GetHoverForeground(DependencyObject obj)
    {
      return (Brush)obj.GetValue(HoverForegroundProperty);
    }

    public static void SetHoverForeground(DependencyObject obj, Brush value)
    {
      obj.SetValue(HoverForegroundProperty, value);
    }
    #endregion

    #region HoverBorderBrushProperty
    /// <summary>
    /// Defaults to gray, the same as the pressed border default, so hover and pressed borders match
    /// until one of them is set.
    /// </summary>
    public static readonly DependencyProperty HoverBorderBrushProperty =
        DependencyProperty.RegisterAttached("HoverBorderBrush", typeof(Brush),
         typeof(FlatButtonConfig),
         new FrameworkPropertyMetadata(Brushes.Gray,
             FrameworkPropertyMetadataOptions.Inherits));


    public static Brush GetHoverBorderBrush(DependencyObject obj)
    {
      return (Brush)obj.GetValue(HoverBorderBrushProperty);
    }

    public static void SetHoverBorderBrush(DependencyObject obj, Brush value)
    {
      obj.SetValue(HoverBorderBrushProperty, value);
    }
    #endregion

    #region PressedBackground
    /// <summary>
    /// Attached dependency property that specifies the pressed state 
    /// background brush, overriding any theme.
    /// </summary>
    public static readonly DependencyProperty PressedBackgroundProperty =
        DependencyProperty.RegisterAttached("PressedBackground", typeof(Brush),
         typeof(FlatButtonConfig),
         new FrameworkPropertyMetadata(Brushes.Gray, FrameworkPropertyMetadataOptions.Inherits));

    /// <summary>
    /// Defaults to gray, one shade darker than the LightGray hover background, so the pressed state
    /// stands apart from hover when nothing is set.
    /// </summary>
    public static Brush GetPressedBackground(DependencyObject obj)
    {
      return (Brush)obj.GetValue(PressedBackgroundProperty);
    }

    public static void SetPressedBackground(DependencyObject obj, Brush value)
    {
      obj.SetValue(PressedBackgroundProperty, value);
    }
    #endregion

    #region PressedForeground
    /// <summary>
    /// Defaults to black, the same as the hover foreground, so text colour does not change on press
    /// unless set.
    /// </summary>
    public static readonly DependencyProperty PressedForegroundProperty =
    DependencyProperty.RegisterAttached("PressedForeground", typeof(Brush),
     typeof(FlatButtonConfig),
     new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.Inherits));

    public static Brush GetPressedForeground(DependencyObject obj)
    {
      return (Brush)obj.GetValue(PressedForegroundProperty);
    }

    public static void SetPressedForeground(DependencyObject obj, Brush value)
    {
      obj.SetValue(PressedForegroundProperty, value);
    }
    #endregion

    #region PressedBorderBrushProperty
    /// <summary>
    /// Attached dependency property that specifies the border brush 
    /// used in the pressed state, overriding any theme.
    /// </summary>
    public static readonly DependencyProperty PressedBorderBrushProperty =
        DependencyProperty.RegisterAttached("PressedBorderBrush", typeof(Brush),
         typeof(FlatButtonConfig),
         new FrameworkPropertyMetadata(Brushes.Gray,
             FrameworkPropertyMetadataOptions.Inherits));

    public static Brush GetPressedBorderBrush(DependencyObject obj)
    {
      return (Brush)obj.GetValue(PressedBorderBrushProperty);
    }

    /// <summary>
    /// Setting this on an ancestor restyles the pressed border of every button below it that does
    /// not set its own value.
    /// </summary>
    public static void SetPressedBorderBrush(DependencyObject obj, Brush value)
    {
      obj.SetValue(PressedBorderBrushProperty, value);
    }
    #endregion

    #region DefaultedBorderBrushProperty
    /// <summary>
    /// Attached dependency property that specifies the border brush used 
    /// for a default button, overriding any theme.
    /// </summary>
    public static readonly DependencyProperty DefaultedBorderBrushProperty =
        DependencyProperty.RegisterAttached("DefaultedBorderBrush", typeof(Brush),
         typeof(FlatButtonConfig),
         new FrameworkPropertyMetadata(Brushes.Black,
             FrameworkPropertyMetadataOptions.Inherits));

    public static Brush GetDefaultedBorderBrush(DependencyObject obj)
    {
      return (Brush)obj.GetValue(DefaultedBorderBrushProperty);
    }

    /// <summary>
    /// Like the other setters, a value set on a container flows to every button below it that does
    /// not override it.
    /// </summary>
    public static void SetDefaultedBorderBrush(DependencyObject obj, Brush value)
    {
      obj.SetValue(DefaultedBorderBrushProperty, value);
    }
    #endregion
  }
}
