using System;
using System.Globalization;
using System.Windows.Data;
using SelroLor.EHealth;

namespace SelroLor.WinRecepcia.Connectors.EHealth
{
    /// <summary>
    /// Turns the eHealth client's authentication state into the sentence shown to the user: the
    /// account info summary and the text the host reads through GetAuthenticationStateMessage.
    /// Registered in Resources.xaml under the key EhClientAuthenticationStateToMessageConverter.
    /// </summary>
    [ValueConversion(typeof(AuthenticationState), typeof(string))]
    public class EHealthClientAuthenticationStateToMessageConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// A value that is not an AuthenticationState, null included, gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is AuthenticationState state))
            {
                return string.Empty;
            }

            switch (state)
            {
                case AuthenticationState.NotAuthenticated:
                    return "eZdravie: používateľ nie je prihlásený.";
                case AuthenticationState.MissingOrInvalidCard:
                    return "eZdravie: chýba platná karta ePZP v čítačke.";
                case AuthenticationState.MissingLogin:
                    return "eZdravie: chýba prihlásenie zdravotníckeho pracovníka.";
                case AuthenticationState.LoginAndCardDoNotMatch:
                    return "eZdravie: karta ePZP v čítačke nepatrí prihlásenému používateľovi.";
                case AuthenticationState.MissingOrInvalidSamlToken:
                    return "eZdravie: chýba platné prihlásenie PIN-om.";
                case AuthenticationState.Authenticated:
                    return "eZdravie: používateľ je prihlásený.";
                case AuthenticationState.LoggedOut:
                    return "eZdravie: karta ePZP je vložená, používateľ nie je prihlásený.";
                default:
                    return state.ToString();
            }
        }

        /// <summary>
        /// One-way converter; nothing is converted back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
