using System;
using System.Windows;
using System.Windows.Data;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converter, which converts numbers between int32 bounds into Visibility.
    /// </summary>
    public class IntegerToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Negative numbers count as non-zero.
        /// </summary>
        private Visibility _valueWhenNonZero = Visibility.Visible;

        /// <summary>
        /// Visibility value that will be assigned when converting non-zero int.
        /// </summary>
        /// <value>Default Visibility.Visible</value>
        public Visibility ValueWhenNonZero { get => _valueWhenNonZero; set => _valueWhenNonZero = value; }

        private Visibility _valueWhenZero = Visibility.Collapsed;

        /// <summary>
        /// Visibility value that will be assigned when converting value is zero.
        /// </summary>
        /// <value>Default Visibility.Collapsed</value>
        public Visibility ValueWhenZero { get => _valueWhenZero; set => _valueWhenZero = value; }

        /// <summary>
        /// Hidden keeps the element's layout space, unlike Collapsed, so a non-int value still
        /// reserves room.
        /// </summary>
        private Visibility _valueWhenNull = Visibility.Hidden;

        /// <summary>
        /// Visibility value that will be assigned when converting something different from int or null.
        /// </summary>
        /// <value>Default Visibility.Hidden</value>
        public Visibility ValueWhenNull { get => _valueWhenNull; set => _valueWhenNull = value; }

        private object GetVisibility(object value)
        {
            // if value is not an int, return valueWhenNull
            if (!(value is int) || value == null) return ValueWhenNull;

            // For example, -3 gives ValueWhenNonZero.
            return (int)value == 0 ? _valueWhenZero : _valueWhenNonZero;
        }

        /// <summary>
        /// Converts between types.
        /// </summary>
        /// <param name="value">Int value is expected. Otherwise, converter returns ValueWhenNull visibility.</param>
        /// <param name="targetType">Not in use in this context.</param>
        /// <param name="parameter">Not in use in this context.</param>
        /// <param name="culture">Not in use in this context.</param>
        /// <returns>Parametrically selected visibility.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return GetVisibility(value);
        }

        /// <summary>
        /// Method is not supported and will throw NotImplementedException.
        /// </summary>
        /// <param name="value">Not in use in this context.</param>
        /// <param name="targetType">Not in use in this context.</param>
        /// <param name="parameter">Not in use in this context.</param>
        /// <param name="culture">Not in use in this context.</param>
        /// <returns>Not in use in this context. Will throw NotImplementedException, when called.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Bindings must stay one-way, because writing back throws here.
            throw new NotImplementedException();
        }
    }
}
