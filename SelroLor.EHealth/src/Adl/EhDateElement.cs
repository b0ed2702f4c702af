/*
 * Wraps an optional date as an EHR extract ELEMENT with a DATE value. GetNode builds the element
 * on its first call and keeps it in Element for later calls. When the value is missing, GetNode
 * returns null so the caller can leave the element out. If the element is required, the missing
 * value is logged and thrown as error EHC-30105 with the element name.
 */
using System;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public class EhDateElement: EhElement<DateTime?>
    {
        public EhDateElement(string name, string archetypeId, bool synthetized,DateTime? value, bool isRequired = false)
            : base(name,archetypeId,synthetized,value,isRequired)
        {
        }

        public override ELEMENT GetNode()
        {
            // default(DateTime), which is midnight of year 1, counts as missing too, so an unset
            // DateTime passed in is treated like null.
            if (!Value.HasValue || Value.Value == default(DateTime))
            {
                if (IsRequired)
                {
                    var ex = EhErrorManager.GetErrorFromCode("EHC-30105",Name);
                    Logger?.Error(ex.Message);
                    throw new EhException(ex);
                }

                return null;
            }
            
            if (Element == null)
            {
                Element = new ELEMENT
                {
                    name = new SIMPLE_TEXT {originalText = Name},
                    archetype_id = ArchetypeId,
                    synthesised = false,
                    value = new DATE{date = Value.Value}
                };
            }
            return Element;
        }
    }
}
