/*
 * Builds an ELEMENT whose value is a SIMPLE_TEXT holding the given string. It follows the same
 * build-once-and-cache pattern as the other element types.
 */
using System;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhSimpleTextElement: EhElement<string>
    {
        public EhSimpleTextElement(string name, string archetypeId, bool synthetized, string value, bool isRequired = false)
            : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // Null, empty and whitespace-only strings all count as missing. For example, "  " is
            // dropped, or raises EHC-30105 if required. Non-blank text is stored without trimming.
            if (String.IsNullOrWhiteSpace(Value))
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
                    value = new SIMPLE_TEXT{originalText = Value}
                };

            return Element;
        }
    }
}
