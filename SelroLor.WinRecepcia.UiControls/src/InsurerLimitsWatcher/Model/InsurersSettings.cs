/*
 * Bundles the insurer list with the unassigned-row flag, in the shape that is serialized to JSON
 * and passed to settings-change handlers.
 */
using System.Collections.Generic;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model
{
    public class InsurersSettings
    {
        public IList<Insurer> Insurers { get; set; }

        public bool ShallShowNullCodeCount { get; set; }
    }
}
