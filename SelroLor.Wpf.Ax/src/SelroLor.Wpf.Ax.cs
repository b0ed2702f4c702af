/*
 * Declares the COM-visible enums and interface through which a COM client, such as a VB6 program,
 * asks for WPF dialogs. The enums carry fixed numeric values: the button, icon and result codes
 * match VB6 MsgBox numbering. Each interface method takes the owner window handle as an int.
 */
using System.Runtime.InteropServices;

namespace SelroLor.Wpf.Ax
{
    #region toast notifikaciok
    [ComVisible(true)]
    public enum ToastNotificationPriority
    {
        /// <summary>
        /// COM callers see only the numbers, so Default is 0 and High is 1; reordering changes
        /// their meaning.
        /// </summary>
        Default,
        High
    }
    #endregion

    #region VB6 msgbox imitation
    [ComVisible(true)]
    public enum Vb6MsgBoxButton
    {
        /// <summary>
        /// Implicit numbering 0 to 5 matches VB6's button codes, which VB6 adds to an icon value,
        /// for example YesNo 4 plus Question 32 gives 36.
        /// </summary>
        OkOnly,
        OkCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    [ComVisible(true)]
    public enum Vb6MsgBoxIcon
    {
        None = 0,
        Critical = 16,
        Question = 32,
        Exclamation = 48,
        Information = 64
    }

    [ComVisible(true)]
    public enum Vb6MsgBoxResult
    {
        /// <summary>
        /// The values a VB6 MsgBox returns (vbOK = 1 through vbNo = 7); None means no answer.
        /// </summary>
        None = 0,
        Ok = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }
    #endregion
    #region COM compatibility
    /// <summary>
    /// COM clients bind to this fixed GUID, so changing it breaks existing registrations.
    /// </summary>
    [Guid("270FDB92-E01F-4D6D-B220-B3C93B1F3604")]
    [ComVisible(true)]
    public interface IAxWpfStatics
    {
        Vb6MsgBoxResult MsgBox(int aOwnerHwnd, string aPrompt, int aButtons = 0, string aTitle = null, string aHeader = null);

        string SelectAction(
            int aOwnerHwnd,
            string aDefinition,
            out string outResultCaption,
            out int outResultIndex,
            string aDescription = "",
            string aCaption = "",
            int aDefaultIndex = 1);

        CustomMessageDialogResult ShowMessage(int aOwnerHwnd, string aMessage, string aHeader = null, Vb6MsgBoxButton aButtons = Vb6MsgBoxButton.OkOnly,
            Vb6MsgBoxIcon aIcon = Vb6MsgBoxIcon.None, Vb6MsgBoxResult aDefaultResult = Vb6MsgBoxResult.Ok,
            string aCaption = null, bool aIsVisibleNoMoreBox = false);

        CustomMessageDialogResult ShowCustomMessage(
            int aOwnerHwnd, string aMessage, string aHeader = null,
            string aButtonsDefinition = "1;OK;default;cancel",
            Vb6MsgBoxIcon aIcon = Vb6MsgBoxIcon.None, int aDefaultIndex = 0,
            string aCaption = null, bool aIsVisibleNoMoreBox = false);

        int CanceledResultIndex { get; }
        int InvalidResultIndex { get; }
    }
    #endregion
}
