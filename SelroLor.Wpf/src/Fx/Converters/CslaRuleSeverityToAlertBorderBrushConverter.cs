using Csla.Rules;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts RuleSeverity into Brush to be used as border of alert element or control.
    /// </summary>
    public class CslaRuleSeverityToAlertBorderBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts RuleSeverity into Brush, to be used as border in Alert-oriented controls.
        /// Always returns vibrant brushes.
        /// </summary>
        /// <param name="value">Expecting RuleSeverity value.</param>
        /// <param name="targetType">Irrelevant in this context.</param>
        /// <param name="parameter">Irrelevant in this context.</param>
        /// <param name="culture">Irrelevant in this context. Use CultureInfo.CurrentUICulture as default, 
        /// or your xaml localization culture, if implemented already.</param>
        /// <returns>For valid value, returns requested brush. For unknown or unexpected value, vibrant tip brush.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is never read, so the border is always from the vibrant set whatever
            // AlertColorType the background uses. A null value gives the tip brush, and a value of
            // another type throws on the cast.
            RuleSeverity? ruleSeverity = (RuleSeverity?)value;
            Brush brush;
            switch (ruleSeverity)
            {
                case RuleSeverity.Error:
                    brush = SelroLorAlertBrushes.ErrorVibrant;
                    break;
                case RuleSeverity.Warning:
                    brush = SelroLorAlertBrushes.WarningVibrant;
                    break;
                case RuleSeverity.Information:
                    brush = SelroLorAlertBrushes.InfoVibrant;
                    break;
                case RuleSeverity.Success:
                    brush = SelroLorAlertBrushes.SuccessVibrant;
                    break;
                // Null and unlisted severities get vibrant tip, the same fallback as the
                // background and title converters, so the border matches them.
                default: //Tip
                    brush = SelroLorAlertBrushes.TipVibrant;
                    break;
            }
            return brush;
        }

        /// <summary>
        /// Converts Brush, into RuleSeverity value... but that is not possible.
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
