using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Tries converting back and forth DateTime into a particular DateTimeKind. 
    /// Assumption: Server works with UTC, client (WPF app) works with Local.
    /// Sometimes, we expect, that the DateTime came without setting correct DateTimeKind, and is converted for sending into UTC.
    /// This converter may (Kind property) be used without need for passing converter parameter. 
    /// If selected parameter is not recognized, it falls to Default, local value.
    /// </summary>
    public class DateTimeToUtcOrLocalConverter : IValueConverter
    {
        /// <summary>
        /// Converts DateTime into converter.Kind DateTimeKind.
        /// </summary>
        /// <param name="value">DateTime value expected.</param>
        /// <param name="targetType">Irrelevant in this context, therefore ignored.</param>
        /// <param name="parameter">converter.Kind value may be overriden using parameter.</param>
        /// <param name="culture">Irrelevant in this context, therefore ignored.</param>
        /// <returns>Converted datetime.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null passes through unchanged.
            if (value == null) return null;

            // The parameter is parsed case-insensitively, so "utc" works, and numeric text such as
            // "1" is also accepted. A non-string or unrecognised parameter falls back to Kind.
            DateTimeKind kind = Enum.TryParse(parameter as string, true, out DateTimeKind rule) ? rule : Kind;

            // Non-DateTime values are tried through ToString and current-culture parsing. Text
            // that does not parse gives DateTime.MinValue, not null.
            if (value is DateTime || DateTime.TryParse(value.ToString(), out _))
            {
                // Parsed text usually has Kind Unspecified. ToLocalTime treats Unspecified as UTC
                // and ToUniversalTime treats it as local, so such input is always shifted.
                DateTime date = value is DateTime date1 ? date1 : DateTime.Parse(value.ToString());
                // Unspecified returns the date untouched, keeping its own Kind.
                return kind switch
                {
                    DateTimeKind.Local => date.ToLocalTime(),
                    DateTimeKind.Utc => date.ToUniversalTime(),
                    _ => date,
                };
            }
            return DateTime.MinValue;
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
            return null;
        }

        /// <summary>
        /// Kind to which Converter will convert from UTC or unknown kind.
        /// </summary>
        public DateTimeKind Kind { get; set; } = DateTimeKind.Local;
    }
}
