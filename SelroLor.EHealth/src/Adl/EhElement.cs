/*
 * Base for ELEMENT builders that hold one typed value. Subclasses turn Value into an ELEMENT in
 * GetNode and cache it in Element.
 */
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public abstract class EhElement<T>: EhNode<ELEMENT>
    {
        protected T Value;
        protected ELEMENT Element;
        
        protected EhElement(string name, string archetypeId, bool synthetized, T value, bool isRequired)
            :base(name,archetypeId, synthetized, isRequired)
        {
            Value = value;
        }
    }
}
