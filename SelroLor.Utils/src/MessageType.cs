using System.Runtime.InteropServices;

namespace SelroLor.Utils
{
    /// <summary>
    /// Type of message, that is used in message system (posts to the screen and so on).
    /// </summary>
    [ComVisible(true)]
    public enum MessageType
    {
        /// <summary>
        /// Simple information
        /// </summary>
        Info = 1,

        /// <summary>
        /// Can't continue, has to stop, but it's user issue (user has to fill all things, locked record and so one)
        /// </summary>
        Warning = 2,

        /// <summary>
        /// System exception like missing file, can't save record...
        /// </summary>
        Error = 3
    }
}
