/*
 * Adds a required-field error when the primary property's value is null; any non-null value
 * passes, including an empty string or a boxed default value.
 */
using System.Collections.Generic;
using Csla.Core;
using Csla.Rules;

namespace SelroLor.EHealth.Bl.Common.Rules
{
    public class RequiredObject : BusinessRule
    {
        public RequiredObject(IPropertyInfo primaryProperty) : base(primaryProperty)
        {
            this.InputProperties = new List<IPropertyInfo> { primaryProperty };
        }

        protected override void Execute(IRuleContext context)
        {
            if (context.InputPropertyValues[PrimaryProperty] == null)
            {
                context.AddErrorResult("Povinný údaj.");
            }
        }
    }
}
