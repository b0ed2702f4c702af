/*
 * Maps a bound value to an int for WPF bindings: true gives ValueWhenTrue, false gives
 * ValueWhenFalse, and anything else gives ValueWhenNull, with parameter and culture ignored.
 */
using System;
using System.Windows.Data;

namespace SelroLor.Wpf.Fx.Converters {

    public class BooleanToIntegerConverter : IValueConverter{

        private object GetValue(object value){

            // A null value already fails the is-bool test, so null and a string such as "true"
            // both land here and return ValueWhenNull.
            if (!(value is bool) || value == null) {
                return ValueWhenNull;
            }
            else
            {
                if((bool)value == true)
                {
                    return ValueWhenTrue;
                }
                {
                    return ValueWhenFalse;
                }
            }
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return GetValue(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture){
            throw new NotImplementedException();
        }

        /// <summary>
        /// The defaults give 1 for true and 0 for both false and non-bool input, and each can be
        /// set per converter instance in XAML.
        /// </summary>
        public int ValueWhenTrue { get; set; } = 1;
        public int ValueWhenFalse { get; set; } = 0;
        public int ValueWhenNull { get; set; } = 0;

    }
}
