/*
 * Pairs an unsigned sequence number with a string-to-string map of values.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	using System.Collections.Generic;

	public class NotificationData
	{
		public uint SequenceNumber { get; set; }

		public IDictionary<string, string> Values { get; }
	}
}
