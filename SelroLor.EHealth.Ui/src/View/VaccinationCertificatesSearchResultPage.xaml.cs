/*
 * Result page whose code-behind hides popups through a command handler that runs the page's
 * HidePopup storyboard, and handles a print button by running PrintDetail between trace log
 * entries. An NLog logger is created in the constructor and kept in a static property, so all
 * instances share the most recently created one. If creation fails, the failure goes to the debug
 * output and Logger keeps its previous value; the null-conditional calls skip logging while it is
 * null.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Wpf.Controls;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Media;
using System.Windows.Input;
using System.Windows.Media.Animation;
using NLog;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for VaccinationCertificatesSearchResultPage.xaml
    /// </summary>
    public partial class VaccinationCertificatesSearchResultPage : Page
    {
        public VaccinationCertificatesSearchResultPage()
        {
            InitializeComponent();
            CreateLogger();
        }


        #region Popup

        /// <summary>
        /// Acts only when the sender is a Popup, and then marks the command handled so it does not
        /// route any further.
        /// </summary>
        private void ClosePopup(object sender, ExecutedRoutedEventArgs e)
        {
            Popup popup = sender as Popup;

            if (popup != null)
            {
                e.Handled = true;

                Storyboard storyboard = Resources["HidePopup"] as Storyboard;
                if (storyboard != null)
                {
                    // Retargets the storyboard's first child at the popup's name, so one shared
                    // storyboard hides whichever popup raised the command; if that child is
                    // another type, the storyboard runs with its existing target.
                    BooleanAnimationUsingKeyFrames boolAnimation = storyboard.Children[0] as BooleanAnimationUsingKeyFrames;
                    if (boolAnimation != null)
                    {
                        Storyboard.SetTargetName(boolAnimation, popup.Name);
                    }

                    storyboard.Begin();
                }
            }
        }
        #endregion Popup

        private void PrintDetailButton_Click(object sender, RoutedEventArgs e)
        {
            // Event Handler wraper
            PrintDetail();
        }

        private void PrintDetail()
        {
            Logger?.Trace("PrintDetail BEGIN");

            try
            {
            }

            catch (Exception ex)
            {
                Logger?.Error(ex, "PrintDetail");
            }
            Logger?.Trace("PrintDetail END");
        }
        #region nlog

        private static NLog.Logger Logger { get; set; }
        private void CreateLogger()
        {
            try
            {
                // GetCurrentClassLogger names the logger after the declaring class.
                Logger = NLog.LogManager.GetCurrentClassLogger();
            }

            catch (Exception)
            {
                Debug.WriteLine("ExamsSearchResultPage.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }

        #endregion nlog end
    }

}
