/*
 * Holds one vaccination as a local model. It mixes coded eHealth data (amount, vaccine, dose
 * order, reactions, state) with local IDs and the Wa-prefixed fields. The Vaccine setter keeps
 * VaccineJruzId in step with the chosen local drug. FillWinAmbFields merges a stored copy into an
 * instance built from eHealth data: it copies the local IDs and Wa fields, and then the local IDs
 * of reactions matched by ExtId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.DataAnnotations;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;

namespace SelroLor.EHealth.Ui.Model
{
  public class Vaccination
  {
    /// <summary>
    /// Backing field, so that assigning Vaccine can also update VaccineJruzId.
    /// </summary>
    private LiekDbPoco _vaccine;

    public int Id { get; set; }
    public int DoctorId { get; set; }
    public int HProProfileId { get; set; }
    public int PatientId { get; set; }
    public DateTime ExecutedDateTime { get; set; }
    public string WaAmountValue { get; set; }
    public string WaApplication { get; set; }
    public string WaBatch { get; set; }
    public string WaContraindication { get; set; }
    public string WaContraindicationNote { get; set; }
    public int? WaDoseNumber { get; set; }
    public string WaKind { get; set; }
    public DateTime? WaScheduledDateTime { get; set; }
    /// <summary>
    /// A plain bool, unlike most Wa fields, so it defaults to false.
    /// </summary>
    public bool WaSideEffects { get; set; }
    public string WaVaccinationCode { get; set; }
    public string WaVaccinationName { get; set; }
    public string WaVaccineAddition { get; set; }
    public string WaVaccineCode { get; set; }
    public string WaVaccineCountry { get; set; }
    public string WaVaccineName { get; set; }
    public string WaVaccineProducer { get; set; }
    public string WaPatientBirthNumber { get; set; }
    public string WaPatientStreet { get; set; }
    public string WaPatientHouseNumber { get; set; }
    public JruzCodingSchemeEntry AmountUnit { get; set; }
    public double AmountValue { get; set; }
    public string Batch { get; set; }
    /// <summary>
    /// DoseOrder may be null while DosesCount always has a value; the eHealth mapping fills both
    /// with 1 when dose data is missing.
    /// </summary>
    public int? DoseOrder { get; set; }
    public int DosesCount { get; set; }
    public JruzExtId ExtId { get; set; }
    public StavZaznamu StavZaznamu { get; set; }
    public EHealthSendState EHealthSendState { get; set; }
    public bool IsLastDose { get; set; }
    /// <summary>
    /// Assigning a drug rebuilds VaccineJruzId from its JruzId, and assigning null resets it to an
    /// empty JruzEntity. Setting VaccineJruzId directly does not touch Vaccine, so the two can
    /// diverge.
    /// </summary>
    public LiekDbPoco Vaccine
    {
      get => _vaccine;
      set
      {
        _vaccine = value;
        VaccineJruzId = value != null ? JruzEntity.Liek(value.JruzId) : new JruzEntity();
      }
    }
    public JruzEntity VaccineJruzId { get; set; }
    public string VaccineNote { get; set; }
    public IList<VaccinationReaction> Reactions { get; set; }
    public string VaccinationNote { get; set; }
    public JruzCodingSchemeEntry VaccinationType { get; set; }
    public IList<JruzCodingSchemeEntry> VaccinationKinds { get; set; }

    /// <summary>
    /// Overwrites this instance's local IDs and every Wa field with the values from vax, including
    /// nulls. The eHealth-derived fields stay as they are. A null vax leaves everything unchanged.
    /// </summary>
    internal void FillWinAmbFields(Vaccination vax)
    {
      if (vax == null)
        return;

      DoctorId = vax.DoctorId;
      HProProfileId = vax.HProProfileId;
      Id = vax.Id;
      PatientId = vax.PatientId;
      WaApplication = vax.WaApplication;
      WaAmountValue = vax.WaAmountValue;
      WaBatch = vax.WaBatch;
      WaContraindication = vax.WaContraindication;
      WaContraindicationNote = vax.WaContraindicationNote;
      WaDoseNumber = vax.WaDoseNumber;
      WaKind = vax.WaKind;
      WaPatientBirthNumber = vax.WaPatientBirthNumber;
      WaPatientHouseNumber = vax.WaPatientHouseNumber;
      WaPatientStreet = vax.WaPatientStreet;
      WaScheduledDateTime = vax.WaScheduledDateTime;
      WaSideEffects = vax.WaSideEffects;
      WaVaccinationCode = vax.WaVaccinationCode;
      WaVaccinationName = vax.WaVaccinationName;
      WaVaccineAddition = vax.WaVaccineAddition;
      WaVaccineCode = vax.WaVaccineCode;
      WaVaccineCountry = vax.WaVaccineCountry;
      WaVaccineName = vax.WaVaccineName;
      WaVaccineProducer = vax.WaVaccineProducer;

      // Reaction IDs are merged only when both lists are non-empty; otherwise the method stops
      // after the scalar copy.
      if ((Reactions?.Count ?? 0) == 0 || (vax.Reactions?.Count ?? 0) == 0)
        return;

      // SingleOrDefault throws when the stored list has more than one reaction with the same ExtId;
      // a reaction with no stored match keeps zero local IDs.
      foreach (VaccinationReaction item in Reactions)
        item.FillWinAmbFields(vax.Reactions.SingleOrDefault(x => x.ExtId == item.ExtId));
    }
  }
}
