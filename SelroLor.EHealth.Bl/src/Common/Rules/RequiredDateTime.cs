/*
 * Adds a required-field error when the primary property's value is null or its text form is empty.
 */
using System.Collections.Generic;
using Csla.Core;
using Csla.Rules;

namespace SelroLor.EHealth.Bl.Common.Rules
{
    public class RequiredDateTime : BusinessRule
    {
        public RequiredDateTime(IPropertyInfo primaryProperty) : base(primaryProperty)
        {
            this.InputProperties = new List<IPropertyInfo> { primaryProperty };
        }

        protected override void Execute(IRuleContext context)
        {
            // Any non-null DateTime has non-empty text, so in practice only null fails;
            // DateTime.MinValue, for example, passes.
            var value = context.InputPropertyValues[PrimaryProperty]?.ToString();

            if (string.IsNullOrEmpty(value))
            {
                context.AddErrorResult("Povinný údaj.");
            }
        }
    }
}
