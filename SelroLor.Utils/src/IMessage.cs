/*
 * Defines a read-only message contract made of a MessageType plus code, title, message and
 * description strings.
 */
namespace SelroLor.Utils
{
    #region Interface
    /// <summary>
    /// Interface for message
    /// </summary>
    public interface IMessage
    {
        MessageType Type { get; }
        string Code { get; }
        string Title { get; }
        string Message { get; }
        string Description { get; }
    }
    #endregion

}
