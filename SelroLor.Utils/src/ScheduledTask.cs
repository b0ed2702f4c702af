namespace SelroLor.Utils
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using ServiceStack.DataAnnotations;

	/// <summary>
	/// Trieda reprezentauje záznam v tabuľke, obsahujúce zoznam planifikovaných tabuliek
	/// na ktoré sa bude volať vzdialený remote service na server.
	/// </summary>
	[Alias("utils_ScheduledTasks")]
	public class ScheduledTask : IScheduledTask, INotifyPropertyChanged
	{
		private string _displayName = null;

		private string _errorMessage = null;

		private string _errorDescription = null;

		/// <summary>
		/// Tasks stay locked from insertion, or from being picked to run, until another part of the
		/// code clears the flag or the 10 minute unlock runs.
		/// </summary>
		private bool _isLocked = false;

		/// <summary>
		/// Postponed tasks are never returned as the next task to run, whatever their Scheduled
		/// time is.
		/// </summary>
		private bool _isPostponed = false;

		/// <summary>
		/// The provider stores the local database time on insert, so the value set here is not
		/// persisted for new rows.
		/// </summary>
		private DateTime _created;

		/// <summary>
		/// The provider writes this value on insert and again on every reschedule, so the caller
		/// owns the retry count.
		/// </summary>
		private int _tries;

		private DateTime? _scheduled = null;

		private DateTime? _lastTry = null;

		/// <summary>
		/// The provider computes this value from ExpiresInMinutes on insert and ignores whatever is
		/// set here.
		/// </summary>
		private DateTime? _expires = null;

		private TaskStatus _taskStatus;

		/// <summary>
		/// Uniquely string identifying task. Parameter task ID for client operation.
		/// It is a task primary key.
		/// </summary>
		[PrimaryKey]
		[StringLength(50)]
		[Alias("TaskId")]
		public string TaskId { get; set; }

		/// <summary>
		/// Unique string identifying client responsible for requested task.
		/// </summary>
		[StringLength(50)]
		[Alias("ClientId")]
		public string ClientId { get; set; }

		/// <summary>
		/// SPpouser meno autora tasku.
		/// </summary>
		[StringLength(100)]
		[Alias("Author")]
		public string Author { get; set; }

		/// <summary>
		/// Display name of the task usefull for displaying names in task list.
		/// </summary>
		[Alias("DisplayName")]
		[StringLength(180)]
		public string DisplayName
		{
			// Every setter below returns early on an equal value, so PropertyChanged fires only on
			// a real change.
			get => this._displayName;

			set
			{
				if (this._displayName == value)
				{
					return;
				}

				this._displayName = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Name of the service handling the task.
		/// </summary>
		[StringLength(180)]
		[Alias("ServiceName")]
		public string ServiceName { get; set; }

		/// <summary>
		/// Error message of the task.
		/// </summary>
		[StringLength(500)]
		[Alias("ErrorMessage")]
		public string ErrorMessage
		{
			get => this._errorMessage;

			set
			{
				if (this._errorMessage == value)
				{
					return;
				}

				this._errorMessage = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Error description of the message.
		/// </summary>
		[Alias("ErrorDescription")]
		public string ErrorDescription
		{
			get => this._errorDescription;

			set
			{
				if (this._errorDescription == value)
				{
					return;
				}

				this._errorDescription = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Flag if the task is locked / or has been locked - while it is processing.
		/// </summary>
		[Alias("IsLocked")]
		[Default(0)]
		public bool IsLocked
		{
			get => this._isLocked;

			set
			{
				if (this._isLocked == value)
				{
					return;
				}

				this._isLocked = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Flag proviruje odkladanie operacie na neurčité obdobie. Task sa v takom stave nespustí pozadím.
		/// </summary>
		[Alias("IsPostponed")]
		[Default(0)]
		public bool IsPostponed
		{
			get => this._isPostponed;

			set
			{
				if (this._isPostponed == value)
				{
					return;
				}

				this._isPostponed = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Gets the DateTime when the task was created.
		/// </summary>
		[Alias("Created")]
		public DateTime Created
		{
			get => this._created;

			set
			{
				if (this._created == value)
				{
					return;
				}

				this._created = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Gets the current number of tries with execution of this task.
		/// </summary>
		[Alias("Tries")]
		[Default(1)]
		public int Tries
		{
			get => this._tries;

			set
			{
				if (this._tries == value)
				{
					return;
				}

				this._tries = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Gets the DateTime when the task is supposed to be executed. This parameter
		/// is used also when the task is postponed to know from which date it should
		/// be taken (to update) the task in the next runs.
		/// </summary>
		[Alias("Scheduled")]
		public DateTime? Scheduled
		{
			get => this._scheduled;

			set
			{
				if (this._scheduled == value)
				{
					return;
				}

				this._scheduled = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Set to local now whenever the task is inserted or picked for a run. Unlocking stalled
		/// tasks compares against this value.
		/// </summary>
		[Alias("LastTry")]
		public DateTime? LastTry
		{
			get => this._lastTry;

			set
			{
				if (this._lastTry == value)
				{
					return;
				}

				this._lastTry = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// DateTimeOffset value when task reaches its expiration.
		/// After expiration the task is no longer valid and should be deleted.
		/// </summary>
		[Alias("Expires")]
		public DateTime? Expires
		{
			get => this._expires;

			set
			{
				if (this._expires == value)
				{
					return;
				}

				this._expires = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Minutes before the task automatically expires.
		/// </summary>
		[Ignore]
		public int ExpiresInMinutes { get; set; }

		/// <summary>
		/// Serialized string containing user data send to the service by client.
		/// </summary>
		[Alias("UserData")]
		public string UserData { get; set; }

		/// <summary>
		/// Stav tasku v bežiacej aplikácii. Samotný task nevyhodnocuje tento stav a hodnota tu nie je perzistentne uložená.
		/// </summary>
		[Ignore]
		public TaskStatus TaskStatus
		{
			get => this._taskStatus;

			set
			{
				if (this._taskStatus == value)
				{
					return;
				}

				this._taskStatus = value;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Occurs when [property changed].
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the <see cref="E:PropertyChanged" /> event.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
