/*
 * Converts list items between a master list and a target list, both ways.
 */
namespace SelroLor.Wpf.Fx.Behaviors
{
    public interface IListItemConverter
    {
        object Convert(object masterListItem);
        object ConvertBack(object targetListItem);
    }
}
