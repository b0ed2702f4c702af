/*
 * Builds an ELEMENT whose value is an II identifier from a JruzExtId. Its Value becomes the
 * extension and its Oid the root OID. GetNode creates the element once and returns the cached
 * instance on later calls.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhJruzExtIdElement: EhElement<JruzExtId?>
    {
        public EhJruzExtIdElement(string name, string archetypeId, bool synthetized, JruzExtId? value, bool isRequired = false)
            : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // A default JruzExtId counts as absent, just like null. A required element then logs
            // and throws EHC-30105, and an optional one returns null.
            if (!Value.HasValue || Value.Value == default(JruzExtId))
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
