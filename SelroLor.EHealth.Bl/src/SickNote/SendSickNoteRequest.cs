
/*
 * Two info-data types derived from InfoDataBase, each holding an Id plus a default type key and
 * display label that mark one operation kind.
 */
namespace SelroLor.EHealth.Bl.SickNote
{
    public class SendSickNoteInfoData : InfoDataBase
    {
        public int Id { get; set; }
        public string Type { get; set; } = "sendSickNote";
        public string TypeDisplayName { get; set; } = "zápis eDPN";
    }

    public class CancelSickNoteInfoData : InfoDataBase
    {
        public int Id { get; set; }
        public string Type { get; set; } = "cancelSickNote";
        public string TypeDisplayName { get; set; } = "storno eDPN";
    }
}
