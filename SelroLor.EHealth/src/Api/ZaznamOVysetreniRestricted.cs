/*
 * Adds no members, so it only gives the base record a distinct type.
 */
namespace SelroLor.EHealth.Api
{
    public class ZaznamOVysetreniRestricted : ZaznamOVysetreniBase
    {
    }
}
