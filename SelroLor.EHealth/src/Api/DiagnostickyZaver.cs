using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Diagnóza z vykonanej návštevy
	/// </summary>
	public class DiagnostickyZaver {
		/// <summary>
		/// Identifikátor diagnózy
		/// </summary>
		[CanBeNull]
		public Diagnoza Diagnoza { get; set; }

		/// <summary>
		/// Príznak, či diagnóza je hlavná
		/// </summary>
		[CanBeNull]
		public bool? HlavnaDiagnoza { get; set; }

		/// <summary>
		/// Príznak diagnózy, ktorá ovplyvňuje život pacienta
		/// </summary>
		[CanBeNull]
		public bool? ZivotOvplyvnujucaDiagnoza { get; set; }
	}
}
