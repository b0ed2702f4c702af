/*
 * Holds one adverse reaction to a vaccination: local database IDs, eHealth identifiers and state,
 * and the reaction details. IsLocalRecord and IsOwnRecord are flags that ServiceStack's Ignore
 * attribute keeps out of persisted columns. FillWinAmbFields copies local IDs from a stored copy
 * onto a reaction built from eHealth data.
 */
using System;
using SelroLor.EHealth.Api;
using ServiceStack.DataAnnotations;

namespace SelroLor.EHealth.Ui.Model
{
  public class VaccinationReaction
  {
    public int Id { get; set; }
    public int VaccinationId { get; set; }
    public int DoctorId { get; set; }
    public int HProProfileId { get; set; }
    [IgnoreAttribute]
    public bool IsLocalRecord => Id != 0;
    [IgnoreAttribute]
    public bool IsOwnRecord { get; internal set; }

    public PrejavNeziaducejReakcie AdverseReactionBehaviour { get; set; }
    public Alergen Allergen { get; set; }
    public StavZaznamu StavZaznamu { get; set; }
    public EHealthSendState EHealthSendState { get; set; }
    public JruzExtId ExtId { get; set; }
    public string Note { get; set; }
    public DateTime? ObservationDate { get; set; }
    public JruzCodingSchemeEntry? ReactionType { get; set; }
    public JruzExtId? VaccinationExtId { get; set; }

    /// <summary>
    /// Only the four local IDs are copied; the eHealth fields and the note stay as they are. A null
    /// argument, meaning no stored match, leaves the IDs at zero.
    /// </summary>
    internal void FillWinAmbFields(VaccinationReaction vaccinationReaction)
    {
      if (vaccinationReaction == null)
        return;
      DoctorId = vaccinationReaction.DoctorId;
      HProProfileId = vaccinationReaction.HProProfileId;
      Id = vaccinationReaction.Id;
      VaccinationId = vaccinationReaction.VaccinationId;
    }
  }
}
