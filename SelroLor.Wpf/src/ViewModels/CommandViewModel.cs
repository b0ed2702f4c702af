using SelroLor.Wpf.Fx;
using SelroLor.Wpf.Fx.Mvvm;
using System.Windows;
using System.Windows.Input;

namespace SelroLor.Wpf.ViewModels
{
    /// <summary>
    /// This model is used to provide more advanced behviour of command buttons for example on dialogs.
    /// It wraps a command and assignes it other properties, which you may use for adjusting the button in the view.
    /// <para>Description of some properties:</para>
    /// <para><see cref="DisplayName"/>
    /// Text dispayed on the button.
    /// Example: "Zrušiť"
    /// </para>
    /// <para><see cref="Command"/>
    /// ICommand bound to the property in the view model.
    /// </para>
    /// <para><see cref="IsCancel"/> When the button is presented on a dialog it is used in dialog presenter for mapping to a corresponding buttton in the dialog window,
    /// which is also used when you press the Escape key.
    /// </para>
    /// <para><see cref="IsDefault"/> When the button is presented on a dialog it is used in dialog presenter for mapping to a corresponding buttton in the dialog window,
    /// which is also used when you press the Enter key.
    /// </para>
    /// <para><see cref="FontIcon"/> A text used as symbol, which is displayed in front of the text (property <code>DisplayName</code>).</para>
    /// <para><see cref="FontIconFamily"/> Font family of the text shown in the property <code>FontIcon</code>.</para>
    /// <para><see cref="FontIconSize"/> Size of font of the text shown in the property <code>FontIcon</code>.</para>
    /// </summary>
    public class CommandViewModel
        : ViewModelBase
    {
        #region .ctor
        /// <summary>
        /// Without the flags the button is neither cancel nor default, and the icon defaults to
        /// size 16 with an empty family name.
        /// </summary>
        public CommandViewModel(string displayName, ICommand command, string fontIcon = "", double fontIconSize = 16, string fontIconFamily = "")
            : this(displayName, command, false, false, fontIcon, fontIconSize, fontIconFamily)
        {
        }

        public CommandViewModel(string displayName, ICommand command, bool isCancel = false, bool isDefault = false, string fontIcon = "", double fontIconSize = 16, string fontIconFamily = "")
        {
            Command = command;
            DisplayName = displayName;
            IsCancel = isCancel;
            IsDefault = isDefault;
            FontIcon = fontIcon;
            // A FontFamily is created even from an empty name, so FontIconFamily is never null
            // with this constructor.
            FontIconFamily = new System.Windows.Media.FontFamily(fontIconFamily);
            FontIconSize = fontIconSize;
        }

        /// <summary>
        /// Calls that pass only a display name and a command match more than one constructor, so
        /// the icon argument has to be given to choose one.
        /// </summary>
        public CommandViewModel(string displayName, ICommand command, SymbolItem iconItem = null)
            : this(displayName, command, false, false, iconItem)
        {
        }

        public CommandViewModel(string displayName, ICommand command, bool isCancel = false, bool isDefault = false, SymbolItem iconItem = null)
        {
            Command = command;
            DisplayName = displayName;
            IsCancel = isCancel;
            IsDefault = isDefault;
            // With no icon item, FontIcon and FontIconFamily stay null and FontIconSize stays 0.
            if (iconItem != null)
            {
                FontIcon = iconItem.Content;
                FontIconFamily = iconItem.FontFamily;
                FontIconSize = iconItem.FontSize;
            }
        }
        #endregion

        public ICommand Command { get; private set; }

        public string DisplayName { get; set; }

        public string FontIcon { get; set; }

        public System.Windows.Media.FontFamily FontIconFamily { get; set; }

        public double FontIconSize { get; set; }

        public bool IsCancel { get; set; }

        public bool IsDefault { get; set; }

        /// <summary>
        /// Starts hidden; only IsVisible raises change notification, so other properties should be
        /// set before binding.
        /// </summary>
        private bool _isVisible = false;

        public bool IsVisible
        {
            get { return _isVisible; }
            set { Set(ref _isVisible, value); }
        }
    }
}
