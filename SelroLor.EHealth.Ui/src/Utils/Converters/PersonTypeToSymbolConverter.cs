/*
 * Converts a person-type string to a display symbol; every input, including null, currently gives
 * "?".
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace SelroLor.EHealth.Ui.Utils.Converters
{
  public class PersonTypeToSymbolConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A value that is not a string throws InvalidCastException here, before the switch runs.
      var personType = (string)value;
      switch (personType)
      {
        default: return "?";
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
