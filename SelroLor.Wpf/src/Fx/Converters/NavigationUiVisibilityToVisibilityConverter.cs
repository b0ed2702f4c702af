using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Navigation;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converter from NavigationUIVisibility values, used mostly in XAML of navigatable windows,
    /// where we resize Height based on state NavigationUI.Navigation is or is not visible.
    /// If not visible, the window is larger by the height of NavigationBar.
    /// </summary>
    [ValueConversion(typeof(NavigationUIVisibility), typeof(Visibility))]
    public class NavigationUiVisibilityToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts between types.
        /// </summary>
        /// <param name="value">NavigationUIVisibility value was expected. If otherwise, visible is to be returned.</param>
        /// <param name="targetType">Not in use in this context.</param>
        /// <param name="parameter">Not in use in this context.</param>
        /// <param name="culture">Not in use in this context.</param>
        /// <returns>Appropriate visibility. Visible if converted NavigationUIVisibility.Visible or NavigationUIVisibility.Automatic, otherwise Collapsed.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Visible is the default for Automatic, Visible and any unexpected value.
            Visibility result = Visibility.Visible;
            // A failed cast is swallowed and leaves Visible: null throws NullReferenceException
            // and another type throws InvalidCastException.
            try
            {
                var info = (NavigationUIVisibility)value;
                switch (info)
                {
                    case NavigationUIVisibility.Automatic:
                        break;
                    case NavigationUIVisibility.Visible:
                        break;
                    // This maps to Collapsed rather than Hidden so the element gives up its layout
                    // space, which lets the window height change by the navigation bar.
                    case NavigationUIVisibility.Hidden:
                        result = Visibility.Collapsed;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception) { }

            return result;
        }

        /// <summary>
        /// Method is not supported and will throw NotSupportedException.
        /// </summary>
        /// <param name="value">Not in use in this context.</param>
        /// <param name="targetType">Not in use in this context.</param>
        /// <param name="parameter">Not in use in this context.</param>
        /// <param name="culture">Not in use in this context.</param>
        /// <returns>Not in use in this context. Method is not implemented and will throw NotSupportedException, when called.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This throws NotSupportedException, while most sibling converters throw
            // NotImplementedException.
            throw new NotSupportedException("ConvertBack not supported");
        }
    }
}
