using Csla.Rules;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts RuleSeverity into Brush of indicated type (appropriate vibrant color for Colorless, white-like for Vibrant) to be used in XAML when data-binding.
    /// </summary>
    public class CslaRuleSeverityToAlertTitleBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts RuleSeverity into Brush (appropriate vibrant color for Colorless, white-like for Vibrant)  to be used in XAML when data-binding.
        /// </summary>
        /// <param name="value">Expecting RuleSeverity value.</param>
        /// <param name="targetType">Irrelevant in this context.</param>
        /// <param name="parameter">Expecting AlertColorType value, required to select the particular style. 
        /// Colorless means that the title gets appropriate vibrant color, and Vibrant means that the title is white-like.</param>
        /// <param name="culture">Irrelevant in this context. Use CultureInfo.CurrentUICulture as default, 
        /// or your xaml localization culture, if implemented already.</param>
        /// <returns>For valid value, returns requested brush. For unknown or unexpected color type, returns black-like brush.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value reaches the tip case under Colorless; another type throws
            // InvalidCastException.
            RuleSeverity? ruleSeverity = (RuleSeverity?)value;
            // The parameter must be the enum value; a string throws on this cast.
            AlertColorType? colorType = (AlertColorType?)parameter;

            // Colorless alerts take the vibrant severity colour for the title, the same brushes
            // the border converter returns.
            switch (colorType)
            {
                case AlertColorType.Colorless:
                    switch (ruleSeverity)
                    {
                        case RuleSeverity.Error:
                            return SelroLorAlertBrushes.ErrorVibrant;
                        case RuleSeverity.Warning:
                            return SelroLorAlertBrushes.WarningVibrant;
                        case RuleSeverity.Information:
                            return SelroLorAlertBrushes.InfoVibrant;
                        case RuleSeverity.Success:
                            return SelroLorAlertBrushes.SuccessVibrant;
                        default: // Tip
                            return SelroLorAlertBrushes.TipVibrant;
                    }
                // Vibrant alerts take a white-like title whatever the severity.
                case AlertColorType.Vibrant:
                    return SelroLorAlertBrushes.WhiteLike;
                // A missing parameter or any other value breaks out, so pastel alerts get the
                // black-like title rather than a severity colour.
                default: // colored as pastel
                    break;
            }

            return SelroLorAlertBrushes.BlackLike;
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
