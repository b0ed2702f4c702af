/*
 * Builds an ELEMENT carrying a TS whose time is the DateTime in round-trip text form. The element
 * is cached in Element after the first build.
 */
using System;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhTimeStampElement: EhElement<DateTime?>
    {
        public EhTimeStampElement(string name, string archetypeId, bool synthetized, DateTime? value, bool isRequired = false)
            : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // Null or default(DateTime) means missing. That leads to EHC-30105 for a required
            // element, or to null otherwise.
            if (Value == null || Value == default(DateTime))
            {
                if (IsRequired)
                {
                    var ex = EhErrorManager.GetErrorFromCode("EHC-30105", Name);
                    Logger?.Error(ex.Message);
                    throw new EhException(ex);
                }

                return null;
            }
            
            // The "O" format writes yyyy-MM-ddTHH:mm:ss.fffffff. It appends Z for UTC values, an
            // offset for local ones and nothing when the kind is unspecified.
            if (Element == null)
                Element = new ELEMENT
                {
                    name = new SIMPLE_TEXT {originalText = Name},
                    archetype_id = ArchetypeId,
                    synthesised = false,
                    value = new TS {time = Value.Value.ToString("O")}
                };

            return Element;
        }
    }
}
