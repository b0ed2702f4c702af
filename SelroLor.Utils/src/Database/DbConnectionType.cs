using System.Runtime.InteropServices;

namespace SelroLor.Utils.Database
{
    /// <summary>
    /// Types of the connections that are currenlty supported.
    /// 
    /// <para>If needed, other ones can occur, so we should be reuse for this change as well, so
    /// that this code could possibly be used for other scopes even better.</para>
    /// </summary>
    [ComVisible(true)]            
    public enum DbConnectionType
    {
        /// <summary>
        /// MySql database server
        /// </summary>
        MySql = 1,

        /// <summary>
        /// SQLite database server (SQLITE Version 3)
        /// </summary>
        Sqlite = 2,
    }
}
