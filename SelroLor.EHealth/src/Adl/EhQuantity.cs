/*
 * Base for builders that produce a QUANTITY node from a typed value, with a Quantity field for the
 * built node.
 */
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    public abstract class EhQuantity<T>: EhNode<QUANTITY>
    {
        protected T Value;
        protected QUANTITY Quantity;

        protected EhQuantity(string name,string archetypeId, bool synthetized,T value, bool isRequired)
            :base(name,archetypeId, synthetized, isRequired)
        {
            Value = value;
        }
    }
}
