using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts image type of message to a brush describing the color of the message window.
    /// </summary>
    public class MessageBoxImageToBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts image type of message to a brush describing the color of the message window.
        /// </summary>
        /// <param name="value">MessageBoxImage type expected.</param>
        /// <param name="targetType">Irrelevant in this context.</param>
        /// <param name="parameter">Irrelevant in this context.</param>
        /// <param name="culture">Irrelevant in this context.</param>
        /// <returns>Brush for selected message type.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is a non-nullable unboxing, so a null value throws NullReferenceException and
            // another type throws InvalidCastException.
            MessageBoxImage messageBoxImage = (MessageBoxImage)value;
            Brush result = System.Windows.Media.Brushes.White;

            // MessageBoxImage members share values: Hand equals Error and Stop, Exclamation equals
            // Warning, and Asterisk equals Information. Each case therefore also catches its
            // aliases, and adding a case for an alias would not compile.
            switch (messageBoxImage)
            {
                case MessageBoxImage.None:
                    result = System.Windows.Media.Brushes.White;
                    break;
                // These colours are repeated literally rather than read from
                // SelroLorMessageBrushes, so changing that class does not change message windows.
                case MessageBoxImage.Hand:
                    result = System.Windows.Media.Brushes.Tomato;
                    break;
                // Question shares the information colour.
                case MessageBoxImage.Question:
                    result = System.Windows.Media.Brushes.LightSkyBlue;
                    break;
                case MessageBoxImage.Exclamation:
                    result = System.Windows.Media.Brushes.Gold;
                    break;
                case MessageBoxImage.Asterisk: // Information
                    result = System.Windows.Media.Brushes.LightSkyBlue;
                    break;
                // Undefined numeric values get white, the same as None.
                default:
                    result = System.Windows.Media.Brushes.White;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Method is not supported and will throw NotImplementedException.
        /// </summary>
        /// <param name="value">Not important, because this method is not implemented.</param>
        /// <param name="targetType">Not important, because this method is not implemented.</param>
        /// <param name="parameter">Not important, because this method is not implemented.</param>
        /// <param name="culture">Not important, because this method is not implemented.</param>
        /// <returns>Not important, because this method is not implemented. Method is not implemented and will throw NotImplementedException, when called.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings must stay one-way, because writing back throws here.
            throw new NotImplementedException();
        }
    }
}
