/*
 * Builds an ELEMENT whose value is a CV code taken from a JruzCodingSchemeEntry. The entry's Value
 * becomes the code value, alongside its display name, its version as text and its OID as the
 * coding scheme. The element is built once and then reused from Element.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhJruzCodingSchemeEntryElement: EhElement<JruzCodingSchemeEntry?>
    {
        public EhJruzCodingSchemeEntryElement(string name, string archetypeId, bool synthetized, JruzCodingSchemeEntry? value, bool isRequired = false)
            : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // An entry equal to default(JruzCodingSchemeEntry) is treated like null. Required
            // elements then log and throw EHC-30105, and optional ones return null.
            if (!Value.HasValue || Value.Value == default(JruzCodingSchemeEntry))
            {
                if (IsRequired)
                {
                    var ex = EhErrorManager.GetErrorFromCode("EHC-30105", Name);
                    Logger?.Error(ex.Message);
                    throw new EhException(ex);
                }

                return null;
            }

            // synthesised carries the Synthetized flag passed to the constructor.
            if (Element == null)
                Element = new ELEMENT
                {
                    name = new SIMPLE_TEXT {originalText = Name},
                    archetype_id = ArchetypeId,
                    synthesised = Synthetized,
                    value = new CV
                    {
                        codeValue = Value.Value.Value,
                        displayName = Value.Value.DisplayName,
                        codingSchemeVersion = Value.Value.Version.ToString(),
                        codingScheme = new OID
                        {
                            oid = Value.Value.Oid
                        }
                    }
                };

            return Element;
        }
    }
}
