/*
 * Exposes the model patient to COM clients, adding only the explicit IAxPatient mapping of Fax.
 */
using SelroLor.WinRecepcia.Data.Interfaces;
using System.Runtime.InteropServices;


namespace SelroLor.WinRecepcia.Ax
{
	[ComVisible(true)]
	[Guid("5FAB5BE7-F91E-44D4-A209-885AF142B3D9")]
	[ProgId("SpWinRecAxPatient")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Patient : Model.Patient, IPatient, IAxPatient
	{
		#region IAxPatient members

		/// <summary>
		/// Reads and writes the inherited Fax property directly.
		/// </summary>
		string IAxPatient.Fax { get => Fax; set => Fax = value; }

		#endregion IAxPatient members
	}
}
