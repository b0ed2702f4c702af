/*
 * Adds or removes a value named after an executable under the current user's
 * FEATURE_BROWSER_EMULATION registry key.
 */
using Microsoft.Win32;

namespace SelroLor.Wpf.Fx
{
    public class WebBrowserHelpers
    {
        public static void SetWebBrowserEmulationToIe11(string exeName, bool uninstall = false)
        {
            try
            {
                // CreateSubKey opens the key for writing, creating it first when it does not exist.
                using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
                {
                    // An existing value is left untouched, so any setting already stored for
                    // exeName is kept instead of 11001.
                    if (!uninstall)
                    {
                        object currentOption = Key.GetValue(exeName);
                        if (currentOption == null)
                        {
                            Key.SetValue(exeName, 11001, RegistryValueKind.DWord);
                        }
                    }
                    else
                    {
                        // RegistryKey.DeleteValue(string) throws ArgumentException when exeName
                        // has no value under the key.
                        Key.DeleteValue(exeName);
                    }
                }
            }
            catch 
            {
                // Any registry exception reaches the caller unchanged.
                throw;
            }
        }
    }
}
