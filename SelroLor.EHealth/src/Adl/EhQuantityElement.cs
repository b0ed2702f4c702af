/*
 * Builds an ELEMENT holding a PQ physical quantity from a Mnozstvo. Its Hodnota becomes the
 * numeric value, and its Jednotka supplies the unit as a CS code with a coding scheme OID and
 * version text. The element is built once and then returned from the Element cache.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhQuantityElement: EhElement<Mnozstvo>
    {
        public EhQuantityElement(string name, string archetypeId, bool synthetized, Mnozstvo value, bool isRequired = false)
            : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // Mnozstvo is checked against a null reference only; unlike the nullable-struct
            // elements, there is no default-value check. A missing required value raises
            // EHC-30105.
            if (Value == null)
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
                    value = new PQ
                    {
                        value = Value.Hodnota,
                        units = new CS
                        {
                            codeValue = Value.Jednotka.Value,
                            codingScheme = new OID
                            {
                                oid = Value.Jednotka.Oid
                            },
                            codingSchemeVersion = Value.Jednotka.Version.ToString()
                        }
                    }
                };

            return Element;
        }
    }
}
