using Csla.Rules;
using FluentIcons.Common;
using System;
using System.Globalization;
using System.Windows.Data;

namespace SelroLor.Wpf.Fx.Converters
{
    /// <summary>
    /// Converts RuleSeverity value to a FluentIcons Symbol char value.
    /// </summary>
    public class CslaRuleSeverityToFluentFontIconConverter : IValueConverter
    {
        /// <summary>
        /// Converts RuleSeverity value to a FluentIcons Symbol char value.
        /// </summary>
        /// <param name="value">RuleSeverity value expected.</param>
        /// <param name="targetType">Irrelevant in this context.</param>
        /// <param name="parameter">Irrelevant in this context.</param>
        /// <param name="culture">Irrelevant in this context.</param>
        /// <returns>FluentIcons Symbol char value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null passes through the switch to the null result.
            RuleSeverity? ruleSeverity = (RuleSeverity?)value;

            // This returns a boxed Symbol enum value, not a character, so the target property must
            // accept Symbol.
            switch (ruleSeverity)
            {
                case RuleSeverity.Error:
                    return Symbol.ErrorBadge;
                case RuleSeverity.Warning:
                    return Symbol.ShieldAlert;
                case RuleSeverity.Information:
                    return Symbol.Info;
                case RuleSeverity.Success:
                    return Symbol.CheckmarkCircle;
                // Null and unlisted severities give null, so the bound icon property receives no
                // symbol.
                default: return null;
            };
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
