using Csla.Rules;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts RuleSeverity value to a brush usable in software appearance.
    /// </summary>
    public class CslaRuleSeverityToBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts RuleSeverity value to a brush usable in software appearance.
        /// </summary>
        /// <param name="value">RuleSeverity value expected.</param>
        /// <param name="targetType">Irrelevant in this context.</param>
        /// <param name="parameter">MessageTypeTarget value requesting the target to be painted.</param>
        /// <param name="culture">Irrelevant in this context.</param>
        /// <returns>Brush for selected message type.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is a non-nullable unboxing, so a null value throws NullReferenceException.
            RuleSeverity variant = (RuleSeverity)value;
            // The parameter is required and must be the enum value: a missing parameter throws
            // NullReferenceException, and a string throws InvalidCastException.
            MessageTypeTarget target = (MessageTypeTarget)parameter;
            // Every target except Foreground gets white, whatever the severity.
            if (target == MessageTypeTarget.Foreground)
            {
                // Error takes the foreground red, not the tomato background brush. Severities not
                // listed, such as the default value, give black.
                Brush result = variant switch
                {
                    RuleSeverity.Error => SelroLorMessageBrushes.ErrorBrushTargetForegroundDefault,
                    RuleSeverity.Information => SelroLorMessageBrushes.InfoBrushDefault,
                    RuleSeverity.Warning => SelroLorMessageBrushes.WarningBrushDefault,
                    RuleSeverity.Success => SelroLorMessageBrushes.SuccessBrushDefault,
                    _ => System.Windows.Media.Brushes.Black,
                };
                return result;
            }
            return System.Windows.Media.Brushes.White;
        }

        /// <summary>
        /// Method is not supported and will throw NotImplementedException.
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
