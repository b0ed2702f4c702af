using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;

using Csla;

using GalaSoft.MvvmLight.CommandWpf;

using NLog;

using SelroLor.Wpf.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Stranka pre vyhladavanie medicinskych pouceni / vysetreni pacienta.
    /// </summary>
    public partial class ExamsSearchResultPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor, vytvori instanciu stranky.
        /// </summary>
        public ExamsSearchResultPage()
        {
            // The logger is created after the XAML is loaded, so handlers wired up in XAML can run
            // while Logger is still null; every use goes through ?. for that reason.
            InitializeComponent();

            // Vytvorit logger
            CreateLogger();
        }

        #endregion

        #region Udalosti

        /// <summary>
        /// Udalost vykonavajuca zatvorenie ktoregokolvek popupu na formulari.
        /// </summary>
        private void ClosePopup(object sender, ExecutedRoutedEventArgs e)
        {
            // Only a Popup sender is handled; any other sender lets the command keep routing.
            Popup popup = sender as Popup;

            if (popup != null)
            {
                // Udalost uz nezabublava do nadriadenych objektov
                e.Handled = true;

                // Animacie, ktore su zadefinovane v xaml vo zdrojoch
                Storyboard storyboard = Resources["HidePopup"] as Storyboard;

                if (storyboard != null)
                {
                    // The HidePopup storyboard in the page resources is shared by every popup, so
                    // its first child is retargeted to this popup by name before each run.
                    var clockChild = storyboard.Children[0] as BooleanAnimationUsingKeyFrames;

                    // Nastavit target popupu.
                    if (clockChild != null)
                        Storyboard.SetTargetName(clockChild, popup.Name);

                    // Begin runs only if the resource exists and is a Storyboard.
                    storyboard.Begin();
                }
            }
        }

        #endregion

        #region Privat events 

        /// <summary>
        /// Tlac vysetrenia.
        /// </summary>
        private void PrintDetailButton_Click(object sender, RoutedEventArgs e)
        {
            PrintDetail();
        }

        #endregion

        #region Privat members 

        /// <summary>
        /// Tlac lisitu vysetreni
        /// </summary>
        private void PrintDetail()
        {
            Logger?.Trace("PrintDetail BEGIN");

            // Tlac priamo html
            try
            {
                // Calls the browser's execScript so that window.print() runs inside the loaded
                // page and prints the HTML as rendered.
                this.WebBrowser.InvokeScript("execScript", new object[] { "window.print();", "JavaScript" });
            }
            catch (Exception ex)
            {
                // Printing failures are only logged, so the page stays usable when no document is
                // loaded or the script call fails.
                Logger?.Error(ex, "PrintDetail");
            }

            Logger?.Trace("PrintDetail END");
        }

        #endregion


        #region Logger

        /// <summary>
        /// Logger.
        /// </summary>
        private static Logger Logger { get; set; }

        /// <summary>
        /// Vytvorenie instancie loggera
        /// </summary>
        private void CreateLogger()
        {
            // If logger creation fails, Logger stays null and logging is skipped; the failure goes
            // only to the debug output.
            try
            {
                // https://github.com/NLog/NLog/wiki/Configuration-file#configure-nlog-targets-for-output
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine($"{nameof(ExamsSearchResultPage)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
            }
        }

        #endregion
    }
}
