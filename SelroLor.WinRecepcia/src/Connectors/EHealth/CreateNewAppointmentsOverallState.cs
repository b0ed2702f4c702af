/*
 * Pairs an EhError with an EHealthSendState in one object whose properties are both settable.
 */
using SelroLor.EHealth;
using SelroLor.EHealth.Ui.Model;

namespace SelroLor.WinRecepcia.Connectors.EHealth
{
	internal class CreateNewAppointmentsOverallState
	{
		public EhError EhError { get; set; }
		public EHealthSendState SendState { get; set; }
	}
}
