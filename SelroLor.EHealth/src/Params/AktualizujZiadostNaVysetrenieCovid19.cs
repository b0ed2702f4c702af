/*
 * Two JSON data shapes built on the COVID base parameter classes. The input carries a patient's
 * identity, quarantine, permanent and temporary addresses, insurer, ordering professional and
 * provider, and a long symptom and risk questionnaire, while the output returns only the Covid19
 * pass. Every property is bound to a fixed JSON key by JsonProperty, so Newtonsoft writes the
 * input and fills the output by those keys, not by the property names. Date fields go through
 * JsonDateOnlyConverter instead of the default date handling. The pass key vCovid19Pass is the
 * same in both classes and in the other COVID request types.
 */
using Newtonsoft.Json;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Converters;
using System;

namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// Non-nullable value properties (Sex, DateOfBirth, HasPlannedOperation) always carry a value
    /// when serialized, even if never set, while the nullable ones can be left null, so choose the
    /// type of any new field with that in mind.
    /// </summary>
    public class AktualizujZiadostNaVysetrenieCovid19Vstup : CovidRequestParamsBase
    {
        /// <summary>
        /// The pass links this payload to the output's Covid19Pass and to the same key in the
        /// cancel and result types, so its JSON key must match theirs character for character.
        /// </summary>
        [JsonProperty("vCovid19Pass")]
        public string Covid19Pass { get; set; }

        [JsonProperty("vSurname")]
        public string Surname { get; set; }

        [JsonProperty("vGivenNames")]
        public string GivenNames { get; set; }

        [JsonProperty("vNationality")]
        public string Nationality { get; set; }

        /// <summary>
        /// An enum, not nullable: if a caller never sets it, the value sent is default(Sex),
        /// numeric 0, whether or not that is a named member.
        /// </summary>
        [JsonProperty("vSex")]
        public Sex Sex { get; set; }

        /// <summary>
        /// If unset, this stays DateTime.MinValue and is still handed to the converter. The cancel
        /// input declares the same key as DateTime?, so there it may be left empty.
        /// </summary>
        [JsonProperty("dDateOfBirth")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
        public DateTime DateOfBirth { get; set; }

        [JsonProperty("vIDCardNumber")]
        public string IdentificationCardNumber { get; set; }

        [JsonProperty("vSurnameAtBirth")]
        public string SurnameAtBirth { get; set; }

        [JsonProperty("vQuarantineType")]
        public QuarantineType? QuarantineType { get; set; }

        /// <summary>
        /// Start and end both use the date-only converter and are independent nullables, so setting
        /// one does not set the other.
        /// </summary>
        [JsonProperty("dQuarantineStart")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
        public DateTime? QuarantineStart { get; set; }

        [JsonProperty("dQuarantineEnd")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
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
        /// Coordinates are decimal, so a value such as 48.1486 is kept digit for digit instead of
        /// being rounded through binary floating point. Longitude is listed before latitude and the
        /// two are separate setters, so swapped arguments still compile.
        /// </summary>
        [JsonProperty("nQuarantineAddressLongitude")]
        public decimal? QuarantineAddressLongitude { get; set; }
        
        [JsonProperty("nQuarantineAddressLatitude")]
        public decimal? QuarantineAddressLatitude { get; set; }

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

        /// <summary>
        /// The JSON key is matched literally, letter for letter, and the property name mirrors it.
        /// Editing the string changes the key that is actually written and read.
        /// </summary>
        [JsonProperty("nHealtInsuranceCompany")]
        public HealthInsuranceCompany? HealtInsuranceCompany { get; set; }

        [JsonProperty("vPhone")]
        public string Phone { get; set; }

        [JsonProperty("vEmail")]
        public string Email { get; set; }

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

        [JsonProperty("vOrderingCareProviderCode")]
        public string OrderingCareProviderCode { get; set; }

        [JsonProperty("vOrderingCareProviderSpeciality")]
        public string OrderingCareProviderSpeciality { get; set; }

        [JsonProperty("vOrderingCareProviderName")]
        public string OrderingCareProviderName { get; set; }

        [JsonProperty("vOrderingCareProviderCIN")]
        public string OrderingCareProviderCin { get; set; }

        [JsonProperty("vOrderDiagnose")]
        public string OrderDiagnose { get; set; }

        [JsonProperty("vRequiredScreening")]
        public string RequiredScreening { get; set; }

        /// <summary>
        /// Only the date of the order is sent, through the same converter as the other date fields.
        /// </summary>
        [JsonProperty("dOrderedAt")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
        public DateTime? OrderedAt { get; set; }

        [JsonProperty("nTriage")]
        public Triage? Triage { get; set; }

        /// <summary>
        /// This is a plain bool, so false is sent even when nothing is known. PlannedOperationDate
        /// beside it is nullable and can be null whether this is true or false, since nothing here
        /// ties the two together.
        /// </summary>
        [JsonProperty("bHasPlannedOperation")]
        public bool HasPlannedOperation { get; set; }

        [JsonProperty("dPlannedOperationDate")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
        public DateTime? PlannedOperationDate { get; set; }

        /// <summary>
        /// The questionnaire flags from here on are bool?, which gives three states: true, false,
        /// and null for no value given. HighTemperatureDurationInDays and the fever dates are
        /// stored separately, so no duration is computed from the dates.
        /// </summary>
        [JsonProperty("bHasHighTemperature")]
        public bool? HasHighTemperature { get; set; }

        [JsonProperty("nHighTemperatureDurationInDays")]
        public int? HighTemperatureDurationInDays { get; set; }

        [JsonProperty("dFeverStartedAt")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
        public DateTime? FeverStartedAt { get; set; }

        [JsonProperty("dFeverEndedAt")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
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
        /// The vaccination flag, vaccine name and date are three independent properties. The name
        /// and date can be filled even when the flag is false or null.
        /// </summary>
        [JsonProperty("bHasInfluenzaVaccination")]
        public bool? HasInfluenzaVaccination { get; set; }

        [JsonProperty("vInfluenzaVaccineName")]
        public string InfluenzaVaccineName { get; set; }

        [JsonProperty("dInfluenzaVaccineDate")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
        public DateTime? InfluenzaVaccineDate { get; set; }

        [JsonProperty("bHasLostSenseOfSmell")]
        public bool? HasLostSenseOfSmell { get; set; }

        [JsonProperty("bHasLostSenseOfTaste")]
        public bool? HasLostSenseOfTaste { get; set; }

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

        [JsonProperty("vHealthDisabilityIDCard")]
        public string HealthDisabilityIdCard { get; set; }

        [JsonProperty("bHasDisabilityPension")]
        public bool? HasDisabilityPension { get; set; }

        [JsonProperty("bHasComeFromAbroad")]
        public bool? HasComeFromAbroad { get; set; }

        [JsonProperty("bIsSmoking")]
        public bool? IsSmoking { get; set; }

        [JsonProperty("vTravelHistory")]
        public string TravelHistory { get; set; }

        [JsonProperty("vOtherSymptoms")]
        public string OtherSymptoms { get; set; }

        [JsonProperty("dInfectionStart")]
        [JsonConverter(typeof(JsonDateOnlyConverter))]
        public DateTime? InfectionStart { get; set; }

        [JsonProperty("vDrugsUsed")]
        public string DrugsUsed { get; set; }

        [JsonProperty("vSimilarDiseaseOccurence")]
        public string SimilarDiseaseOccurence { get; set; }

        /// <summary>
        /// Household size and room count are separate nullable ints with no range limit in this
        /// class.
        /// </summary>
        [JsonProperty("nHouseHoldPersonsCount")]
        public int? HouseHoldPersonsCount { get; set; }

        [JsonProperty("nHouseHoldRoomsNumber")]
        public int? HouseHoldRoomsNumber { get; set; }

        [JsonProperty("vContagionConcernReasons")]
        public string ContagionConcernReasons { get; set; }
    }


    /// <summary>
    /// The response type adds only the pass. Everything else it receives is declared on
    /// CovidResponseParamsBase.
    /// </summary>
    public class AktualizujZiadostNaVysetrenieCovid19Vystup : CovidResponseParamsBase
    {
        [JsonProperty("vCovid19Pass")]
        public string Covid19Pass { get; set; }
    }
}
