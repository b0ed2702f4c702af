/*
 * Plain configured insurer: a code, a display name and a monthly booking limit, with no change
 * notification.
 */
namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model
{
    public class Insurer
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int MonthLimit { get; set; }
    }
}
