using System;


namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// Aplikačné nastavenia.
	/// </summary>
	public class Settings : Model.Settings
	{
		public Settings(Shell shell) : base(shell) { }


		/// <summary>
		/// Definuje, či sú rýchle akcie hlavného ActionCentra rozbalené.
		/// </summary>
		public override Boolean MainActionCenterAreQuickActionsExpanded
		{
			// Defaults to expanded when the shell, proxy or host is not yet available.
			get => AxShell?.UiProxy?.MainFormHost?.AreMainQuickActionsExpandedIniValue ?? true;
			set
			{
				// A write made before the host exists is dropped without any error.
				if (AxShell?.UiProxy?.MainFormHost != null)
					AxShell.UiProxy.MainFormHost.AreMainQuickActionsExpandedIniValue = value;
			}
		}


		/// <summary>
		/// Assumes that the base Shell is always this project's Shell; a cast failure would throw
		/// here.
		/// </summary>
		protected Shell AxShell => (Shell)Shell;
	}
}
