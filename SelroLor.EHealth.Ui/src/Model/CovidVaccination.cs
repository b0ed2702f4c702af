/*
 * Extends Vaccination with Mez-prefixed fields: an integer ID, a next-dose-planned flag, planned
 * and actual dose-order and revaccination texts, a place ID and an optional order number.
 */
namespace SelroLor.EHealth.Ui.Model
{
  public class CovidVaccination : Vaccination
  {
    public int MezCovidVaccinationId { get; set; }

    public bool MezNextDosePlannedByHcp { get; set; }

    public string MezDoseOrderPlanned { get; set; }

    public string MezDoseOrder { get; set; }

    public string MezRevaccinationInfoPlanned { get; set; }

    public string MezRevaccinationInfo { get; set; }

    public string MezVaccinationPlaceId { get; set; }

    public int? MezOrderNumber { get; set; }
  }
}
