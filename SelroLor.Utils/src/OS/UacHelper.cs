/*
 * Reports whether the current Windows identity is in the built-in Administrators role; under UAC a
 * non-elevated process gets false.
 */
using System.Security.Principal;

namespace SelroLor.Utils.OS
{
    public class UacHelper
    {
        public static bool IsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
