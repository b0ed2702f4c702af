/*
 * Declares the COM contract of an action center component. It covers showing and hiding the panel
 * and its caption, toast collections keyed by id, and notifications addressed by tag, group and
 * collection id. It also covers adding, updating and removing quick action buttons and toggle
 * buttons by tag. A separate IDispatch event interface reports a clicked action together with its
 * launch arguments.
 */
using System.Runtime.InteropServices;

namespace SelroLor.Wpf.Ax
{
    [ComVisible(true)]
    [Guid("7A6948C5-9C3C-4223-BCC8-50200C04342B")]
    public interface IAxActionCenter
    {
        string Id { get; }

        bool AreEventsEnabled { get; set; }

        bool IsNotificationCenterVisible { get; set; }

        string NotificationCenterCaption { get; set; }

        bool AreQuickActionsExpanded { get; set; }

        void Show();

        void Hide();

        void CreateOrUpdateToastCollection(string aCollectionId, string aDisplayName, string aLaunchArgs);

        int GetToastCollectionHistoryCount(string aCollectionId);

        void RemoveCollection(string aCollectionId);

        void ShowNotification(string aLaunch, string aTitle, string aDescription, string aTag = null, string aGroup = null, string aExpirationTime = null, string aDisplayTime = null, string aAttribution = null, string aCollectionId = null, bool aSuppressPopup = false, ToastNotificationPriority aPriority = ToastNotificationPriority.Default);

        void HideNotification(string aTag, string aGroup = null, string aCollectionId = "");

        void RemoveNotification(string aTag, string aGroup = null, string aCollectionId = "");

        void RemoveNotificationGroup(string aGroup, string aCollectionId = "");

        void RemoveAllNotificationsFromCollection(string aCollectionId);

        bool AddQuickActionButton(string aTag, string aActionArgs, string aTitle, string aIcon = null, bool aIsEnabled = true, string aStatus = null, bool aHideActionCenter = true);

        bool AddQuickActionToggleButton(string aTag, string aActionArgs, string aTitle, string aIcon = null, bool aIsEnabled = true, bool aIsChecked = false, string aStatus = null, bool aHideActionCenter = true);

        bool UpdateQuickActionButton(string aTag, string aActionArgs = null, string aIcon = null, bool? aIsEnabled = null, string aStatus = null, string aTitle = null, bool? aHideActionCenter = null);

        bool UpdateQuickActionToggleButton(string aTag, string aActionArgs = null, string aIcon = null, bool? aIsEnabled = null, bool? aIsChecked = null, string aStatus = null, string aTitle = null, bool? aHideActionCenter = null);

        bool RemoveQuickAction(string aTag);
    }

    /// <summary>
    /// Marked InterfaceIsIDispatch, so COM clients receive ActionClicked as a late-bound call
    /// identified by DISPID 1.
    /// </summary>
    [ComVisible(true)]
    [Guid("DD5D971E-EE30-44BF-9A49-40232A50C610")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAxActionCenterEvents
    {
        [DispId(1)]
        void ActionClicked(string aLaunchArgs);
    }
}
