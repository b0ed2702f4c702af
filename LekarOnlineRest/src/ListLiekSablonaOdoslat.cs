/*
 * Counts the SablonaLiek items in a bound collection whose Odoslat is true; for example, three
 * items with two marked give 2.
 */
using LekarOnlineRest.Model;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace LekarOnlineRest
{
    public class ListLiekSablonaOdoslat : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null binding shows as 0.
            if (value == null)
                return 0;
            try
            {
                // A value of any other type fails this cast, and the caught exception object
                // itself becomes the converter result.
                var obsCol_sabLiek = (ObservableCollection<SablonaLiek>)value;

                return obsCol_sabLiek.Where(w => w.Odoslat == true).Count();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
