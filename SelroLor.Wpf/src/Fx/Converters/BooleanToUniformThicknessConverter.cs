using System;
using System.Windows;
using System.Windows.Data;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts boolean to thickness.
    /// True converted to or false converted to values may be assigned, if other than default.
    /// </summary>
    public class BooleanToUniformThicknessConverter : IValueConverter
    {
        /// <summary>
        /// Thickness is a struct, and new(1) sets all four sides to 1. Setting a property in XAML
        /// replaces the whole value.
        /// </summary>
        private Thickness _valueWhenTrue = new(1);

        /// <summary>
        /// Thickness value that will be assigned when converting 'true'.
        /// </summary>
        /// <value>Default new Thickness(1)</value>
        public Thickness ValueWhenTrue { get => _valueWhenTrue; set => _valueWhenTrue = value; }

        private Thickness _valueWhenFalse = new(0);

        /// <summary>
        /// Thickness value that will be assigned when converting 'false'.
        /// </summary>
        /// <value>Default new Thickness(0)</value>
        public Thickness ValueWhenFalse { get => _valueWhenFalse; set => _valueWhenFalse = value; }

        private Thickness _valueWhenNull = new(0);

        /// <summary>
        /// Thickness value that will be assigned when converting something different from bool or null.
        /// </summary>
        /// <value>Default new Thickness(0)</value>
        public Thickness ValueWhenNull { get => _valueWhenNull; set => _valueWhenNull = value; }

        private object GetValue(object value)
        {
            // if value is not a tri-state, return valueWhenNull
            if (!(value is bool) || value == null) return ValueWhenNull;

            // A bool? source boxes to either bool or null, so nullable sources work without extra
            // handling.
            return (bool)value ? _valueWhenTrue : _valueWhenFalse;
        }

        /// <summary>
        /// Converts between types.
        /// </summary>
        /// <param name="value">Boolean value is expected. Otherwise, converter returns ValueWhenNull thickness.</param>
        /// <param name="targetType">Not in use in this context.</param>
        /// <param name="parameter">Not in use in this context.</param>
        /// <param name="culture">Not in use in this context.</param>
        /// <returns>Parametrically selected thickness.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return GetValue(value);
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
