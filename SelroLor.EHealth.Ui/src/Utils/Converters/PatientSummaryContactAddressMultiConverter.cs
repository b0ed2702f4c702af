/*
 * Formats several bound values into one string, using the binding's ConverterParameter as a
 * composite format string; the conversion works only one way.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace SelroLor.EHealth.Ui.Utils.Converters
{
  public class PatientSummaryContactAddressMultiConverter : IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      // For example, the parameter "{0}, {1}" with values "A" and "B" gives "A, B". A non-string
      // parameter throws on the cast.
      return string.Format((string)parameter, values);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      // We cannot convert back - return null
      return null;
    }
  }
}
