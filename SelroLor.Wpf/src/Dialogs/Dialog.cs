/*
 * Opens modal dialogs driven by a view model and returns the view model's Result once the window
 * closes. Both methods share one lazily created NLog logger. They trace their start and end, log
 * their arguments at debug level, and log and then rethrow any failure. Show hosts the view model
 * in a DialogWindow of a given size. ShowDismissable hosts it in a DismissableWindow and passes on
 * alignment, margins and closing options.
 */
using System;
using System.Windows;
using NLog;
using System.Diagnostics;
using System.Windows.Interop;

namespace SelroLor.Wpf.Dialogs
{
    public static class Dialog
    {

        /// <summary>
        /// Null until CreateLogger succeeds. Every use goes through ?., so logging is skipped
        /// instead of failing when no logger exists.
        /// </summary>
        private static NLog.Logger Logger { get; set; }

        /// <summary>
        /// Called at the start of each public method and creates the logger only once. A failure is
        /// written to debug output and leaves Logger null, so a later call tries again.
        /// </summary>
        private static void CreateLogger()
        {
            try
            {
                if (Logger == null)
                {
                    Logger = LogManager.GetCurrentClassLogger();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Dialog.CreateLogger(): Chyba pri vytvarani loggera: " + ex.Message);
            }
        }

        public static object Show(IDialogViewModel viewModel, object parameter=null,
                                  Window owner=null, 
                                  double width=1024d, double height=768d)
        {
            CreateLogger();

            Logger?.Trace("Show BEGIN");
            // Logs only whether a parameter was given, not its value. The owner's Name shows as
            // empty when there is no owner.
            Logger?.Debug(string.Format("{0} parameter is provided={1}; {2}; {3}; {4}",
                                        nameof(Show), (parameter != null), owner?.Name,
                                        width, height));

            object result;
            try
            {
                // The dialog becomes the owner of the ViewModel
                // (therefore the ViewModel can access the dialog)
                var windowDialog = new DialogWindow(viewModel, parameter, owner,
                                                    width, height);
                // Blocks until the dialog closes, so Result is read only after the user has
                // finished with it.
                windowDialog.ShowDialog();
                result = viewModel.Result;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(Show) + "(Window)");
                // The bare throw keeps the original stack trace after the error has been logged.
                throw;
            }

            Logger?.Trace("Show END");
            
            return result;
        }

        /// <summary>
        /// Alignments default to null and margins to NaN here. All options are passed unchanged to
        /// DismissableWindow.
        /// </summary>
        public static object ShowDismissable(IDialogViewModel viewModel, 
                                             object parameter = null,
                                             Window owner = null,
                                             HorizontalAlignment? horizontalAlignment = null,
                                             VerticalAlignment? verticalAlignment = null,
                                             double marginLeft = double.NaN,
                                             double marginTop = double.NaN, 
                                             double marginRight = double.NaN,
                                             double marginBottom = double.NaN,
                                             bool shallCloseOnHide = false,
                                             bool isDismissable = true)
        {
            CreateLogger();

            Logger?.Trace("ShowDismissable BEGIN");
            Logger?.Debug(string.Format("{0} parameter is provided={1}; {2}; {3}; {4}; " +
                                        "{5}; {6}; {7}; {8}; {9}; {10}",
                                        nameof(ShowDismissable), (parameter != null),
                                        owner?.Name, horizontalAlignment,
                                        verticalAlignment, marginLeft, marginTop,
                                        marginRight, marginBottom, shallCloseOnHide,
                                        isDismissable));

            object result;
            // The view model must also implement IHasViewModelId. Otherwise the cast throws
            // InvalidCastException, which is logged and rethrown like any other failure.
            try
            {
                // The dialog becomes the owner of the ViewModel
                // (therefore the ViewModel can access the dialog)
                var windowDialog = new DismissableWindow((IHasViewModelId)viewModel,
                                                         parameter, owner,
                                                         horizontalAlignment,
                                                         verticalAlignment,
                                                         marginLeft, marginTop, 
                                                         marginRight, marginBottom, 
                                                         shallCloseOnHide, isDismissable);
                ((Window)windowDialog).ShowDialog();
                result = viewModel.Result;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(ShowDismissable) + "(Window)");
                throw;
            }

            Logger?.Trace("ShowDismissable END");
            
            return result;
        }
    }
}
