/*
 * Public entry points for modal dialogs that take the library's own style, settings and result
 * enums and return them to callers. Each call converts the style and settings to their MahApps
 * counterparts and picks the currently active window as the parent. It then hands everything to
 * InternalDialogs, which builds and shows the window. For message boxes, the MahApps result is
 * mapped back before it is returned. The private mapping methods are the only place where the two
 * enum families meet, so a new enum member needs a case in each relevant switch.
 */
using System.Linq;
using System.Windows;

using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.EHealth.Ui.View;
using MahApps.Metro.Controls.Dialogs;

namespace SelroLor.EHealth.Ui
{
    public class ExternalDialogs
    {
        /// <summary>
        /// Returns whatever text the dialog's view model holds once the modal window closes.
        /// </summary>
        public static string GetInputString(string message, string title, ModalDialogStyle dialogStyle, ModalDialogSettings dialogSettings)
        {
            var style = ExternalDialogs.DialogStyleMeToMahapps(dialogStyle);
            var settings = DialogSettingsMeToMahapps(dialogSettings);
            // Expects at most one active window, because SingleOrDefault throws if several match.
            // With none active, null is passed on and InternalDialogs falls back to the first
            // application window.
            var parentWindow = (from x in Application.Current.Windows.OfType<Window>() where x.IsActive select x).SingleOrDefault();
            var result = InternalDialogs.GetInputString(message, title, style, settings, parentWindow);
            return result;
        }

        public static ModalDialogResult ShowMessage(string message, string title, ModalDialogStyle dialogStyle, ModalDialogSettings dialogSettings)
        {
            var style = ExternalDialogs.DialogStyleMeToMahapps(dialogStyle);
            var settings = DialogSettingsMeToMahapps(dialogSettings);
            var parentWindow = (from x in Application.Current.Windows.OfType<Window>() where x.IsActive select x).SingleOrDefault();
            var result = InternalDialogs.ShowMessage(message, title, style, settings, parentWindow);
            // The MahApps result is converted back so callers never see MahApps types.
            return ExternalDialogs.DialogResultMahappsToMe(result);
        }

        #region PrivateMethods

        /// <summary>
        /// Any MahApps result without a case here, for example a value added in a later MahApps
        /// release, is reported as Affirmative.
        /// </summary>
        private static ModalDialogResult DialogResultMahappsToMe(MahApps.Metro.Controls.Dialogs.MessageDialogResult dialogResult)
        {
            switch (dialogResult)
            {
                case MahApps.Metro.Controls.Dialogs.MessageDialogResult.Affirmative: return ModalDialogResult.Affirmative;
                case MahApps.Metro.Controls.Dialogs.MessageDialogResult.Negative: return ModalDialogResult.Negative;
                case MahApps.Metro.Controls.Dialogs.MessageDialogResult.FirstAuxiliary: return ModalDialogResult.FirstAuxiliary;
                case MahApps.Metro.Controls.Dialogs.MessageDialogResult.SecondAuxiliary: return ModalDialogResult.SecondAuxiliary;
                default: return ModalDialogResult.Affirmative;
            }
        }

        /// <summary>
        /// The mirror of DialogResultMahappsToMe, used only to translate DefaultButtonFocus.
        /// Unknown values fall back to Affirmative in the same way.
        /// </summary>
        private static MahApps.Metro.Controls.Dialogs.MessageDialogResult DialogResultMeToMahapps(ModalDialogResult dialogResult)
        {
            switch (dialogResult)
            {
                case ModalDialogResult.Affirmative: return MahApps.Metro.Controls.Dialogs.MessageDialogResult.Affirmative;
                case ModalDialogResult.Negative: return MahApps.Metro.Controls.Dialogs.MessageDialogResult.Negative;
                case ModalDialogResult.FirstAuxiliary: return MahApps.Metro.Controls.Dialogs.MessageDialogResult.FirstAuxiliary;
                case ModalDialogResult.SecondAuxiliary: return MahApps.Metro.Controls.Dialogs.MessageDialogResult.SecondAuxiliary;
                default: return MahApps.Metro.Controls.Dialogs.MessageDialogResult.Affirmative;
            }
        }

        /// <summary>
        /// dialogSettings must not be null, since its members are read directly. Each text is
        /// copied across, and DefaultButtonFocus is translated through DialogResultMeToMahapps.
        /// </summary>
        private static MetroDialogSettings DialogSettingsMeToMahapps(ModalDialogSettings dialogSettings)
        {
            var result = new MetroDialogSettings
            {
                AffirmativeButtonText = dialogSettings.AffirmativeButtonText,
                DefaultButtonFocus = ExternalDialogs.DialogResultMeToMahapps(dialogSettings.DefaultButtonFocus),
                DefaultText = dialogSettings.DefaultText,
                FirstAuxiliaryButtonText = dialogSettings.FirstAuxiliaryButtonText,
                NegativeButtonText = dialogSettings.NegativeButtonText,
                SecondAuxiliaryButtonText = dialogSettings.SecondAuxiliaryButtonText,
            };
            return result;
        }

        /// <summary>
        /// Unrecognised styles degrade to a single Affirmative button rather than failing.
        /// </summary>
        private static MahApps.Metro.Controls.Dialogs.MessageDialogStyle DialogStyleMeToMahapps(ModalDialogStyle dialogStyle)
        {
            switch (dialogStyle)
            {
                case ModalDialogStyle.Affirmative: return MessageDialogStyle.Affirmative;
                case ModalDialogStyle.AffirmativeAndNegative: return MessageDialogStyle.AffirmativeAndNegative;
                case ModalDialogStyle.AffirmativeAndNegativeAndSingleAuxiliary: return MessageDialogStyle.AffirmativeAndNegativeAndSingleAuxiliary;
                case ModalDialogStyle.AffirmativeAndNegativeAndDoubleAuxiliary: return MessageDialogStyle.AffirmativeAndNegativeAndDoubleAuxiliary;
                default: return MessageDialogStyle.Affirmative;
            }
        }

        #endregion
    }
}
