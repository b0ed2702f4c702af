namespace SelroLor.Utils
{
	using System;

	/// <summary>
	/// Event arguments with origin, error message and exception.
	/// </summary>
	public class RequestQueueErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Gets or sets name of the operation in which error occured or an exception appeared.
		/// </summary>
		/// <value>The operation.</value>
		public string Origin { get; internal set; }

		/// <summary>
		/// Gets the message.
		/// </summary>
		/// <value>The message.</value>
		public string Message { get; internal set; }

		/// <summary>
		/// Gets the exception.
		/// </summary>
		/// <value>The exception.</value>
		public Exception Exception { get; internal set; }
	}
}
