/*
 * Reads and writes the Internet Explorer page setup values (header, footer, duplex, orientation
 * and four margins) under the current user's registry key. The getter returns null for each absent
 * value; the setter writes non-null fields and deletes values whose field is null. Saving with the
 * getter, changing settings, then passing the saved struct back to the setter therefore restores
 * the earlier key contents. All values are handled as strings.
 */
using System.Linq;
using Microsoft.Win32;

namespace SelroLor.Utils.Printer
{
    public class PrinterHelpers
    {
        /// <summary>
        /// Registry value names under the PageSetup key.
        /// </summary>
        public class InternetExplorerPageSetupKeyNames
        {
            public const string Header = @"header";
            public const string Footer = @"footer";
            public const string Duplex = @"duplex";
            public const string Orientation = @"orientation";
            public const string MarginBottom = @"margin_bottom";
            public const string MarginLeft = @"margin_left";
            public const string MarginRight = @"margin_right";
            public const string MarginTop = @"margin_top";
        }

        public static InternetExplorerPageSetup GetCurrentInternetExplorerPageSetup()
        {
            // The default struct has every field null, meaning absent.
            InternetExplorerPageSetup result = default(InternetExplorerPageSetup);

            try
            {
                // The key is opened writable even for reading. A missing key gives null, and every
                // field then comes back null.
                var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup", true);
                if (key == null) return result;

                result.Header = GetValueIfExists(key, InternetExplorerPageSetupKeyNames.Header);
                result.Footer = GetValueIfExists(key, InternetExplorerPageSetupKeyNames.Footer);
                result.Duplex = GetValueIfExists(key, InternetExplorerPageSetupKeyNames.Duplex);
                result.Orientation = GetValueIfExists(key, InternetExplorerPageSetupKeyNames.Orientation);
                result.MarginLeft = GetValueIfExists(key, InternetExplorerPageSetupKeyNames.MarginLeft);
                result.MarginTop = GetValueIfExists(key, InternetExplorerPageSetupKeyNames.MarginTop);
                result.MarginRight = GetValueIfExists(key, InternetExplorerPageSetupKeyNames.MarginRight);
                result.MarginBottom = GetValueIfExists(key, InternetExplorerPageSetupKeyNames.MarginBottom);

                key.Close();
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Null fields delete the matching value, so applying a struct from the getter
        /// restores the earlier state, including absent entries.
        /// </summary>
        public static void SetInternetExplorerPageSetup(InternetExplorerPageSetup value)
        {
            try
            {
                // Opens the key for writing, creating it first if it does not exist.
                var key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\PageSetup");

                SetOrDeleteIfNull(key, InternetExplorerPageSetupKeyNames.Header, value.Header);
                SetOrDeleteIfNull(key, InternetExplorerPageSetupKeyNames.Footer, value.Footer);
                SetOrDeleteIfNull(key, InternetExplorerPageSetupKeyNames.Duplex, value.Duplex);
                SetOrDeleteIfNull(key, InternetExplorerPageSetupKeyNames.Orientation, value.Orientation);
                SetOrDeleteIfNull(key, InternetExplorerPageSetupKeyNames.MarginBottom, value.MarginBottom);
                SetOrDeleteIfNull(key, InternetExplorerPageSetupKeyNames.MarginLeft, value.MarginLeft);
                SetOrDeleteIfNull(key, InternetExplorerPageSetupKeyNames.MarginRight, value.MarginRight);
                SetOrDeleteIfNull(key, InternetExplorerPageSetupKeyNames.MarginTop, value.MarginTop);

                key.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// A missing value gives null. The cast throws InvalidCastException if the value is stored
        /// as a non-string type such as a DWORD.
        /// </summary>
        private static string GetValueIfExists(RegistryKey key, string valueName)
        {
            if (key.GetValueNames().Contains(valueName))
            {
                return (string)key.GetValue(valueName);
            }

            return null;
        }

        private static void SetOrDeleteIfNull(RegistryKey key, string valueName, string value)
        {
            if (value != null)
            {
                // A string argument is written as a REG_SZ value; an empty string is written, not
                // deleted.
                key.SetValue(valueName, value);
            }
            else
            {
                // The existence check matters because DeleteValue throws for a missing value name.
                if (key.GetValueNames().Contains(valueName))
                {
                    key.DeleteValue(valueName);
                }
            }
        }

    }

    /// <summary>
    /// Plain string fields, where null means the registry value is absent.
    /// </summary>
    public struct InternetExplorerPageSetup
    {
        public string Duplex { get; set; }
        public string Footer { get; set; }
        public string Header { get; set; }
        public string MarginLeft { get; set; }
        public string MarginTop { get; set; }
        public string MarginRight { get; set; }
        public string MarginBottom { get; set; }
        public string Orientation { get; set; }
    }
}
