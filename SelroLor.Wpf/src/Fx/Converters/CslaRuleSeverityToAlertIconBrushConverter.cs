using Csla.Rules;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts RuleSeverity into Brush of indicated type (Dark for Colorless, White for Vibrant) to be used in XAML when data-binding.
    /// </summary>
    public class CslaRuleSeverityToAlertIconBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts RuleSeverity into Brush (Dark for Colorless, White for Vibrant) to be used in XAML when data-binding.
        /// </summary>
        /// <param name="value">Expecting RuleSeverity value.</param>
        /// <param name="targetType">Irrelevant in this context.</param>
        /// <param name="parameter">Expecting AlertColorType value, to request the particular color to be converted to.</param>
        /// <param name="culture">Irrelevant in this context. Use CultureInfo.CurrentUICulture as default, 
        /// or your xaml localization culture, if implemented already.</param>
        /// <returns>For valid value, returns requested brush. For unknown or unexpected severity, returns dark tip brush.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value falls to the dark tip brush; another type, such as a string, throws
            // InvalidCastException.
            RuleSeverity? ruleSeverity = (RuleSeverity?)value;
            // The parameter must be the enum value, not its name as a string.
            AlertColorType? colorType = (AlertColorType?)parameter;

            // Only Vibrant gets the white-like icon, for any severity. Colorless, pastel and a
            // missing parameter all continue to the dark severity brushes.
            if (colorType != null && colorType == AlertColorType.Vibrant)
                return SelroLorAlertBrushes.WhiteLike;

            switch (ruleSeverity)
            {
                case RuleSeverity.Error:
                    return SelroLorAlertBrushes.ErrorDark;
                case RuleSeverity.Warning:
                    return SelroLorAlertBrushes.WarningDark;
                case RuleSeverity.Information:
                    return SelroLorAlertBrushes.InfoDark;
                case RuleSeverity.Success:
                    return SelroLorAlertBrushes.SuccessDark;
                // Null and unlisted severities get the dark tip brush.
                default: //Tip
                    return SelroLorAlertBrushes.TipDark;
            }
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
