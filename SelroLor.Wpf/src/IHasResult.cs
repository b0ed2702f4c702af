/*
 * Exposes a settable untyped result plus an async way to obtain it.
 */
using System.Threading.Tasks;

namespace SelroLor.Wpf
{
	public interface IHasResult
	{
		object Result { get; set; }

		Task<object> GetResultAsync();
	}
}
