using System;
using System.Runtime.InteropServices;

// have to declare this if using interfaces
using SelroLor.Wpf;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.Wpf.ActionPointStuff.View;
using SelroLor.Wpf.ActionPointStuff.Model.Toasts;

namespace SelroLor.Wpf.Ax
{
    /// <summary>
    /// The ActiveX wrapper specific to
    /// <see cref="SelroLor.Wpf.ActionCenter" />.
    /// </summary>
    [ComVisible (true)]
    [ClassInterface (ClassInterfaceType.None)]
    [ComSourceInterfaces (typeof (IAxActionCenterEvents))]
    [ProgId ("SpWpfAxActionCenter")]
    [Guid ("D16F801E-11A5-40A2-8E4D-D85C291AF173")]
    public class ActionCenter : SelroLor.Wpf.ActionCenter, IAxActionCenter
    {
        #region Initializers
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionCenter"/> class.
        /// </summary>
        protected ActionCenter () : base () { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionCenter"/> class.
        /// </summary>
        /// <param name="id">The aActionPoint identifier.</param>
        public ActionCenter (string id) : base (id) { }
        #endregion


        /// <summary>
        /// Shows the notification to the user.
        /// </summary>
        /// <param name="launch">The argument string which will be used to determine the received event.</param>
        /// <param name="title">The toast title (first text line).</param>
        /// <param name="description">The toast description (second text line).</param>
        /// <param name="tag">An opaque tag which can be used to identify the toast. This is separate from the title and actions.</param>
        /// <param name="group">An opaque string which groups one or more toast messages together. Generally, we recommend grouping toasts by the type of content; for example, news article notifications may all have a group of "news", while email toast notifications might have a group of "social".</param>
        /// <param name="expirationTime">The time when the toast expires. It will be removed from action center.</param>
        /// <param name="displayTime">The time when the toast should first be shown.</param>
        /// <param name="attribution">When a Microsoft account toast credential is used, the email associated with the toast should be used.</param>
        /// <param name="collectionId">The identifier of the Toast-Collection to which this notification belongs. This information is used for retrieving the toast history of the Toast-Collection. If null or empty a new Toast-Collection will then be created.</param>
        /// <param name="suppressPopup">If true, the notification will be suppressed as pop-up.</param>
        /// <param name="priority">The priority of the toast notification.</param>
        /// <seealso cref="SelroLor.Wpf.ActionPointStuff.Model.Toasts.ToastNotificationBasic.Group">Info on Toast.Group</seealso>
        /// <seealso cref="ActionPointStuff.Model.Toasts.ToastNotificationBasic.Priority" >Info on Toast.Priority</seealso>
        /// <seealso cref="SelroLor.Wpf.ActionPointStuff.Model.Toasts.ToastNotificationBasic.Tag">Info on Toast.Tag</seealso>
        public void ShowNotification (
            string launch,
            string title,
            string description,
            string tag = null,
            string group = null,
            string expirationTime = null,
            string displayTime = null,
            string attribution = null,
            string collectionId = null,
            Boolean suppressPopup = false,
            ToastNotificationPriority priority = ToastNotificationPriority.Default)
        {
            // Each string is copied into the toast unchanged, so null, empty or duplicate tags and
            // groups pass straight through to the base class.
            ToastNotificationBasic info = new ToastNotificationBasic ()
            {
                Attribution = attribution,
                Description = description,
                Group = group,
                Launch = launch,
                Priority = (SelroLor.Wpf.ActionPointStuff.Model.Toasts.ToastNotificationPriority)priority,
                SuppressPopup = suppressPopup,
                Tag = tag,
                Title = title
            };

            // DateTime.TryParse returns false for null, empty or unparsable text. In that case the
            // toast keeps its default display time, so a bad value never raises an error to the
            // COM caller.
            DateTime displayTimeDT;
            // Parsing uses the current thread culture, so the same text can give different times
            // on machines with different regional settings.
            if (DateTime.TryParse (displayTime, out displayTimeDT))
            {
                info.DisplayTime = displayTimeDT;
            }

            // The same variable is reused for the expiration time. TryParse always overwrites its
            // out argument, and on failure sets it to DateTime.MinValue, so a parsed display time
            // can never leak into ExpirationTime.
            if (DateTime.TryParse (expirationTime, out displayTimeDT))
            {
                info.ExpirationTime = displayTimeDT;
            }

            // collectionId is passed on as given, including null or empty.
            base.ShowNotification (info, collectionId);
        }

        #region IAxActionCenter Implementation
        // wire base class properties

        bool IAxActionCenter.AreEventsEnabled
        {
            // The class exposes no class interface (ClassInterfaceType.None), so COM clients reach
            // members only through these explicit IAxActionCenter implementations, each of which
            // forwards to the base class.
            get { return base.AreEventsEnabled; }
            set { base.AreEventsEnabled = value; }
        }
        bool IAxActionCenter.AreQuickActionsExpanded
        {
            get { return base.AreQuickActionsExpanded; }
            set { base.AreQuickActionsExpanded = value; }
        }
        string IAxActionCenter.Id
        {
            // Id has no setter here, so COM clients can read it but never change it after
            // construction.
            get { return base.Id; }
        }
        bool IAxActionCenter.IsNotificationCenterVisible
        {
            get { return base.IsNotificationCenterVisible; }
            set { base.IsNotificationCenterVisible = value; }
        }
        string IAxActionCenter.NotificationCenterCaption
        {
            get { return base.NotificationCenterCaption; }
            set { base.NotificationCenterCaption = value; }
        }

        // wire base class methods

        void IAxActionCenter.Show() { base.Show(); }

        /// <summary>
        /// Show and Hide only forward to the base class and add no state of their own.
        /// </summary>
        void IAxActionCenter.Hide() { base.Hide(); }

        /// <summary>
        /// All collection members take the collection id unchanged and return whatever the base
        /// class returns.
        /// </summary>
        void IAxActionCenter.CreateOrUpdateToastCollection(string aCollectionId, string aDisplayName, string aLaunchArgs) { base.CreateOrUpdateToastCollection(aCollectionId, aDisplayName, aLaunchArgs); }
        int IAxActionCenter.GetToastCollectionHistoryCount(string aCollectionId) { return base.GetToastCollectionHistoryCount(aCollectionId); }
        void IAxActionCenter.RemoveCollection(string aCollectionId) { base.RemoveCollection(aCollectionId); }

        /// <summary>
        /// These members are callable only through IAxActionCenter. Callers therefore get the
        /// optional values declared on the interface, not the defaults written on these
        /// implementations.
        /// </summary>
        void IAxActionCenter.HideNotification(string aTag, string aGroup = null, string aCollectionId = "") { base.HideNotification(aTag, aGroup, aCollectionId); }
        void IAxActionCenter.RemoveNotification(string aTag, string aGroup = null, string aCollectionId = "") { base.RemoveNotification(aTag, aGroup, aCollectionId); }
        void IAxActionCenter.RemoveNotificationGroup(string aGroup, string aCollectionId = "") { base.RemoveNotificationGroup(aGroup, aCollectionId); }
        void IAxActionCenter.RemoveAllNotificationsFromCollection(string aCollectionId) { base.RemoveAllNotificationsFromCollection(aCollectionId); }

        /// <summary>
        /// The bool result comes straight from the base method and is handed back to the COM caller
        /// unchanged.
        /// </summary>
        bool IAxActionCenter.AddQuickActionButton(string aTag, string aActionArgs, string aTitle, string aIcon = null, bool aIsEnabled = true, string aStatus = null, bool aHideActionCenter = true) { return base.AddQuickActionButton(aTag, aActionArgs, aTitle, aIcon, aIsEnabled, aStatus, aHideActionCenter); }
        bool IAxActionCenter.AddQuickActionToggleButton(string aTag, string aActionArgs, string aTitle, string aIcon = null, bool aIsEnabled = true, bool aIsChecked = false, string aStatus = null, bool aHideActionCenter = true) { return base.AddQuickActionToggleButton(aTag, aActionArgs, aTitle, aIcon, aIsEnabled, aIsChecked, aStatus, aHideActionCenter); }
        /// <summary>
        /// The nullable parameters let a caller pass null for any field it does not supply. That
        /// null is forwarded as null.
        /// </summary>
        bool IAxActionCenter.UpdateQuickActionButton(string aTag, string aActionArgs = null, string aIcon = null, bool? aIsEnabled = null, string aStatus = null, string aTitle = null, bool? aHideActionCenter = null) { return base.UpdateQuickActionButton(aTag, aActionArgs, aIcon, aIsEnabled, aStatus, aTitle, aHideActionCenter); }
        bool IAxActionCenter.UpdateQuickActionToggleButton(string aTag, string aActionArgs = null, string aIcon = null, bool? aIsEnabled = null, bool? aIsChecked = null, string aStatus = null, string aTitle = null, bool? aHideActionCenter = null) { return base.UpdateQuickActionToggleButton(aTag, aActionArgs, aIcon, aIsEnabled, aIsChecked, aStatus, aTitle, aHideActionCenter); }
        bool IAxActionCenter.RemoveQuickAction(string aTag) { return base.RemoveQuickAction(aTag); }

        #endregion IAxActionCenter Implementation
    }
}
