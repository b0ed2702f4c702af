/*
 * Event data for a finished asynchronous request. It adds to AsyncCompletedEventArgs the message
 * id, the typed response and queue flags, and only this assembly can set them.
 */
using System;
using System.ComponentModel;

namespace SelroLor.EHealth.Events
{
	public class RequestCompletedEventArgs<T> : AsyncCompletedEventArgs
	{
		public RequestCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { }

		public Guid MessageId { get; internal set; }

		public T Response { get; internal set; }
		// The UI part reads the response under these names.
		public T Result => Response;
		public T Output => Response;
		public T Vysledok => Response;
		/// <summary>
		/// True for any non-null response; when T is a non-nullable value type it is always true.
		/// </summary>
		public bool HasResponse => Response != null;

		public bool HasError => Error != null;
		public bool HasUserState => UserState != null;

		public bool IsQueued { get; internal set; }
		public bool RunsFromQueue { get; internal set; }
		public bool IsReraised { get; internal set; }
	}
}
