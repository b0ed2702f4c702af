/*
 * Turns an EHealthState into a numeric factor for a WPF binding. Not installed and any unlisted
 * value give 1.0, while off, suspended, suspended per user, offline and on all give 1.2. The
 * conversion works in one direction only, because ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace SelroLor.WinRecepcia.EHealth
{
    [ValueConversion(typeof(EHealthState), typeof(double))]
    public class EHealthStateToDoubleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws for null or for a value of another type, so the binding must supply
            // an EHealthState.
            EHealthState status = (EHealthState) value;
            double rate = 1.0;

            switch (status)
            {
                case EHealthState.NotInstalled:
                    rate = 1.0;
                    break;
                case EHealthState.Off:
                    rate = 1.2;
                    break;
                case EHealthState.SuspendedPerUser:
                case EHealthState.Suspended:
                    rate = 1.2;
                    break;
               case EHealthState.Offline:
                    rate = 1.2;
                    break;
               case EHealthState.On:
                    rate = 1.2;
                    break;
                default:
                    rate = 1.0;
                    break;
            }

            // The result is returned as a boxed double, which matches the target type in the
            // ValueConversion attribute.
            return rate;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
              System.Globalization.CultureInfo culture)
        {
            return null;
        }

       #endregion
    }
}
