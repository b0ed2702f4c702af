using System;
using System.Windows.Data;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts between boolean types. If expected boolean is not delivered, the value is set to false.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(bool))]
    public class InvertBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Converts between boolean types. If expected boolean is not delivered, the value is set to false.
        /// </summary>
        /// <param name="value">Boolean value is expected. If otherwise, the value is taken as false.</param>
        /// <param name="targetType">Not in use in this context.</param>
        /// <param name="parameter">Not in use in this context.</param>
        /// <param name="culture">Not in use in this context.</param>
        /// <returns>Inverted bool value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything that cannot be converted counts as false and so inverts to true. This
            // includes null and text such as "abc".
            bool val = GetBoolValue(value);
            return !val;
        }

        /// <summary>
        /// Converts between boolean types. If expected boolean is not delivered, the value is set to false.
        /// </summary>
        /// <param name="value">Boolean value is expected. If otherwise, the value is taken as false.</param>
        /// <param name="targetType">Not in use in this context.</param>
        /// <param name="parameter">Not in use in this context.</param>
        /// <param name="culture">Not in use in this context.</param>
        /// <returns>Inverted bool value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is the same inversion as Convert, so a two-way binding round-trips.
            bool val = GetBoolValue(value);
            return !val;
        }

        private bool GetBoolValue(object value)
        {
            bool val = false;
            try
            {
                // This accepts "True"/"false" text and numbers, where non-zero is true. A
                // FormatException or InvalidCastException is swallowed below.
                val = System.Convert.ToBoolean(value);
            }
            catch (Exception) { }
            return val;
        }
    }
}
