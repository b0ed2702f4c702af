/*
 * Reports a required-field error for a null or empty string. Unless whitespace is allowed, it
 * reports a separate error for text that is only whitespace, so "  " fails by default but passes
 * with allowWhiteSpace true.
 */
using System.Collections.Generic;
using Csla.Core;
using Csla.Rules;

namespace SelroLor.EHealth.Bl.Common.Rules
{
    public class RequiredString : BusinessRule
    {
        private bool AllowWhiteSpace { get; set; }

        public RequiredString(IPropertyInfo primaryProperty, bool allowWhiteSpace = false) : base(primaryProperty)
        {
            this.InputProperties = new List<IPropertyInfo> { primaryProperty };

            AllowWhiteSpace = allowWhiteSpace;

            // Puts the flag into the rule URI, so two instances on one property with different
            // flags are kept as separate rules.
            RuleUri.AddQueryParameter("allowWhiteSpace", AllowWhiteSpace.ToString());
        }

        protected override void Execute(IRuleContext context)
        {
            string value = context.InputPropertyValues[PrimaryProperty]?.ToString();

            if (string.IsNullOrEmpty(value))
            {
                context.AddErrorResult("Povinný údaj.");
            }
            else if (string.IsNullOrWhiteSpace(value) && !AllowWhiteSpace)
            {
                context.AddErrorResult("Povinný údaj. Údaj nemôže obsahovať iba biele znaky.");
            }
        }
    }
}
