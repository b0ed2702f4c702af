/*
 * Presents one vaccination row that can come from three sources: a recorded eHealth vaccination, a
 * planned eHealth vaccination, or a local Vaccination (or CovidVaccination). The eHealth-record
 * constructor builds a Vaccination from the API record, setting local IDs to zero, the send state
 * to Ok and every Wa field to empty. Executed details are copied only when the record was
 * performed; a canceled one is kept in CanceledVaccination instead. The computed flags then tell
 * apart eHealth-sourced and locally stored rows.
 */
using System.Collections.Generic;
using ServiceStack;
using SelroLor.EHealth.Api;


namespace SelroLor.EHealth.Ui.Model
{
  public class OckovaciZaznamEx
  {
    /// <summary>
    /// Missing dose data defaults to dose order 1, dose count 1 and not-last-dose.
    /// </summary>
    public OckovaciZaznamEx(SelroLor.EHealth.Api.OckovaciZaznam original)
    {
      this.Original = original;
      this.Vaccination = new Vaccination
      {
        DoctorId = 0,
        DoseOrder = original.OckovaciaDavka?.PoradieDavky ?? 1,
        DosesCount = original.OckovaciaDavka?.PocetDavok ?? 1,
        StavZaznamu = original.StavZaznamu,
        EHealthSendState = EHealthSendState.Ok,
        ExtId = original.Id,
        HProProfileId = 0,
        Id = 0,
        IsLastDose = original.OckovaciaDavka?.PoslednaDavka ?? false,
        PatientId = 0,
        Reactions = TransformReactionsFromEh(original.ReakcieNaOckovanie),
        VaccinationKinds = original.DruhyOckovani,
        VaccinationNote = original.Poznamka,
        VaccinationType = original.TypOckovania,
        WaApplication = null,
        WaAmountValue = null,
        WaBatch = null,
        WaContraindication = null,
        WaContraindicationNote = null,
        WaDoseNumber = null,
        WaKind = null,
        WaPatientBirthNumber = null,
        WaPatientHouseNumber = null,
        WaPatientStreet = null,
        WaScheduledDateTime = null,
        WaSideEffects = false,
        WaVaccinationCode = null,
        WaVaccinationName = null,
        WaVaccineAddition = null,
        WaVaccineCode = null,
        WaVaccineCountry = null,
        WaVaccineName = null,
        WaVaccineProducer = null,
      };
      // Performed data takes precedence. If the record has neither executed nor canceled data, the
      // amount, batch and date keep their defaults.
      if (original.VykonaneOckovanie != null)
      {
        // A missing unit or vaccine becomes an empty instance rather than null, and a missing
        // amount becomes 0.
        this.Vaccination.AmountUnit = original.VykonaneOckovanie.Vakcina?.Mnozstvo?.Jednotka ?? new JruzCodingSchemeEntry();
        this.Vaccination.AmountValue = original.VykonaneOckovanie.Vakcina?.Mnozstvo?.Hodnota ?? 0;
        this.Vaccination.Batch = original.VykonaneOckovanie.Vakcina?.Sarza ?? null;
        this.Vaccination.ExecutedDateTime = original.VykonaneOckovanie.DatumACasVykonaniaOckovania;
        this.Vaccination.VaccineJruzId = original.VykonaneOckovanie.Vakcina?.OckovaciaLatka ?? new JruzEntity();
        this.Vaccination.VaccineNote = original.VykonaneOckovanie.Vakcina?.Poznamka;
      }
      else if (original.ZruseneOckovanie != null)
      {
        this.CanceledVaccination = original.ZruseneOckovanie;
      }
    }

    /// <summary>
    /// True for rows built from an eHealth record or from a planned vaccination, and false for rows
    /// built from a local Vaccination.
    /// </summary>
    public bool IsEHealthRecord => this.Original != null || this.PlannedVaccination != null;

    /// <summary>
    /// Rows built from eHealth start with Id 0, so they count as local only after a stored ID is
    /// filled in, for example by Vaccination.FillWinAmbFields.
    /// </summary>
    public bool IsLocalRecord => this.Vaccination != null && this.Vaccination.Id != 0;

    /// <summary>
    /// Not set by any constructor, so it reads false until assembly code assigns it.
    /// </summary>
    public bool IsOwnRecord { get; internal set; }

    /// <summary>
    /// A planned-only row has no Vaccination, so it reports Platny.
    /// </summary>
    public StavZaznamu StavZaznamu => this.Vaccination?.StavZaznamu ?? StavZaznamu.Platny;

    /// <summary>
    /// Maps each API reaction to a local VaccinationReaction with zero local IDs and send state Ok.
    /// A null or empty input gives an empty list, never null.
    /// </summary>
    private IList<SelroLor.EHealth.Ui.Model.VaccinationReaction> TransformReactionsFromEh(IList<ReakciaNaOckovanie> reakcieNaOckovanie)
    {
      List<SelroLor.EHealth.Ui.Model.VaccinationReaction> result = new List<SelroLor.EHealth.Ui.Model.VaccinationReaction>();
      if (reakcieNaOckovanie == null || reakcieNaOckovanie.Count == 0)
        return result;
      for (int index = 0; index < reakcieNaOckovanie.Count; ++index)
      {
        result.Add(new SelroLor.EHealth.Ui.Model.VaccinationReaction()
        {
          AdverseReactionBehaviour =  reakcieNaOckovanie[index].PrejavNeziaducejReakcie,
          Allergen = reakcieNaOckovanie[index].Alergen,
          DoctorId = 0,
          EHealthSendState = EHealthSendState.Ok,
          ExtId = reakcieNaOckovanie[index].Id,
          HProProfileId = 0,
          Id = 0,
          Note = reakcieNaOckovanie[index].Poznamka,
          ObservationDate = reakcieNaOckovanie[index].DatumSpozorovania,
          ReactionType = reakcieNaOckovanie[index].TypReakcie,
          StavZaznamu = reakcieNaOckovanie[index].StavZaznamu,
          VaccinationExtId = reakcieNaOckovanie[index].IdOckovaciehoZaznamu,
          VaccinationId = 0,
        });
      }
      return result;
    }

    /// <summary>
    /// This constructor leaves Vaccination null, and StavZaznamu copes with that.
    /// </summary>
    public OckovaciZaznamEx(SelroLor.EHealth.Api.PlanovaneOckovanie plannedVaccination)
    { 
      this.PlannedVaccination = plannedVaccination;
    }

    public OckovaciZaznamEx(SelroLor.EHealth.Ui.Model.Vaccination vaccination)
    {
      Vaccination = vaccination;
    }

    /// <summary>
    /// The COVID record is stored through its Vaccination base type, so its Mez fields need a cast
    /// to reach.
    /// </summary>
    public OckovaciZaznamEx(SelroLor.EHealth.Ui.Model.CovidVaccination covidVaccination)
    {
      Vaccination = covidVaccination;
    }

    public ZruseneOckovanie CanceledVaccination { get; private set; } = null;
    public OckovaciZaznam Original { get; private set; } = null;
    public PlanovaneOckovanie PlannedVaccination { get; private set; } = null;
    public Vaccination Vaccination { get; private set; }
  }
}
