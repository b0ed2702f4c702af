/*
 * Exposes a COM-creatable object through which callers report that an item in a named table,
 * identified by integer id, was added, deleted or updated.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLor.WinRecepcia.Ax {


    /// <summary>
    /// ClassInterfaceType.None exposes only IAxTableMessaging to COM clients, and the fixed Guid
    /// and ProgId let them create the object by name.
    /// </summary>
    [ComVisible(true)]
    [Guid("0CD299AD-5533-4451-93B4-D038927225DE")]
    [ProgId("SpWinRecAxTableMessaging")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TableMessaging : IAxTableMessaging {


        #region IAxTableMessaging Members

        public void ItemAdded(string tableName, int id) {            
        }

        public void ItemDeleted(string tableName, int id) {         
        }

        public void ItemUpdated(string tableName, int id) {            
        }
        #endregion
    }
}
