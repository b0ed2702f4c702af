/*
 * Four empty subclasses give other names to the vaccination info data types from
 * SelroLor.EHealth.Bl.Vaccination. Each adds no members, so it behaves exactly like its base. Each
 * is marked Obsolete without the error flag, so any use draws a compiler warning carrying its
 * message.
 */
using System;
using SelroLor.EHealth.Bl.Vaccination;

namespace SelroLor.EHealth.Ui.Data {
	[Obsolete("Nepoužívať.\nOdstrániť po čase, za ktorý by sa to mohlo 'minúť' z fronty od lekárov.")]
	public class ZapisOckovanieInfoData : SendVaccinationInfoData {
	}
	[Obsolete("Nepoužívať.\nOdstrániť po čase, za ktorý by sa to mohlo 'minúť' z fronty od lekárov.")]
	public class StornujOckovanieInfoData : CancelVaccinationInfoData {
	}
	[Obsolete("Nepoužívať.\nOdstrániť po čase, za ktorý by sa to mohlo 'minúť' z fronty od lekárov.")]
	public class ZapisReakcieNaOckovanieInfoData : SendVaccinationReactionInfoData {
	}
	[Obsolete("Nepoužívať.\nOdstrániť po čase, za ktorý by sa to mohlo 'minúť' z fronty od lekárov.")]
	public class StornujReakciuNaOckovanieInfoData : CancelVaccinationReactionInfoData {
	}
}
