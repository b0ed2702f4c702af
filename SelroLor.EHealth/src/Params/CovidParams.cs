/*
 * Defines the JSON shape of a COVID-19 examination request and of its response. Newtonsoft.Json
 * attributes bind each C# property to a fixed wire name. Most wire names carry a prefix that
 * matches the value kind: v for text, d for dates, n for numbers and b for booleans. The
 * exceptions are enums: Sex and QuarantineType use v, while Triage and the insurer use n. Every
 * DateTime property is routed through JsonDateOnlyConverter instead of Newtonsoft's default date
 * handling. Nullable properties let a caller leave an item unanswered, while the few non-nullable
 * ones always hold a value and fall back to the type's default when never set.
 */
using Newtonsoft.Json;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Converters;
using System;

namespace SelroLor.EHealth.Params
{
	/// <summary>
	/// Request body for the examination call, extending CovidRequestParamsBase with flat properties
	/// only. The regions only group fields for reading and have no effect on serialization, since
	/// the wire name comes solely from each JsonProperty string.
	/// </summary>
	public class ZapisZiadostNaVysetrenieCovid19Vstup : CovidRequestParamsBase
	{
		#region Identifikačné údaje
		[JsonProperty("vSurname")]
		public string Surname { get; set; }
		[JsonProperty("vGivenNames")]
		public string GivenNames { get; set; }
		[JsonProperty("vNationality")]
		public string Nationality { get; set; }
		[JsonProperty("vSex")]
		public Sex Sex { get; set; }
		/// <summary>
		/// DateOfBirth is the only non-nullable date here, so if it is never assigned it holds
		/// DateTime.MinValue instead of null like the other dates.
		/// </summary>
		[JsonProperty("dDateOfBirth"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime DateOfBirth { get; set; }
		[JsonProperty("vIDCardNumber")]
		public string IdentificationCardNumber { get; set; }
		[JsonProperty("vSurnameAtBirth")]
		public string SurnameAtBirth { get; set; }
		#endregion
		#region Karanténa
		/// <summary>
		/// Every quarantine field is nullable or a string, so the whole block can be left unset for
		/// a person who is not in quarantine.
		/// </summary>
		[JsonProperty("vQuarantineType")]
		public QuarantineType? QuarantineType { get; set; }
		[JsonProperty("dQuarantineStart"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime? QuarantineStart { get; set; }
		[JsonProperty("dQuarantineEnd"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime? QuarantineEnd { get; set; }
		[JsonProperty("vQuarantineAddressCountry")]
		public string QuarantineAddressCountry { get; set; }
		[JsonProperty("vQuarantineAddressCity")]
		public string QuarantineAddressCity { get; set; }
		[JsonProperty("vQuarantineAddressZipCode")]
		public string QuarantineAddressZipCode { get; set; }
		[JsonProperty("vQuarantineAddressStreetName")]
		public string QuarantineAddressStreetName { get; set; }
		[JsonProperty("vQuarantineAddressStreetNumber")]
		public string QuarantineAddressStreetNumber { get; set; }
		/// <summary>
		/// Coordinates use decimal? so the digits a caller supplies are kept exactly, without
		/// binary floating-point rounding. Longitude and latitude have separate wire names, so
		/// their declaration order does not matter.
		/// </summary>
		[JsonProperty("nQuarantineAddressLongitude")]
		public decimal? QuarantineAddressLongitude { get; set; }
		[JsonProperty("nQuarantineAddressLatitude")]
		public decimal? QuarantineAddressLatitude { get; set; }
		#endregion
		#region Adresa trvalého pobytu
		[JsonProperty("vPermanentAddressCountry")]
		public string PermanentAddressCountry { get; set; }
		[JsonProperty("vPermanentAddressCity")]
		public string PermanentAddressCity { get; set; }
		[JsonProperty("vPermanentAddressStreetName")]
		public string PermanentAddressStreetName { get; set; }
		[JsonProperty("vPermanentAddressStreetNumber")]
		public string PermanentAddressStreetNumber { get; set; }
		[JsonProperty("vPermanentAddressZipCode")]
		public string PermanentAddressZipCode { get; set; }
		#endregion
		#region Adresa dočasného pobytu
		[JsonProperty("vTemporaryAddressCountry")]
		public string TemporaryAddressCountry { get; set; }
		[JsonProperty("vTemporaryAddressCity")]
		public string TemporaryAddressCity { get; set; }
		[JsonProperty("vTemporaryAddressStreetName")]
		public string TemporaryAddressStreetName { get; set; }
		[JsonProperty("vTemporaryAddressStreetNumber")]
		public string TemporaryAddressStreetNumber { get; set; }
		[JsonProperty("vTemporaryAddressZipCode")]
		public string TemporaryAddressZipCode { get; set; }
		#endregion
		#region Kontaktné údaje
		/// <summary>
		/// The wire name string is spelled nHealtInsuranceCompany and must stay exactly as written.
		/// Changing either it or the property name alters what code and JSON expect.
		/// </summary>
		[JsonProperty("nHealtInsuranceCompany")]
		public HealthInsuranceCompany? HealtInsuranceCompany { get; set; }
		[JsonProperty("vPhone")]
		public string Phone { get; set; }
		[JsonProperty("vEmail")]
		public string Email { get; set; }
		#endregion
		#region Zadávateľ ordinácie
		[JsonProperty("vOrderingHealthProfessionalCode")]
		public string OrderingHealthProfessionalCode { get; set; }
		[JsonProperty("vOrderingHealthProfessionalGivenName")]
		public string OrderingHealthProfessionalGivenName { get; set; }
		[JsonProperty("vOrderingHealthProfessionalSurname")]
		public string OrderingHealthProfessionalSurname { get; set; }
		[JsonProperty("vOrderingHealthProfessionalPhone")]
		public string OrderingHealthProfessionalPhone { get; set; }
		[JsonProperty("vOrderingHealthProfessionalEmail")]
		public string OrderingHealthProfessionalEmail { get; set; }
		[JsonProperty("vOrderingHealthProfessionalAddress")]
		public string OrderingHealthProfessionalAddress { get; set; }
		#endregion
		#region Zadávateľ pracoviska
		[JsonProperty("vOrderingCareProviderCode")]
		public string OrderingCareProviderCode { get; set; }
		[JsonProperty("vOrderingCareProviderSpeciality")]
		public string OrderingCareProviderSpeciality { get; set; }
		[JsonProperty("vOrderingCareProviderName")]
		public string OrderingCareProviderName { get; set; }
		[JsonProperty("vOrderingCareProviderCIN")]
		public string OrderingCareProviderCin { get; set; }
		#endregion
		[JsonProperty("vOrderDiagnose")]
		public string OrderDiagnose { get; set; }
		[JsonProperty("vRequiredScreening")]
		public string RequiredScreening { get; set; }
		/// <summary>
		/// OrderedAt is nullable, unlike DateOfBirth, so an order date may be omitted.
		/// </summary>
		[JsonProperty("dOrderedAt"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime? OrderedAt { get; set; }
		[JsonProperty("nTriage")]
		public Triage? Triage { get; set; }
		#region Zamestnanecké údaje
		/// <summary>
		/// HasPlannedOperation is a plain bool, unlike the questionnaire flags, so it cannot
		/// express "not answered": an unset value is simply false. PlannedOperationDate is optional
		/// alongside it and is not tied to it by any code.
		/// </summary>
		[JsonProperty("bHasPlannedOperation")]
		public bool HasPlannedOperation { get; set; }
		[JsonProperty("dPlannedOperationDate"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime? PlannedOperationDate { get; set; }
		#endregion
		#region Otĝzníky
		/// <summary>
		/// Questionnaire answers use bool?, giving three states: true, false, or null when the
		/// question was not answered.
		/// </summary>
		[JsonProperty("bHasHighTemperature")]
		public bool? HasHighTemperature { get; set; }
		/// <summary>
		/// Duration in days, FeverStartedAt and FeverEndedAt are stored independently. For example,
		/// a start and end three days apart and a duration of 5 are all accepted as given, since
		/// nothing here compares them.
		/// </summary>
		[JsonProperty("nHighTemperatureDurationInDays")]
		public int? HighTemperatureDurationInDays { get; set; }
		[JsonProperty("dFeverStartedAt"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime? FeverStartedAt { get; set; }
		[JsonProperty("dFeverEndedAt"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime? FeverEndedAt { get; set; }
		[JsonProperty("bHasContinuousCough")]
		public bool? HasContinuousCough { get; set; }
		[JsonProperty("bHasFatigue")]
		public bool? HasFatigue { get; set; }
		[JsonProperty("bHasHeadAches")]
		public bool? HasHeadAches { get; set; }
		[JsonProperty("bHasHingeAche")]
		public bool? HasHingeAche { get; set; }
		[JsonProperty("bHasCold")]
		public bool? HasCold { get; set; }
		[JsonProperty("bHasThrownUp")]
		public bool? HasThrownUp { get; set; }
		[JsonProperty("bHasHeartPalpitation")]
		public bool? HasHeartPalpitation { get; set; }
		[JsonProperty("bHasDiarrhea")]
		public bool? HasDiarrhea { get; set; }
		[JsonProperty("bHasAgue")]
		public bool? HasAgue { get; set; }
		[JsonProperty("bHasMucusCough")]
		public bool? HasMucusCough { get; set; }
		[JsonProperty("bHasDyspnoea")]
		public bool? HasDyspnoea { get; set; }
		/// <summary>
		/// The vaccination flag, vaccine name and vaccine date are separate optional values, and no
		/// code here requires a name or date when the flag is true.
		/// </summary>
		[JsonProperty("bHasInfluenzaVaccination")]
		public bool? HasInfluenzaVaccination { get; set; }
		[JsonProperty("vInfluenzaVaccineName")]
		public string InfluenzaVaccineName { get; set; }
		[JsonProperty("dInfluenzaVaccineDate"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime? InfluenzaVaccineDate { get; set; }
		[JsonProperty("bHasLostSenseOfSmell")]
		public bool? HasLostSenseOfSmell { get; set; }
		[JsonProperty("bHasLostSenseOfTaste")]
		public bool? HasLostSenseOfTaste { get; set; }
		#endregion
		#region Rizikové faktory
		[JsonProperty("bHasPneumonia")]
		public bool? HasPneumonia { get; set; }
		[JsonProperty("bHasHypertension")]
		public bool? HasHypertension { get; set; }
		[JsonProperty("bHasCardiovascularDisease")]
		public bool? HasCardiovascularDisease { get; set; }
		[JsonProperty("bHasDiabetes")]
		public bool? HasDiabetes { get; set; }
		[JsonProperty("bHasOncologicalDisease")]
		public bool? HasOncologicalDisease { get; set; }
		[JsonProperty("bHasSevereHealthDisability")]
		public bool? HasSevereHealthDisability { get; set; }
		/// <summary>
		/// The disability card number is free text, kept next to the severe-disability flag without
		/// any link enforced between them.
		/// </summary>
		[JsonProperty("vHealthDisabilityIDCard")]
		public string HealthDisabilityIdCard { get; set; }
		[JsonProperty("bHasDisabilityPension")]
		public bool? HasDisabilityPension { get; set; }
		[JsonProperty("bHasComeFromAbroad")]
		public bool? HasComeFromAbroad { get; set; }
		[JsonProperty("bIsSmoking")]
		public bool? IsSmoking { get; set; }
		#endregion
		[JsonProperty("vTravelHistory")]
		public string TravelHistory { get; set; }
		[JsonProperty("vOtherSymptoms")]
		public string OtherSymptoms { get; set; }
		[JsonProperty("dInfectionStart"), JsonConverter(typeof(JsonDateOnlyConverter))]
		public DateTime? InfectionStart { get; set; }
		[JsonProperty("vDrugsUsed")]
		public string DrugsUsed { get; set; }
		[JsonProperty("vSimilarDiseaseOccurence")]
		public string SimilarDiseaseOccurence { get; set; }
		#region Sociálne údaje
		/// <summary>
		/// Household counts are int? with no range check, so zero or negative values pass through
		/// exactly as set.
		/// </summary>
		[JsonProperty("nHouseHoldPersonsCount")]
		public int? HouseHoldPersonsCount { get; set; }
		[JsonProperty("nHouseHoldRoomsNumber")]
		public int? HouseHoldRoomsNumber { get; set; }
		#endregion
		[JsonProperty("vContagionConcernReasons")]
		public string ContagionConcernReasons { get; set; }
	}

	/// <summary>
	/// Response body for the same call. It adds to CovidResponseParamsBase only the text read from
	/// the vCovid19Pass field.
	/// </summary>
	public class ZapisZiadostNaVysetrenieCovid19Vystup : CovidResponseParamsBase
	{
		[JsonProperty("vCovid19Pass")]
		public string Covid19Pass { get; set; }
	}
}
