/*
 * View model bases on top of CSLA's ViewModelBase that report loading, saving and errors through
 * bindable properties. ShowStatus is the single path that sets LastError, Status, Message and the
 * busy counter. RefreshAsync, Save and VisualizedSaveAsync each call it once with IsBusy true
 * before their work and once more afterwards. That second call, on success or failure, releases
 * the busy count. The editable variants differ in how saving is triggered: ViewModelEdit exposes a
 * plain method, while ViewModelLocalEdit exposes commands whose enabled state depends on
 * CanSaveIfInvalid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Csla.Core;
using Csla.Xaml;

using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Utils;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;

using CommunityToolkit.Mvvm.Input;

namespace SelroLor.CslaNet.ViewModels
{
	/// <summary>
	/// Plain carrier passed to ShowStatus. Text becomes progress text while busy and an info
	/// message otherwise.
	/// </summary>
	public class Status
	{
		public string Text { get; set; }
		public bool IsBusy { get; set; }
		public IMessage Error { get; set; }
	}

	public class ViewModel<T>
	: ViewModelBase<T>
	, IHasProgress
	{
		protected IDialogService DialogService => GetService<IDialogService>();

		private IMessage _lastError;
		public IMessage LastError
		{
			get { return _lastError; }
			// Only an actual change of LastError also raises a change notification for IsBusy.
			set { if(Set(ref _lastError, value,nameof(LastError))) { OnPropertyChanged(nameof(IsBusy)); } }
		}

		private IMessage _status;
		public IMessage Status
		{
			get { return _status; }
			set { Set(ref _status, value); }
		}
		
		/// <summary>
		/// Counter behind VmIsBusy. Each true increments and each false decrements, so two
		/// overlapping operations followed by one completion leave it at 1, still busy.
		/// </summary>
		private int _vmIsBusyCount = 0;
		public bool VmIsBusy
		{
			get { return _vmIsBusyCount > 0; }
			set { if(value) { _vmIsBusyCount++; } else { _vmIsBusyCount--; } OnPropertyChanged(nameof(VmIsBusy)); System.Diagnostics.Debug.WriteLine($"VmIsBusyCount={_vmIsBusyCount}"); }
		}

		/// <summary>
		/// Routes the progress interface's IsBusy to the same counter.
		/// </summary>
		bool IHasProgress.IsBusy { get { return VmIsBusy; } set { VmIsBusy = value; } }

		private bool _isIndeterminate = true;
		public bool IsIndeterminate
		{
			get { return _isIndeterminate; }
			set { Set(ref _isIndeterminate, value); }
		}

		private double _maxValue;
		public double MaxValue
		{
			get { return _maxValue; }
			set { Set(ref _maxValue, value); }
		}

		private string _message;
		public string Message
		{
			get { return _message; }
			set { Set(ref _message, value); }
		}

		private double _minValue;
		public double MinValue
		{
			get { return _minValue; }
			set { Set(ref _minValue, value); }
		}

		private double _value;
		public double Value
		{
			get { return _value; }
			set { Set(ref _value, value); }
		}

		protected void ShowError(IMessage error, bool isBusy = default(bool))
		{
			ShowStatus(new Status { Error = error, IsBusy = isBusy, });
		}

		protected void ShowError(
			string message,
			string title = "Chyba",
			bool isBusy = default(bool)
			) 
		{
			ShowStatus(new Status { Error = new ErrorMessage(message, title), IsBusy = isBusy, });
		}

		/// <summary>
		/// LastError is always overwritten, so a status without an error clears the previous one. A
		/// busy status writes only Message and leaves Status untouched. Setting VmIsBusy last means
		/// a non-busy status decrements the counter, so each busy call must be matched by one
		/// non-busy call.
		/// </summary>
		protected virtual void ShowStatus(Status status)
		{
			LastError = status.Error;
			if (status.IsBusy) 
			{ 
				Message = status.Text; 
			} 
			else 
			{ 
				Status = string.IsNullOrWhiteSpace(status.Text) ? null : new InfoMessage(status.Text);
			}
			VmIsBusy = status.IsBusy;
		}

        /// <summary>
        /// Errors are not rethrown. The method shows the message and returns default(T), and the
        /// busy count is released on both paths.
        /// </summary>
        protected override async Task<T> RefreshAsync<F>(Func<Task<T>> factory)
        {
			ShowStatus(new Status { IsBusy = true, Text = "Načítavam...", });
			var data = default(T);
			try 
			{
				data = await base.RefreshAsync<F>(factory);
				ShowStatus(new Status { IsBusy = false, });
			}
			catch (Exception ex)
			{
				var be = ex as Csla.DataPortalException;
				// For CSLA data portal failures, the business exception's message is shown instead
				// of the wrapper's.
				var message = (be != null) ? be.BusinessExceptionMessage : ex.Message;
				ShowError(message, isBusy: false);
			}
			return data;
		}


		#region Model SETTER

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
		{
			base.OnPropertyChanged(propertyName);
		}

        /// <summary>
        /// Returns whether the value changed, letting callers such as LastError raise extra
        /// notifications only on a real change.
        /// </summary>
        protected bool Set<TField>(ref TField field, TField newValue, [CallerMemberName] string propertyName = "")
		{
			if (System.Collections.Generic.EqualityComparer<TField>.Default.Equals(field, newValue)) { return false; }
			field = newValue;
			OnPropertyChanged(propertyName);
			return true;
		}

		#endregion

		#region Dependency Injection

		private TServiceInstance GetService<TServiceInstance>() // type of service
		{
			// Resolves the service from SimpleIoc.Default on every access rather than caching it.
			return GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<TServiceInstance>();
		}

		#endregion
}
	
	public class ViewModelEdit<T>
	: ViewModel<T>
	where T : ITrackStatus
	{
		public void Cancel()
		{
			DoCancel();
		}

		/// <summary>
		/// async void: a failed save is caught here, like a failed load in RefreshAsync, and shown
		/// as LastError with the busy count released.
		/// </summary>
		public async void Save()
		{
			// A null Model makes the method return without any status change.
			if (Model != null)
			{
				if (Model.IsSavable)
				{
					ShowStatus(new Status { IsBusy = true, Text = "Ukladám...", });
					try
					{
						await SaveAsync();
						ShowStatus(new Status { Text = "Uložené...", });
					}
					catch (Exception ex)
					{
						var be = ex as Csla.DataPortalException;
						ShowError((be != null) ? be.BusinessExceptionMessage : ex.Message, isBusy: false);
					}
				}
				else
				{
					// The non-savable branch sets messages directly and never touches the busy
					// counter, because nothing was marked busy.
					Status = null;
					LastError = new ErrorMessage("Objekt sa nedá uložiť", "Chyba pri ukladaní");
				}
			}
		}
    }

	public class ViewModelLocal<T>
	: ViewModel<T>
	{}

	public class ViewModelLocalEdit<T>
	: ViewModelLocal<T>
	{
		private bool _canSaveIfInvalid = true;
		public bool CanSaveIfInvalid
		{
			get { return _canSaveIfInvalid; }
			// Raises a notification and re-queries SaveCommand on every set, even when the value
			// is unchanged.
			set { _canSaveIfInvalid = value; OnPropertyChanged(); SaveCommand.NotifyCanExecuteChanged(); }
		}

		private RelayCommand _saveCommand, _cancelCommand;

		public RelayCommand SaveCommand
		{
			// Created lazily on first access. The returned Task is discarded, so errors surface
			// only through ShowStatus inside VisualizedSaveAsync.
			get { return _saveCommand ?? (_saveCommand = new RelayCommand(() => VisualizedSaveAsync(), () => CanExecuteSave)); }
		}

		public RelayCommand CancelCommand
		{
			get { return _cancelCommand ?? (_cancelCommand = new RelayCommand(Cancel)); }
		}

		public void Cancel()
		{
			DoCancel();
		}


		public bool CanExecuteSave
		{
			// When CanSaveIfInvalid is true, any dirty model can be saved even if it is invalid;
			// when false, CSLA's CanSave decides.
			get { return CanSaveIfInvalid ? IsDirty : CanSave; }
		}

		public async Task VisualizedSaveAsync()
		{
			ShowStatus(new Status { IsBusy = true, Text = "Ukladám...", });
			try
			{
				await SaveAsync();
				ShowStatus(new Status { Text = "Uložené.", });
			}
			catch (Exception ex)
			{
				var be = ex as Csla.DataPortalException;
				// Prefers the inner business exception's message, then the portal exception's own
				// message, then the raw exception message.
				var message = (be != null) ? ((be.BusinessException != null) ? be.BusinessException.Message : be.Message) : ex.Message;
				ShowError(message, "Error", isBusy: false);
			}
			// Runs after both success and failure, so bound buttons re-read CanExecuteSave.
			SaveCommand.NotifyCanExecuteChanged();
		}
	}
}
