/*
 * Wraps an optional boolean as an EHR extract element node. GetNode turns a set value into an
 * ELEMENT carrying a BL value, and an unset value into either null or, when the element is
 * required, a logged error and an exception.
 */
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    /// <summary>
    /// Prvok s logickou hodnotou.
    /// </summary>
    public class EhBooleanElement : EhElement<bool?>
    {
        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="archetypeId"></param>
        /// <param name="synthetized"></param>
        /// <param name="value"></param>
        /// <param name="isRequired"></param>
        public EhBooleanElement(string name, string archetypeId, bool synthetized, bool? value, bool isRequired = false) : base(name, archetypeId, synthetized, value, isRequired)
        {
        }

        /// <summary>
        /// Vygeneruje XSD uzol.
        /// </summary>
        /// <returns></returns>
        public override ELEMENT GetNode()
        {
            if (!Value.HasValue)
            {
                if(IsRequired)
                {
                    var err = EhErrorManager.GetErrorFromCode("EHC-30105", this.Name);
                    Logger?.Error(err.Message);
                    throw new EhException(err, false);
                }
                // An unset, optional value yields no node, so the element is left out of the
                // extract.
                return null;
            }

            // The first call builds the node and stores it in Element; later calls return that
            // stored node without rebuilding it.
            return Element ?? (Element = new ELEMENT() { name = new SIMPLE_TEXT() { originalText = Name }, archetype_id = ArchetypeId, synthesised = false, value = new BL() { value = Value.Value } });
        }
    }
}
