/*
 * Exception that carries a list of IMessage errors alongside the usual message and inner
 * exception; Json.NET uses the errors-and-message constructor when deserializing it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SelroLor.Utils.Errors;

namespace SelroLor.Utils.Errors
{
	public class SpException : Exception
	{
		public IList<IMessage> Errors { get; protected set; }


		public SpException(IList<IMessage> errors)
		{
			Errors = errors;
		}


		[JsonConstructor]
		public SpException(IList<IMessage> errors, string message) : base(message)
		{
			Errors = errors;
		}

		public SpException(IList<IMessage> errors, string message, Exception innerException) : base(message,
			innerException)
		{
			Errors = errors;
		}
	}
}
