/*
 * Builds an ELEMENT whose value is an II instance identifier. The JruzEntity's Value goes into
 * extension and its Oid into root, so the pair identifies the entity within the scheme named by
 * that OID. The node is created on the first GetNode call and reused afterward.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhJruzEntityElement: EhElement<JruzEntity?>
    {
        public EhJruzEntityElement(string name, string archetypeId, bool synthetized, JruzEntity? value, bool isRequired = false)
            : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // A default JruzEntity counts as absent, just like null. A required element then logs
            // and throws EHC-30105, and an optional one returns null.
            if (!Value.HasValue || Value.Value == default(JruzEntity))
            {
                if (IsRequired)
                {
                    var ex = EhErrorManager.GetErrorFromCode("EHC-30105", Name);
                    Logger?.Error(ex.Message);
                    throw new EhException(ex);
                }

                return null;
            }

            // synthesised takes the constructor's Synthetized flag.
            if (Element == null)
                Element = new ELEMENT
                {
                    name = new SIMPLE_TEXT {originalText = Name},
                    archetype_id = ArchetypeId,
                    synthesised = Synthetized,
                    value = new II
                    {
                        extension = Value.Value.Value,
                        root = new OID
                        {
                            oid = Value.Value.Oid
                        }
                    }
                };
            return Element;
        }
    }
}
