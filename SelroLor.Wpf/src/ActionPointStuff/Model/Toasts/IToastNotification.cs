/*
 * Contract for a toast notification: texts, a callback Action, an untyped group, a tag and a time.
 */
using System;

namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	public interface IToastNotification
	{
		Action Action { get; set; }

		string Body { get; set; }

		string Header { get; set; }

		object Group { get; set; }

		string Tag { get; set; }

		DateTime Time { get; set; }
	}
}
