using System;
using SelroLor.EHealth;


namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// Class for accessing client's application settings regarding eHealth.
	/// </summary>
	public class EHealthSettings : Connectors.EHealth.Settings
	{

		/// <summary>
		/// Every setting reads from and writes to this host, so no value is cached in this class.
		/// </summary>
		private readonly IAxEHealthHost EHealthHost;


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="eHealthHost"/> is null.</exception>
		/// <param name="eHealthHost">Host for the reference.</param>
		public EHealthSettings(IAxEHealthHost eHealthHost)
		{
			// A null host is rejected here so that no property accessor needs its own null check.
			EHealthHost = eHealthHost ?? throw new ArgumentNullException(nameof(eHealthHost));
		}


		/// <summary>
		/// Defines if the application shall use eHealth module functions.
		/// </summary>
		/// <value><c>true</c> if the application shall use eHealth module functions; otherwise <c>false</c>.</value>
		public override bool ShallUseEHealth
		{
			// Both the getter and the setter go straight to the host, so changes are visible to
			// the host application at once.
			get => EHealthHost.ShallUseEHealth;
			set => EHealthHost.ShallUseEHealth = value;
		}


		/// <summary>
		/// Defines if the eHealth client is suspended for the current user.
		/// </summary>
		/// <value><c>true</c> if the eHealth client is suspended for the current user; otherwise <c>false</c>.</value>
		public override bool IsSuspendedPerUser
		{
			get => EHealthHost.IsSuspendedPerUser;
			set => EHealthHost.IsSuspendedPerUser = value;
		}


		/// <summary>
		/// Gets unique installation identification.
		/// </summary>
		/// <value>The installation identifier.</value>
		public override string InstallationId => EHealthHost.InstallationId;


		/// <summary>
		/// A type of the security based on certificates used while accessing the eHealth service.
		/// </summary>
		/// <value>The type of the security.</value>
		public override SelroLor.EHealth.SecurityType SecurityType
		{
			// Read and written on the host; this class does no validation of the value.
			get => (SelroLor.EHealth.SecurityType)EHealthHost.SecurityType;
			set => EHealthHost.SecurityType = (SecurityType)value;
		}


	}
}
