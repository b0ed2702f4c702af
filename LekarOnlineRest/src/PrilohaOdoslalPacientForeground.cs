/*
 * Picks a foreground brush for a message by looking up its id in the bound message collection. The
 * brush is DarkGray when exactly one message with that id has odoslalPacient true, and LightGray
 * otherwise.
 */
using System;
using System.Windows.Media;
using System.Linq;
using System.Globalization;
using System.Windows.Data;
using System.Collections.ObjectModel;
using LekarOnlineRest.Model;

namespace LekarOnlineRest
{
    public class PrilohaOdoslalPacientForeground : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            int? idSprava = values[0] as int?;
            ObservableCollection<Sprava> colSpravy = values[1] as ObservableCollection<Sprava>;
            try
            {
                // Zero matches give LightGray, and so do two or more. A null collection throws
                // inside the try and gives Black.
                if (colSpravy.Where(w => w.id == idSprava && w.odoslalPacient == true).Count() == 1)
                    return Brushes.DarkGray;

                return Brushes.LightGray;
            }
            catch
            {
                return Brushes.Black;
            }

        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
