/*
 * Exposes the model user to COM clients, adding explicit IAxUser members that forward HomePhone
 * and Mobile.
 */
using SelroLor.WinRecepcia.Data.Interfaces;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace SelroLor.WinRecepcia.Ax
{
	[ComVisible(true)]
	[Description("Používateľ.")]
	[Guid("95F84926-8CCF-4F83-A2E3-216F2C3585C1")]
	[ProgId("SpWinRecAxUser")]
	[ClassInterface(ClassInterfaceType.None)]
	public class User : Model.User, IUser, IAxUser
	{
		#region IAxUser members

		/// <summary>
		/// A write through the interface changes the inherited model property itself.
		/// </summary>
		string IAxUser.HomePhone { get => HomePhone; set => HomePhone = value; }
		string IAxUser.Mobile { get => Mobile; set => Mobile = value; }

		#endregion
	}
}
