/*
 * Sort orders for enum items: custom, value, display value or text.
 */
using SelroLor.Wpf.Fx.Converters;

namespace SelroLor.Wpf.Fx.Enums
{
	public enum EnumItemsOrder
	{
		Custom,

		Value,

		DisplayValue,

		Text
	}
}
