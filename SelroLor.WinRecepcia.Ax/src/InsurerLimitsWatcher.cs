using NLog;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using InsurerLimitsWatcherWPF = SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.View.InsurerLimitsWatcher;

namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// Represents a COM wrapper for InsurerLimitsWatcher WPF control.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("88C7D58B-6C69-4E54-837C-2FC04995D8C3")]
	[ProgId("SpWinRecAxInsurerLimitsWatcher")]
	[ComSourceInterfaces(typeof(IAxInsuranceLimitsWatcherEvents))]
	public class InsurerLimitsWatcher : IAxInsuranceLimitsWatcher
	{
		#region Constructor, nested classes, properties

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="insurerLimitsWatcher">The InsurerLimitsWatcher instance to be used.</param>
		public InsurerLimitsWatcher(InsurerLimitsWatcherWPF insurerLimitsWatcher)
		{
			// Logger is a static property set in its initializer, so it is ready before the
			// constructor runs.
			Logger?.Trace("ctor BEGIN");
			InsurerLimitsWatcherWpf = insurerLimitsWatcher;
			// The subscription is never removed, so the WPF control keeps this wrapper alive for
			// as long as it lives.
			InsurerLimitsWatcherWpf.InsurersSettingsChanged += InsurerLimitsWatcherWpf_InsurersSettingsChanged;
			Logger?.Trace("ctor END");
		}


		/// <summary>
		/// Handles WPF event and raises its equivalent for clients of this COM wrapper.
		/// </summary>
		/// <param name="insurersSettings">The input parameter for the event.</param>
		private void InsurerLimitsWatcherWpf_InsurersSettingsChanged(InsurersSettings insurersSettings)
		{
			// A null Insurers list would throw in GetInsurersString.
			var insurers = GetInsurersString(insurersSettings.Insurers);
			var shallShowNullCodeCount = insurersSettings.ShallShowNullCodeCount;
			// Passes the settings to COM clients as a flat string, because the model types are not
			// COM-visible.
			RaiseInsurersSettingsChangedEvent(insurers, shallShowNullCodeCount);
		}


		/// <summary>
		/// A connection string to the database to be shown.
		/// </summary>
		public string ConnectionString { get => InsurerLimitsWatcherWpf.ConnectionString; set => InsurerLimitsWatcherWpf.ConnectionString = value; }
		

		/// <summary>
		/// A date that is considered to be as the current.
		/// </summary>
		public DateTime CurrentDate { get => InsurerLimitsWatcherWpf.CurrentDate; set => InsurerLimitsWatcherWpf.CurrentDate = value; }


		/// <summary>
		/// Gets or sets a value indicating whether this instance is enabled.
		/// </summary>
		/// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
		public bool IsEnabled { get => InsurerLimitsWatcherWpf.IsEnabled; set => InsurerLimitsWatcherWpf.IsEnabled = value; }


		/// <summary>
		/// Gets or sets a value indicating whether the control toolbar is visible.
		/// </summary>
		/// <value><c>true</c> if the control toolbar is visible; otherwise, <c>false</c>.</value>
		public bool IsToolbarVisible { get => InsurerLimitsWatcherWpf.IsToolbarVisible; set => InsurerLimitsWatcherWpf.IsToolbarVisible = value; }


		/// <summary>
		/// Gets or sets a value indicating whether this instance is visible.
		/// </summary>
		/// <value><c>true</c> if this instance is visible; otherwise, <c>false</c>.</value>
		public bool IsVisible { get => InsurerLimitsWatcherWpf.Visibility == System.Windows.Visibility.Visible; set => InsurerLimitsWatcherWpf.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; }


		/// <summary>
		/// Gets or sets a value indicating whether to show the number of providers with insurer code equal null.
		/// </summary>
		/// <value><c>true</c> if to show the number of providers with insurer code equal null; otherwise, <c>false</c>.</value>
		public bool ShallShowNullCodeCount { get => InsurerLimitsWatcherWpf.ShallShowNullCodeCount; set => InsurerLimitsWatcherWpf.ShallShowNullCodeCount = value; }


		/// <summary>
		/// Gets the wrapped WPF control.
		/// </summary>
		/// <value>The wrapped WPF control.</value>
		public InsurerLimitsWatcherWPF InsurerLimitsWatcherWpf { get; }


		/// <summary>
		/// A logger.
		/// </summary>
		private static Logger Logger { get; } = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Occurs when the 'Refresh' button is clicked and the refreshing was done successfuly.
		/// </summary>
		[ComVisible(false)]
		public delegate void RefreshFinishedEventHandler();
		
		/// <summary>
		/// Occurs when the 'Refresh' button is clicked and the refreshing was done successfuly.
		/// </summary>
		public event RefreshFinishedEventHandler RefreshFinished = null;

		/// <summary>
		/// Occurs when the InsurersSettings changes.
		/// </summary>
		/// <param name="insurersSettings">The insurers and their month limits.</param>
		/// <param name="shallShowNullCodeCount">Indicates whether to show the count of providers insurer code of which equals null.</param> 
		[ComVisible(false)]
		public delegate void InsurersSettingsChangedEventHandler(string insurersSettings, bool shallShowNullCodeCount);

		/// <summary>
		/// Occurs when the insurerse settings change.
		/// </summary>
		public event InsurersSettingsChangedEventHandler InsurersSettingsChanged = null;

		#endregion Constructor, nested classes, properties


		#region COM interface methods

		/// <summary>
		/// Gets insurers' settings from the control at once.
		/// </summary>
		/// <param name="insurers">The parameter to store insurers to.</param>
		/// <param name="shallShowNullCodeCount">The parameter to store 'shallShowNullCodeCount' setting to.</param>
		public void FillInsurersSettings(out string insurers, out bool shallShowNullCodeCount)
		{
			// Returns both values in one call so that COM clients need only a single round trip.
			shallShowNullCodeCount = InsurerLimitsWatcherWpf.ShallShowNullCodeCount;
			insurers = GetInsurersString(InsurerLimitsWatcherWpf.Insurers);
		}


		/// <summary>
		/// The Refresh method.
		/// </summary>
		public void Refresh()
		{
			// Reloads only the month of CurrentDate; the day part is ignored.
			ShowMonth(InsurerLimitsWatcherWpf.CurrentDate.Year, InsurerLimitsWatcherWpf.CurrentDate.Month);
		}


		/// <summary>
		/// Adds an insurer to the internal list. It allows to pass as a month limit null value.
		/// </summary>
		/// <param name="code">The data of the insurer.</param>
		/// <param name="name">The data of the insurer.</param>
		/// <param name="monthLimit">The data of the insurer.</param>
		public void SetInsurer(string code, string name, int monthLimit)
		{
			// monthLimit is a non-nullable int, so a null limit cannot come in through this COM
			// signature.
			InsurerLimitsWatcherWpf.SetInsurer(code, name, monthLimit);
		}


		/// <summary>
		/// Shows the month quotations for a given year and month.
		/// </summary>
		/// <param name="year">A year for which the quotations will be retrieved.</param>
		/// <param name="month">A month for which the quotations will be retrieved.</param>
		public void ShowMonth(int year, int month)
		{
			// The finished event is raised right after the control's ShowMonth returns, with
			// nothing here checking whether that call succeeded.
			InsurerLimitsWatcherWpf.ShowMonth(year, month);
			RaiseRefreshFinishedEvent();
		}

		#endregion COM interface methods


		#region Helpers

		/// <summary>
		/// Raises the <see cref="RefreshFinished"/> event.
		/// </summary>
		private void RaiseRefreshFinishedEvent()
		{
			// Does nothing when no COM client has subscribed.
			RefreshFinished?.Invoke();
		}


		/// <summary>
		/// Raises the <see cref="InsurersSettingsChanged"/> event.
		/// </summary>
		/// <param name="insurersSettings">The insurers and their month limits.</param>
		/// <param name="shallShowNullCodeCount">Indicates whether to show the count of providers insurer code of which equals null.</param>
		private void RaiseInsurersSettingsChangedEvent(string insurersSettings, bool shallShowNullCodeCount)
		{
			InsurersSettingsChanged?.Invoke(insurersSettings, shallShowNullCodeCount);
		}


		/// <summary>
		/// Each insurer becomes one "code;name;limit" line ending in "\n", for example
		/// "25;Name;100\n". An empty list gives an empty string. A semicolon inside a name would
		/// break the field split.
		/// </summary>
		private string GetInsurersString(IList<Insurer> insurers)
		{
			// The string is built by concatenation, so the cost grows with the square of the
			// insurer count, which suits only short lists.
			string result = string.Empty;
			foreach (var insurer in insurers)
				result += $"{insurer.Code};{insurer.Name};{insurer.MonthLimit}\n";
			return result;
		}

		#endregion Helpers
	}
}
