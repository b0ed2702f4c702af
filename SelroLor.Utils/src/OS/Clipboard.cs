/*
 * Places text on the WPF clipboard, kept after the process exits, and returns false instead of
 * throwing on any failure.
 */
using System.Windows;

namespace SelroLor.Utils.OS
{
    public static class Clipboard
    {
        public static bool TrySetDataObject(string text)
        {
            try
            {
                System.Windows.Clipboard.SetDataObject(text, true);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
