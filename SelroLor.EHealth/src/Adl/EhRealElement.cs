/*
 * Builds an ELEMENT carrying a REAL with the double value. The element is cached after the first
 * GetNode call.
 */
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhRealElement: EhElement<double?>
    {
        public EhRealElement(string name, string archetypeId, bool synthetized, double? value, bool isRequired = false)
            : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // Only null is missing, so 0.0, negative values and NaN pass through unchanged. A
            // missing value throws EHC-30105 when required and otherwise returns null so the
            // element can be omitted.
            if (!Value.HasValue)
            {
                if (IsRequired)
                {
                    var ex = EhErrorManager.GetErrorFromCode("EHC-30105", Name);
                    Logger?.Error(ex.Message);
                    throw new EhException(ex);
                }

                return null;
            }

            if (Element == null)
                Element = new ELEMENT
                {
                    name = new SIMPLE_TEXT {originalText = Name},
                    archetype_id = ArchetypeId,
                    synthesised = false,
                    value = new REAL {value = Value.Value}
                };

            return Element;
        }
    }
}
