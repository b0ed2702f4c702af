/*
 * Builds an ELEMENT carrying an INT whose value is the integer written as a string. The element is
 * cached in Element after the first call.
 */
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhIntegerElement: EhElement<int?>
    {
        public EhIntegerElement(string name, string archetypeId, bool synthetized, int? value, bool isRequired = false)
            : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // Only null counts as missing. Zero is a real value, so 0 is emitted as "0". A missing
            // required value logs and throws EHC-30105, and an optional one returns null.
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

            // Once built, the cached element is returned as is on every later call.
            if (Element == null)
                Element = new ELEMENT
                {
                    name = new SIMPLE_TEXT {originalText = Name},
                    archetype_id = ArchetypeId,
                    synthesised = false,
                    value = new INT {value = Value.Value.ToString()}
                };

            return Element;
        }
    }
}
