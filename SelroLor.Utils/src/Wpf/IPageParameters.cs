/*
 * Exposes a read-only title that each page parameters object supplies for its page.
 */
namespace SelroLor.Utils.Wpf
{
    public interface IPageParameters
    {
        string PageTitle { get; }
    }
}
