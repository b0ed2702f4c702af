/*
 * The four actions HtmlValidator can take for a listed tag.
 */
namespace SelroLor.Utils.Html
{
	public enum HtmlValidationOptions
	{
		RemoveAll,
		KeepContent,
		Replace,
		Custom
	}
}
