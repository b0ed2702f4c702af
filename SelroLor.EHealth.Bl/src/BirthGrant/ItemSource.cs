/*
 * Marks where a BirthGrantEdit's data was loaded from; it is set when the object is filled.
 */
namespace SelroLor.EHealth.Bl.BirthGrant
{
    public enum ItemSource
    {
        New = 0,
        Database = 1,
        EHealth = 2,
    }
}
