/*
 * Read-only detail view of a ScheduledTask: it never reports being modified or editable, ignores
 * attempts to set these values or its titles, and clones tasks by copying them field by field.
 */
using SelroLor.Utils;
using SelroLor.Wpf.ViewModels;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Ui.ViewModel
{
	public class RequestsManagerDetailViewModel : NavigableDialogDetailViewModel<ScheduledTask>
	{
		public RequestsManagerDetailViewModel() 
		{ }
		public RequestsManagerDetailViewModel(ScheduledTask model) : base(model, false) 
		{ }

		public override bool IsModified => false;
		/// <summary>
		/// The setter discards the value, so the detail stays read-only.
		/// </summary>
		public override bool IsEditable { get => false; set { return; } }

		protected override string ViewModelId => nameof(RequestsManagerDetailViewModel);
		protected override void Copy(ScheduledTask source, ScheduledTask target)
		{
			// A null on either side makes the copy a no-op, so GetClone(null) returns a new, empty
			// ScheduledTask.
			if (target == null || source == null) return;
			target.Author = source.Author;
			target.ClientId = source.ClientId;
			target.Created = source.Created;
			target.DisplayName = source.DisplayName;
			target.ErrorDescription = source.ErrorDescription;
			target.ErrorMessage = source.ErrorMessage;
			target.Expires = source.Expires;
			target.ExpiresInMinutes = source.ExpiresInMinutes;
			target.IsLocked = source.IsLocked;
			target.IsPostponed = source.IsPostponed;
			target.LastTry = source.LastTry;
			target.Scheduled = source.Scheduled;
			target.ServiceName = source.ServiceName;
			target.TaskId = source.TaskId;
			target.TaskStatus = source.TaskStatus;
			target.Tries = source.Tries;
			target.UserData = source.UserData;
		}
		protected override ScheduledTask GetClone(ScheduledTask source)
		{
			var clone = new ScheduledTask();
			Copy(source, clone);
			return clone;
		}

		/// <summary>
		/// Both titles show the task's DisplayName, or null when no model is set; their setters
		/// ignore values.
		/// </summary>
		public override string NewTitle { get => Model?.DisplayName; protected set { return; } }
		public override string NotNewTitle { get => NewTitle; protected set { return; } }
	}
}
