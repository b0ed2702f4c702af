/*
 * Rewrites the primary string property in upper case using the current culture, so "ab c" becomes
 * "AB C"; null, empty and whitespace-only values are written back unchanged.
 */
using Csla.Core;
using CslaRules = Csla.Rules;

namespace SelroLor.EHealth.Bl.Common.Rules
{
    public class CapitalizedStringBusinessRule : CslaRules.BusinessRule
    {
        public CapitalizedStringBusinessRule(IPropertyInfo primaryProperty)
            : base(primaryProperty)
        {
        }

        protected override void Execute(CslaRules.IRuleContext context)
        {
            var originalValue = (string)ReadProperty(context.Target, PrimaryProperty);

            var outputValue = originalValue;

            var source = originalValue;

            if (!string.IsNullOrWhiteSpace(source))
            {
                outputValue = source.ToUpper();
            }

            // The out value is written even when nothing changed.
            context.AddOutValue(PrimaryProperty, outputValue);
        }
    }
}
