/*
 * Progress state for busy indicators: range, current value, message and an indeterminate flag.
 */
namespace SelroLor.Wpf.ViewModels
{
	public interface IHasProgress
	{
		bool IsBusy { get; set; }

		bool IsIndeterminate { get; set; }

		double MaxValue { get; set; }

		string Message { get; set; }

		double MinValue { get; set; }

		double Value { get; set; }
	}
}
