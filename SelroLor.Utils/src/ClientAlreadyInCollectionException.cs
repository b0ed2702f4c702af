namespace SelroLor.Utils
{
	using System;

	/// <summary>
	/// Exception thrown when the client is already in the collection.
	/// </summary>
	public class ClientAlreadyInCollectionException : Exception
	{
		/// <summary>
		/// Gets the client.
		/// </summary>
		/// <value>The client.</value>
		public IClient Client { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientAlreadyInCollectionException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="client">Client in collection.</param>
		public ClientAlreadyInCollectionException(string message, IClient client)
			: base(message)
		{
			// The client that caused the conflict, kept so the handler can see which one it was.
			this.Client = client;
		}
	}
}
