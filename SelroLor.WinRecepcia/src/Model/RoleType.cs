/*
 * Roles a user can hold. Each carries a Slovak display label in a System.ComponentModel
 * Description attribute, and ComVisible exposes the enum to COM clients.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SelroLor.WinRecepcia.Model
{
    [ComVisible(true)]
    public enum RoleType
    {
        [Description("SelroLor")]
        SelroLor,
        [Description("administrátor")]
        Admin,
        [Description("údržba")]
        Maintenance,
        [Description("lekár")]
        Doctor,
        [Description("sestra")]
        Sister,
        [Description("zastupujúci lekár")]
        SupplyingDoctor,
        [Description("zastupujúca sestra")]
        SupplyingSister        
    }
}
