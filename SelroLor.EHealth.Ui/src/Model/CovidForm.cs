/*
 * Holds one COVID-19 form for a patient as a flat set of settable properties. It splits into two
 * regions: local database and state fields, and a large block of patient, address, ordering,
 * triage and symptom fields. Only PersonalNumerOrPersonalId computes anything; it chooses between
 * the two identity numbers. Most answers use nullable types, so an unanswered question stays null
 * and is kept apart from an explicit false or zero.
 */
using SelroLor.EHealth.Api;
using System;
using System.ComponentModel;

namespace SelroLor.EHealth.Ui.Model
{
  public class CovidForm
  {
    #region SP

    [Description("SP atribút.\nPrázdny, ak sa jedná o novú alebo rozpracovanú (ešte neodoslanú) žiadosť.\nNeprázdny, ak ide o už odoslanú žiadosť.")]
    public string Covid19Pass { get; set; }

    /// <summary>
    /// The Obsolete attribute makes the compiler warn at each use, and the internal setter means
    /// code outside this assembly and its friends can only read the value.
    /// </summary>
    [Obsolete("Nepoužité. V ďalších verziách bude odstránené, ak sa nik neohlási, že to používa (hoci sa to nenapĺňa).")]
    [Description("SP atribút.\nJSON poslednej chyby pri volaní.")]
    public string EhErrorJson { get; internal set; }

    /// <summary>
    /// A plain int, so a new form that has never been stored reads zero here.
    /// </summary>
    [Description("SP atribút.\nIdentifikátor v DB.")]
    public int Id { get; set; }

    [Description("SP atribút.\nIdentifikátor pacienta v DB.")]
    public int PatientId { get; set; }

    /// <summary>
    /// PersonalNumber wins whenever it holds any non-whitespace text, otherwise PersonalId is used,
    /// otherwise the empty string, so callers never get null. For example, PersonalNumber "  " with
    /// PersonalId "A1" gives "A1"; if both are null the result is "". The chosen value is returned
    /// untrimmed.
    /// </summary>
    public string PersonalNumerOrPersonalId => !string.IsNullOrWhiteSpace(this.PersonalNumber) ? this.PersonalNumber : !string.IsNullOrWhiteSpace(this.PersonalId) ? this.PersonalId : string.Empty;

    #endregion SP

    #region EluvidModel-OI-STANDARD

    /// <summary>
    /// These two flags are plain bools, unlike the nullable answers below, so they read false until
    /// they are set.
    /// </summary>
    public bool HasReceivedResults { get; set; }
    public bool IsCanceled { get; set; }
    public string Surname { get; set; }
    public string GivenNames { get; set; }
    public string Nationality { get; set; }
    /// <summary>
    /// Sex and DateOfBirth are non-nullable, so an unfilled form reads the enum's zero value and
    /// DateTime.MinValue rather than null.
    /// </summary>
    public Sex Sex { get; set; }
    public DateTime DateOfBirth { get; set; }
    public string PersonalNumber { get; set; }
    public string PersonalId { get; set; }
    public string IdentificationCardNumber { get; set; }
    public string SurnameAtBirth { get; set; }
    /// <summary>
    /// The quarantine type, dates and address coordinates are nullable, so a form without
    /// quarantine data can leave them all null.
    /// </summary>
    public QuarantineType? QuarantineType { get; set; }
    public DateTime? QuarantineStart { get; set; }
    public DateTime? QuarantineEnd { get; set; }
    public string QuarantineAddressCountry { get; set; }
    public string QuarantineAddressCity { get; set; }
    public string QuarantineAddressZipCode { get; set; }
    public string QuarantineAddressStreetName { get; set; }
    public string QuarantineAddressStreetNumber { get; set; }
    /// <summary>
    /// Coordinates are decimals rather than doubles, which keeps the entered digits exact.
    /// </summary>
    public decimal? QuarantineAddressLongitude { get; set; }
    public decimal? QuarantineAddressLatitude { get; set; }
    public string PermanentAddressCountry { get; set; }
    public string PermanentAddressCity { get; set; }
    public string PermanentAddressStreetName { get; set; }
    public string PermanentAddressStreetNumber { get; set; }
    public string PermanentAddressZipCode { get; set; }
    public string TemporaryAddressCountry { get; set; }
    public string TemporaryAddressCity { get; set; }
    public string TemporaryAddressStreetName { get; set; }
    public string TemporaryAddressStreetNumber { get; set; }
    public string TemporaryAddressZipCode { get; set; }
    public HealthInsuranceCompany? HealthInsuranceCompany { get; set; }
    public string Phone { get; set; }
    public string Email { get; set; }
    public string OrderingHealthProfessionalCode { get; set; }
    public string OrderingHealthProfessionalGivenName { get; set; }
    public string OrderingHealthProfessionalSurname { get; set; }
    public string OrderingHealthProfessionalPhone { get; set; }
    public string OrderingHealthProfessionalEmail { get; set; }
    public string OrderingHealthProfessionalAddress { get; set; }
    public string OrderingCareProviderCode { get; set; }
    public string OrderingCareProviderSpeciality { get; set; }
    public string OrderingCareProviderName { get; set; }
    public string OrderingCareProviderCin { get; set; }
    public string OrderDiagnose { get; set; }
    public string RequiredScreening { get; set; }
    public DateTime? OrderedAt { get; set; }
    public Triage? Triage { get; set; }
    public DateTime? PlannedOperationDate { get; set; }
    /// <summary>
    /// Each nullable bool below has three states: null (not answered), true and false.
    /// </summary>
    public bool? HasHighTemperature { get; set; }
    /// <summary>
    /// This count and the fever start and end dates are separate fields, and no code here checks
    /// that they agree.
    /// </summary>
    public int? HighTemperatureDurationInDays { get; set; }
    public DateTime? FeverStartedAt { get; set; }
    public DateTime? FeverEndedAt { get; set; }
    public bool? HasContinuousCough { get; set; }
    public bool? HasFatigue { get; set; }
    public bool? HasHeadAches { get; set; }
    public bool? HasHingeAche { get; set; }
    public bool? HasCold { get; set; }
    public bool? HasThrownUp { get; set; }
    public bool? HasHeartPalpitation { get; set; }
    public bool? HasDiarrhea { get; set; }
    public bool? HasAgue { get; set; }
    public bool? HasMucusCough { get; set; }
    public bool? HasDyspnoea { get; set; }
    /// <summary>
    /// InfluenzaVaccineName and InfluenzaVaccineDate sit beside the vaccination flag, but nothing
    /// here ties them to it being true.
    /// </summary>
    public bool? HasInfluenzaVaccination { get; set; }
    public string InfluenzaVaccineName { get; set; }
    public DateTime? InfluenzaVaccineDate { get; set; }
    public bool? HasLostSenseOfSmell { get; set; }
    public bool? HasLostSenseOfTaste { get; set; }
    public bool? HasPneumonia { get; set; }
    public bool? HasHypertension { get; set; }
    public bool? HasCardiovascularDisease { get; set; }
    public bool? HasDiabetes { get; set; }
    public bool? HasOncologicalDisease { get; set; }
    public bool? HasSevereHealthDisability { get; set; }
    public string HealthDisabilityIdCard { get; set; }
    public bool? HasDisabilityPension { get; set; }
    public bool? HasComeFromAbroad { get; set; }
    public bool? IsSmoking { get; set; }
    public string TravelHistory { get; set; }
    public string OtherSymptoms { get; set; }
    public DateTime? InfectionStart { get; set; }
    public string DrugsUsed { get; set; }
    public string SimilarDiseaseOccurence { get; set; }
    /// <summary>
    /// Household counts are nullable ints, so zero and unanswered remain distinct.
    /// </summary>
    public int? HouseHoldPersonsCount { get; set; }
    public int? HouseHoldRoomsNumber { get; set; }
    public string ContagionConcernReasons { get; set; }

    #endregion EluvidModel-OI-STANDARD
  }
}
