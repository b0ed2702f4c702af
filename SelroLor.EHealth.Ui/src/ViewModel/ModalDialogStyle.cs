using SelroLor.EHealth.Ui.ViewModels.Base;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Members map by count of buttons, from one up to four, so order matters for any code that
    /// compares or stores them as numbers.
    /// </summary>
    public enum ModalDialogStyle
    {
        /// <summary>
        /// Zodpovedá volaniu <see cref="IMainWindowProgress.ShowModalMessage(string, string)"/> 
        /// alebo <see cref="LocalizedImprint.ShowModalMessage(string, string)"/>.
        /// </summary>
        Affirmative
        /// <summary>
        /// Zodpovedá volaniu <see cref="IMainWindowProgress.ShowModalMessage2(string, string, string)"/> 
        /// alebo <see cref="LocalizedImprint.ShowModalMessage2(string, string, string)"/>.
        /// </summary>
        , AffirmativeAndNegative
        /// <summary>
        /// Zodpovedá volaniu <see cref="IMainWindowProgress.ShowModalMessage3(string, string, string, string)"/> 
        /// alebo <see cref="LocalizedImprint.ShowModalMessage3(string, string, string, string)"/>.
        /// </summary>
        , AffirmativeAndNegativeAndSingleAuxiliary
        /// <summary>
        /// Zodpovedá volaniu <see cref="IMainWindowProgress.ShowModalMessage4(string, string, string, string, string)"/> 
        /// alebo <see cref="LocalizedImprint.ShowModalMessage4(string, string, string, string, string)"/>.
        /// </summary>
        , AffirmativeAndNegativeAndDoubleAuxiliary
    }
}
