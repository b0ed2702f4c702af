/*
 * Reformats an ISO-style UTC timestamp string as day.month.year with time. Null, empty or
 * unparsable input shows as an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace LekarOnlineRest
{
    public class String2Date : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value?.ToString() is string str && str.Length > 0)
            {
                try
                {
                    // AssumeUniversal returns the parsed value as local time, so 10:00:00.000Z on
                    // a machine two hours ahead of UTC shows as 12:00:00. The input must have
                    // exactly three fraction digits.
                    var dt = DateTime.ParseExact(str, "yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                    return dt.ToString("dd.MM.yyyy HH:mm:ss");
                }
                catch { return ""; }
            }
            else
                return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
