/*
 * Capitalizes only the first character of the primary string property and leaves the rest as it
 * is, so "jAN" becomes "JAN".
 */
using Csla.Core;
using Csla.Rules;

namespace SelroLor.EHealth.Bl.Common.Rules
{
    public class PascalCasedStringBusinessRule : BusinessRule
    {
        public PascalCasedStringBusinessRule(IPropertyInfo primaryProperty)
            : base(primaryProperty)
        {
        }

        protected override void Execute(IRuleContext context)
        {
            var originalValue = (string)ReadProperty(context.Target, PrimaryProperty);

            var outputValue = originalValue;

            var source = originalValue;

            if (!string.IsNullOrWhiteSpace(source))
            {
                // Whitespace-only values are skipped above, and a leading space stays as it is, so
                // " x" is written back unchanged.
                outputValue = char.ToUpper(source[0]) + source.Substring(1);
            }

            context.AddOutValue(PrimaryProperty, outputValue);
        }
    }
}
