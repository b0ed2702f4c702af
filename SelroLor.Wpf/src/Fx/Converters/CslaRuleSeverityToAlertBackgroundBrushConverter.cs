using Csla.Rules;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts RuleSeverity into Brush of indicated type (Colorless or Vibrant) to be used in XAML when data-binding.
    /// </summary>
    public class CslaRuleSeverityToAlertBackgroundBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts RuleSeverity into Brush of indicated type (Colorless or Vibrant) to be used in XAML when data-binding.
        /// </summary>
        /// <param name="value">Expecting RuleSeverity value.</param>
        /// <param name="targetType">Irrelevant in this context.</param>
        /// <param name="parameter">Expecting AlertColorType value, to request the particular color to be converted to.</param>
        /// <param name="culture">Irrelevant in this context. Use CultureInfo.CurrentUICulture as default, 
        /// or your xaml localization culture, if implemented already.</param>
        /// <returns>For valid value, returns requested brush. For unknown or unexpected severity, returns tip brush.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing to a nullable lets a null value through as null, which ends in the tip
            // brush; a boxed value of another type, such as a string, throws InvalidCastException.
            RuleSeverity? ruleSeverity = (RuleSeverity?)value;
            // The parameter must be the AlertColorType value itself, for example through x:Static;
            // a plain string ConverterParameter throws on this cast.
            AlertColorType? colorType = (AlertColorType?)parameter;

            // Colorless ignores severity entirely and always gives the white-like brush.
            switch (colorType)
            {
                case AlertColorType.Colorless:
                    return SelroLorAlertBrushes.WhiteLike;
                case AlertColorType.Vibrant:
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
                        // Null and any severity not listed above fall here.
                        default: // Tip
                            return SelroLorAlertBrushes.TipVibrant;
                    }
                // A missing parameter, or any value other than Colorless and Vibrant, selects the
                // pastel set.
                default: // colored as pastel
                    switch (ruleSeverity)
                    {
                        case RuleSeverity.Error:
                            return SelroLorAlertBrushes.ErrorPastel;
                        case RuleSeverity.Warning:
                            return SelroLorAlertBrushes.WarningPastel;
                        case RuleSeverity.Information:
                            return SelroLorAlertBrushes.InfoPastel;
                        case RuleSeverity.Success:
                            return SelroLorAlertBrushes.SuccessPastel;
                        default: //Tip
                            return SelroLorAlertBrushes.TipPastel;
                    }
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
            // Bindings using this converter must stay one-way, because a value written back from
            // the target reaches this throw.
            throw new NotImplementedException();
        }
    }
}
