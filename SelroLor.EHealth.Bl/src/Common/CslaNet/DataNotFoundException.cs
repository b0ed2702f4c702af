using System;

namespace SelroLor.CslaNet.Dal
{
    /// <summary>
    /// Thrown by a fetch when the requested record does not exist in the database.
    /// </summary>
    [Serializable]
    public class DataNotFoundException : Exception
    {
        public DataNotFoundException(string message)
            : base(message)
        {
        }
    }
}
