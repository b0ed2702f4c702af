using System;
using System.Globalization;
using System.Windows.Data;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts .NET DateTime type to a human readable string, based on selected format string.
    /// </summary>
    [ValueConversion(typeof(DateTime), typeof(string))]
    public class DateTimeToStringConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Converts date and time to a human readable string. Is aware of UTC.
        /// </summary>
        /// <param name="value">DateTime value expected.</param>
        /// <param name="targetType">Irrelevant in this context.</param>
        /// <param name="parameter">Selects a form how the relative time is displayed. Options: "relative", "relative2"
        /// If not set, date and time is formated relatively to current time -
        /// short hours ago (ie 2:45 PM), day ago (ie Yesterday 10:07 PM), week ago (ie Tuesday 7:30 AM),
        /// year ago (xx. dd. hh:mm PM), and then standard local DateTime representation.
        /// Parameter2 - Formats given date only for today (hh:mm PM), for this year, but not today (xx. ddd hh:mm PM),
        /// or uses standard full local datetime.</param>
        /// <param name="culture">Irrelevant in this context.</param>
        /// <returns>String with human readable date and time, or null, if value is null.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is returned for a null value, which covers nullable sources. Any non-null value
            // that is not a DateTime throws on the following cast.
            if (value == null) return null;

            DateTime date = (DateTime)value;
            // A missing parameter means "relative". A non-string parameter throws
            // InvalidCastException.
            string rule = (string)parameter ?? "relative";

            // Any other text is used as a .NET format string, and empty or whitespace text uses
            // "g". The culture is the one WPF passes from the binding, not necessarily
            // CurrentCulture.
            string result = rule switch
            {
                "relative" => GetRelativeString(date, culture),
                "relative2" => GetRelative2String(date, culture),
                _ => string.IsNullOrWhiteSpace(rule) ? date.ToString("g", culture) : date.ToString(rule, culture),
            };
            return result;
        }

        private static string GetRelativeString(DateTime date, CultureInfo culture)
        {
            // "now" takes the same Kind as the date so that the subtraction is not shifted by the
            // UTC offset. Unspecified dates are compared to local time.
            var now = date.Kind == DateTimeKind.Utc ? DateTime.UtcNow : DateTime.Now;
            var timeAgo = now - date;
            // This counts calendar days, not elapsed time. For example, 23:50 yesterday against
            // 00:10 today is 20 minutes elapsed but gives dayAgo 1.
            int dayAgo = (now.Date - date.Date).Days;

            // Future dates have a negative timeAgo and also enter here. Their negative dayAgo
            // takes the weekday form, as does dayAgo 2, for example 47 hours back across two
            // midnights.
            if (timeAgo.TotalDays < 2)
            {
                return dayAgo switch
                {
                    0 => date.ToString("t", culture),
                    1 => "včera " + date.ToString("t", culture),
                    _ => date.ToString("ddd H:mm", culture),
                };
            }
            else if (timeAgo.TotalDays < 7)
            {
                // The fixed patterns use a 24-hour clock and day-first order in every culture;
                // only the weekday name comes from the culture.
                return date.ToString("ddd H:mm", culture);
            }
            else if (now.Year == date.Year)
            {
                return date.ToString("d.M. H:mm", culture);
            }

            // This is reached only for dates at least 7 days old that fall in an earlier year.
            return date.ToString("g", culture);
        }

        private static string GetRelative2String(DateTime date, CultureInfo culture)
        {
            var now = date.Kind == DateTimeKind.Utc ? DateTime.UtcNow : DateTime.Now;
            var timeAgo = now - date;

            // Unlike "relative", this uses elapsed time only: a date 20 hours back across midnight
            // still shows just the time. Future dates also land here.
            if (timeAgo.TotalDays < 1)
            {
                return date.ToString("t", culture);
            }
            else if (timeAgo.TotalDays < 2)
            {
                // A date 30 hours back gets the prefix, even if it is two calendar days ago.
                return "včera " + date.ToString("t", culture);
            }
            else if (timeAgo.TotalDays < 7)
            {
                return date.ToString("ddd H:mm", culture);
            }
            else if (now.Year == date.Year)
            {
                return date.ToString("d.M. H:mm", culture);
            }

            return date.ToString("g", culture);
        }

        /// <summary>
        /// Method is not supported and returns null.
        /// </summary>
        /// <param name="value">Not important, because this method is not implemented.</param>
        /// <param name="targetType">Not important, because this method is not implemented.</param>
        /// <param name="parameter">Not important, because this method is not implemented.</param>
        /// <param name="culture">Not important, because this method is not implemented.</param>
        /// <returns>Null.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text is never parsed back; a write-back always yields null.
            return null;
        }
    }
}
