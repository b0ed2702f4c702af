/*
 * A thin front for a ToastCenterViewModel: the constructor sets up a logger and creates the view
 * model, and the show, hide and allow members pass their calls on to it. Each of them tolerates a
 * null Vm, because Vm has a public setter and may be replaced or cleared after construction.
 */
namespace SelroLor.Wpf
{
    using NLog;
    using SelroLor.Wpf.ActionPointStuff.Model.Toasts;
    using SelroLor.Wpf.ActionPointStuff.ViewModel;
    using System;
    using System.Diagnostics;

    public class ToastCenter
    {
        public ToastCenter()
        {
            CreateLogger();
            Vm = new ToastCenterViewModel();
        }

        /// <summary>
        /// With no view model the getter reports false and the setter drops the value, so toasts
        /// then read as not allowed.
        /// </summary>
        public bool IsWindowAllowed { get => Vm?.IsWindowAllowed ?? false; set { if (Vm is not null) { Vm.IsWindowAllowed = value; } } }

        public void HideToast(string tag, string group, string actionCenterId, string collectionId)
        {
            Vm?.HideToast(tag, group, actionCenterId, collectionId);
        }

        public void HideToasts(FastObservableCollection<ItemViewModel> toastsToRemove)
        {
            Vm?.HideToasts(toastsToRemove);
        }

        public void ShowToast(ToastNotificationBasic toast, ActionCenter actionCenter, string collectionId)
        {
            Vm?.ShowToast(toast, actionCenter, collectionId);
        }

        /// <summary>
        /// Enables showing toasts for this.
        /// </summary>
        public void StartShowingToasts()
        {
            // Starting and stopping only toggle IsWindowAllowed on the view model; with Vm null
            // they do nothing.
            IsWindowAllowed = true;
        }

        /// <summary>
        /// Disables showing toasts for this.
        /// </summary>
        public void StopShowingToasts()
        {
            IsWindowAllowed = false;
        }

        public ToastCenterViewModel Vm { get; set; }

        private NLog.Logger Logger { get; set; }

        private void CreateLogger()
        {
            try
            {
                // If this throws, Logger stays null and only a debug line is written.
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            { 
                Debug.WriteLine("ToastCenter.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
    }
}
