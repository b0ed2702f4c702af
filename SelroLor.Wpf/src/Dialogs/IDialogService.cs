/*
 * Contract for the UI's dialogs. It covers message boxes for errors, information, questions and
 * warnings, plus a custom message dialog and modal and dismissable view-model dialogs. It also
 * covers input and option prompts and a save-as prompt. Several members return object, so callers
 * cast the result themselves. ActiveWindowHandle exposes a native window handle, and SetOwner
 * takes a WPF Window.
 */
using System;
using System.Windows;

namespace SelroLor.Wpf.Dialogs
{
	public interface IDialogService
	{
		IntPtr ActiveWindowHandle { get; }


		void SetOwner(Window window);

		object ShowCustomMessageDialog(string message, string header = null, string buttonsDefinition = "1;OK;default;cancel", MessageBoxImage image = MessageBoxImage.None, int defaultIndex = 0, string caption = null, bool isVisibleNoMoreBox = false);

		object ShowDialog(IDialogViewModel dialogViewModel, object parameter = null, double width = 1024, double height = 768);

		/// <summary>
		/// All four margins default to double.NaN rather than zero, and both alignments default to
		/// centered.
		/// </summary>
		object ShowDismissable(IDialogViewModel viewModel, object parameter = null, HorizontalAlignment? horizontalAlignment = HorizontalAlignment.Center, VerticalAlignment? verticalAlignment = VerticalAlignment.Center, double marginLeft = double.NaN, double marginTop = double.NaN, double marginRight = double.NaN, double marginBottom = double.NaN, bool shallCloseOnHide = true, bool isDismissable = true);

		MessageBoxResult ShowError(string message, string title);

		void ShowInformation(string message, string title);

		object ShowInput(string definition, string description, string caption = null);

		object ShowOptions(string definition, string description = "", string caption = "", int defaultIndex = 0);

		MessageBoxResult ShowQuestion(string message, string title, MessageBoxButton buttons = MessageBoxButton.OKCancel, MessageBoxResult defaultResult = MessageBoxResult.OK);

		string ShowSaveAs(string fileName, string defaultExtension, string initialDirectory, string filters = "Všetky súbory (*.*) | *.*", bool shallAddExtension = true, bool shallCheckPathExists = true, bool shallPromptToOverwrite = true, string title = null, bool shallValidateNames = true);

		/// <summary>
		/// Warnings differ from questions only in their defaults: Yes/No buttons with No as the
		/// default result, against OK/Cancel with OK.
		/// </summary>
		MessageBoxResult ShowWarning(string message, string title, MessageBoxButton buttons = MessageBoxButton.YesNo, MessageBoxResult defaultResult = MessageBoxResult.No);
	}
}
