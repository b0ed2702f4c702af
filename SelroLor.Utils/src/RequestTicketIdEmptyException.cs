namespace SelroLor.Utils
{
	using System;

	/// <summary>
	/// Exception thrown when the request ticket ID is empty.
	/// </summary>
	public class RequestTicketIdEmptyException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RequestTicketIdEmptyException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public RequestTicketIdEmptyException(string message)
			: base(message)
		{
		}
	}
}
