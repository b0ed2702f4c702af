using Microsoft.Win32;

namespace SelroLor.Wpf.Fx
{
    public class WebBrowserHelpers
    {
        /// <summary>
        /// Writes a per-user FEATURE_BROWSER_EMULATION entry for exeName so the embedded WebBrowser
        /// control renders in IE11 mode instead of an older default.
        /// </summary>
        public static void SetWebBrowserEmulationToIe11(string exeName, bool uninstall = false)
        {
            try
            {
                // OpenSubKey returns null when the key does not exist, so Key is used here without
                // a check for that case.
                using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", true))
                {
                    if (!uninstall)
                    {
                        object currentOption = Key.GetValue(exeName);
                        // An existing value is left unchanged, so an earlier mode set for this exe
                        // is kept.
                        if (currentOption == null)
                        {
                            Key.SetValue(exeName, 11001, RegistryValueKind.DWord);
                        }
                    }
                    else
                    {
                        Key.DeleteValue(exeName);
                    }
                }
            }
            catch 
            {
                throw;
            }
        }
    }
}
