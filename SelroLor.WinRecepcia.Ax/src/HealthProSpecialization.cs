using System.ComponentModel;
using System.Runtime.InteropServices;


namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// A COM-visible specialization; the explicit interface members map onto the inherited model
	/// properties.
	/// </summary>
	[ComVisible(true)]
	[Description("Špecializácia zdravotníckeho pracovníka.")]
	[Guid("ECC777F8-03F8-4DC2-96F3-9B4912F6E563")]
	[ProgId("SpWinRecAxHealthProSpecialization")]
	[ClassInterface(ClassInterfaceType.None)]
	public class HealthProSpecialization : Model.HealthProSpecialization, IAxHealthProSpecialization
	{

		#region IAxHealthProSpecialization Members

		/// <summary>
		/// ID špecializácie.
		/// </summary>
		int IAxHealthProSpecialization.Id
		{
			get => Id;
			set => Id = value;
		}


		/// <summary>
		/// Kód špecializácie.
		/// </summary>
		string IAxHealthProSpecialization.Code
		{
			get => Code;
			set => Code = value;
		}


		/// <summary>
		/// Popis špecializácie.
		/// </summary>
		string IAxHealthProSpecialization.Description
		{
			get => Description;
			set => Description = value;
		}


		/// <summary>
		/// Zobrazovaný názov špecializácie.
		/// </summary>
		string IAxHealthProSpecialization.DisplayName
		{
			get => DisplayName;
			set => DisplayName = value;
		}

		#endregion


		/// <summary>
		/// Copies the instance from another one.
		/// </summary>
		/// <param name="source">The source.</param>
		internal void CopyFrom(Model.HealthProSpecialization source)
		{
			// Abbr and Tags are copied even though the COM interface does not expose them. Tags is
			// assigned by reference, not deep-copied.
			Abbr = source.Abbr;
			Code = source.Code;
			Description = source.Description;
			DisplayName = source.DisplayName;
			Id = source.Id;
			Tags = source.Tags;
		}
	}
}
