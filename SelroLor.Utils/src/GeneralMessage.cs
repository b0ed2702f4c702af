/*
 * Message objects that carry a severity type, code, title, text and description, with subclasses
 * for error, info and warning messages.
 */
using GalaSoft.MvvmLight.Messaging;

namespace SelroLor.Utils
{
    public class GeneralMessage : IMessage
    {
        /// <summary>
        /// Virtual so that subclasses can fix the severity by overriding the getter.
        /// </summary>
        public virtual MessageType Type { get; set; }

        public virtual string Code { get; set; }

        public virtual string Title { get; set; }
        public virtual string Message { get; set; }
        public virtual string Description { get; set; }
    }

    /// <summary>
    /// The constructors fill the text, title and description and leave Code unset. Reading Type
    /// always gives the subclass's fixed severity, since only the getter is overridden.
    /// </summary>
    public class ErrorMessage : GeneralMessage
    {
        public ErrorMessage(string message, string title = null, string description = null)
        {
            this.Message = message;
            this.Title = title;
            this.Description = description;
        }

        public override MessageType Type => MessageType.Error;
    }
    public class InfoMessage : GeneralMessage
    {
        public InfoMessage(string message, string title = null, string description = null)
        {
            this.Message = message;
            this.Title = title;
            this.Description = description;
        }

        public override MessageType Type => MessageType.Info;
    }
    public class WarningMessage : GeneralMessage
    {
        public WarningMessage(string message, string title = null, string description = null)
        {
            this.Message = message;
            this.Title = title;
            this.Description = description;
        }

        public override MessageType Type => MessageType.Warning;
    }
}
