using System;
using System.Runtime.InteropServices;

using SelroLor.WinRecepcia.Model;


namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// z-poj element
	/// </summary>
	[ComVisible(true)]
	[Guid("444E3C5F-2330-4F45-A3D4-88A6D98E4D34")]
	[ProgId("SpWinRecAxJruzCsEntry")]
	[ClassInterface(ClassInterfaceType.None)]
	public class JruzCsEntry : IAxJruzCsEntry
	{
		#region IAxJruzCsEntry Members

		/// <summary>
		/// Gets abbreviation.
		/// </summary>
		public String Abbreviation { get; set; }


		/// <summary>
		/// Gets codelist element resolution.
		/// </summary>
		public String Description { get; set; }


		/// <summary>
		/// Gets user's displayable name.
		/// </summary>
		public String DisplayName { get; set; }


		/// <summary>
		/// Gets object IDentifier (oid).
		/// </summary>
		public String Oid { get; set; }


		/// <summary>
		/// Gets scheme Name.
		/// </summary>
		public String SchemeName { get; set; }


		/// <summary>
		/// Gets value of z/poj element
		/// </summary>
		public String Value { get; set; }


		/// <summary>
		/// Gets version.
		/// </summary>
		public Int32 Version { get; set; }
		#endregion
	}
}
