/*
 * Shows view-model-driven dialogs whose owner is known only by its native window handle, for
 * callers that have no WPF owner Window. Each public method lazily creates the logger, builds a
 * DialogWindow or DismissableWindow and blocks on ShowDialog. It then reads the result from the
 * view model cast to IHasResult. Exceptions are logged and rethrown unchanged. If logger creation
 * fails, Logger stays null and the null-conditional calls skip logging.
 */
using System;
using System.Windows;
using NLog;
using SelroLor.Wpf.Dialogs;

namespace SelroLor.Wpf.Ax.Dialogs
{
    public static class Dialog
    {
        /// <summary>
        /// Created lazily by CreateLogger and shared by both show methods; it is null until the
        /// first successful creation.
        /// </summary>
        private static Logger Logger { get; set; }

        public static object Show(IDialogViewModel viewModel, object parameter, int ownerHwnd = 0, double width = 1024, double height = 768)
        {
            CreateLogger();
            Logger?.Trace("Show BEGIN");
            Logger?.Debug($"{nameof(Show)} parameter is provided={parameter != null}; {ownerHwnd}; {width}; {height}");
            object result;
            try
            {
                Window window = new DialogWindow(viewModel, parameter, ownerHwnd, width, height);
                window.ShowDialog();
                // The result is read only after the modal window closes. The view model must
                // implement IHasResult, or this cast throws and the exception is logged and
                // rethrown.
                result = ((IHasResult)viewModel).Result;
            }
            catch (Exception exception)
            {
                Logger?.Error(exception, nameof(Show) + "(ownerHwnd)");
                throw;
            }

            Logger?.Trace("Show END");
            return result;
        }

        public static object ShowDismissable(IDialogViewModel viewModel, object parameter = null, int ownerHwnd = 0, HorizontalAlignment? horizontalAlignment = null, VerticalAlignment? verticalAlignment = null, double marginLeft = double.NaN, double marginTop = double.NaN, double marginRight = double.NaN, double marginBottom = double.NaN, bool shallCloseOnHide = false, bool isDismissable = true)
        {
            CreateLogger();
            Logger?.Trace("ShowDismissable BEGIN");
            Logger?.Debug($"{nameof(ShowDismissable)} parameter is provided={parameter != null}; {ownerHwnd}; {horizontalAlignment}; {verticalAlignment}; {marginLeft}; {marginTop}; {marginRight}; {marginBottom}; {shallCloseOnHide}; {isDismissable}");
            object result;
            try
            {
                // The view model must also implement IHasViewModelId; otherwise this cast throws
                // before any window is created.
                Window window = new DismissableWindow((IHasViewModelId)viewModel, parameter, ownerHwnd, horizontalAlignment, verticalAlignment, marginLeft, marginTop, marginRight, marginBottom, shallCloseOnHide, isDismissable);
                window.ShowDialog();
                result = ((IHasResult)viewModel).Result;
            }
            catch (Exception exception)
            {
                Logger?.Error(exception, nameof(ShowDismissable) + "(ownerHwnd)");
                throw;
            }

            Logger?.Trace("ShowDismissable END");
            return result;
        }

        /// <summary>
        /// Logger creation failures are swallowed and written to debug output, so a dialog is still
        /// shown without logging. Because Logger stays null, the next call tries again.
        /// </summary>
        private static void CreateLogger()
        {
            try
            {
                if (Logger == null)
                    Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine("Dialog.CreateLogger(): Chyba pri vytvarani loggera: " + exception.Message);
            }
        }
    }
}
