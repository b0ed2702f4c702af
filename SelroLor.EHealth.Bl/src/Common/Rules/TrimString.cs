/*
 * Trims leading and trailing whitespace from the primary property's text and writes it back, so "
 * ab " becomes "ab"; null and empty values get no out value and stay as they are.
 */
using System.Collections.Generic;
using Csla.Core;
using Csla.Rules;

namespace SelroLor.EHealth.Bl.Common.Rules
{
    public class TrimString : BusinessRule
    {
        public TrimString(IPropertyInfo primaryProperty) : base(primaryProperty)
        {
            this.InputProperties = new List<IPropertyInfo> { primaryProperty };
        }

        protected override void Execute(IRuleContext context)
        {
            var value = (context.InputPropertyValues[PrimaryProperty])?.ToString();

            if (!string.IsNullOrEmpty(value))
            {
                context.AddOutValue(value.Trim());
            }
        }
    }

}
