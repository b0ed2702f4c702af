/*
 * Maps an EHealthState to a brush for WPF bindings. Not installed gives black, off gives orange
 * red, suspended or suspended per user gives firebrick, offline gives orange and on gives lime
 * green, while any other value gives black. The conversion works in one direction only, because
 * ConvertBack always returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SelroLor.WinRecepcia.EHealth
{
    [ValueConversion(typeof(EHealthState), typeof(double))]
    public class EHealthStateToColorConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast throws when the bound value is null or is not an EHealthState, so
            // the binding source must always supply a state.
            EHealthState status = (EHealthState)value;
            Brush color = Brushes.Black;

            switch (status)
            {
                case EHealthState.NotInstalled:
                    color = System.Windows.Media.Brushes.Black;
                    break;
                case EHealthState.Off:
                    color = System.Windows.Media.Brushes.OrangeRed;
                    break;
                case EHealthState.SuspendedPerUser:
                case EHealthState.Suspended:
                    color = System.Windows.Media.Brushes.Firebrick;
                    break;
                case EHealthState.Offline:
                    color = System.Windows.Media.Brushes.Orange;
                    break;
                case EHealthState.On:
                    color = System.Windows.Media.Brushes.LimeGreen;
                    break;
                default:
                    color = System.Windows.Media.Brushes.Black;
                    break;
            }

            return color;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
              System.Globalization.CultureInfo culture)
        {
            return null;
        }

      #endregion
   }
}
