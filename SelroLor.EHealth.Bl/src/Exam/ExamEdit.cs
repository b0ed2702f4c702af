/*
 * Holds the editable data of one exam record as a CSLA business object: patient identity and
 * address, insurance codes, the doctor, e-health send and record state, external ids and the
 * clinical text fields. Every value is registered as a CSLA property, so reads and writes go
 * through GetProperty and SetProperty, which apply CSLA's authorization checks, re-run the rules
 * tied to that property and raise change notifications. Only Id keeps its value in a private
 * field; all other values are held by the framework's field manager. AddBusinessRules attaches
 * validation only to the doctor, insurance and patient properties. The constructor sets
 * ShallSaveInvalid, a flag inherited from CustomBusinessBase, whose effect is decided in that base
 * class.
 */
using System; 
using System.Xml.Serialization; 
using Csla;
using Csla.Core;
using Csla.Rules;
using Csla.Rules.CommonRules;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Common;
using SelroLor.EHealth.Bl.Common.CslaNet;
using SelroLor.EHealth.Bl.Common.Rules;
using SelroLor.EHealth.Dal;
using System.ComponentModel;
 
namespace SelroLor.EHealth.Bl.Exam
{
	/// <summary>
	/// Serializable lets CSLA serialize the whole object graph, which it needs when it clones the
	/// object or moves it through the data portal.
	/// </summary>
	[Serializable]
	public class ExamEdit : CustomBusinessBase<ExamEdit>
	{
		/// <summary>
		/// CSLA calls this once per type and shares the resulting rule set among all ExamEdit
		/// instances, so rules added here cannot depend on the state of any one object.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Calling the base first keeps whatever rules CustomBusinessBase registers, and the
			// rules below are added alongside them.
			base.AddBusinessRules();

			// A minimum of 1 on an int id treats zero as missing, so a DoctorId of 0 counts as no
			// doctor chosen.
			BusinessRules.AddRule(new MinValue<int>(DoctorIdProperty, 1));
			// Same floor of 1 as DoctorId, so a negative InsureeId such as -3 is broken just like
			// 0.
			BusinessRules.AddRule(new MinValue<int>(InsureeIdProperty, 1));
			// The insurance and patient text fields each get a RequiredString rule, all with the
			// same false argument; what counts as missing is decided inside that rule class.
			BusinessRules.AddRule(new RequiredString(InsureeCodeProperty, false));
			BusinessRules.AddRule(new RequiredString(InsurerCodeProperty, false));
			// PatientAge is an int, which Required never finds missing, so an age of 0 passes.
			BusinessRules.AddRule(new Required(PatientAgeProperty));
			BusinessRules.AddRule(new RequiredString(PatientBirthDateProperty, false));
			BusinessRules.AddRule(new RequiredString(PatientBirthNumberProperty, false));
			BusinessRules.AddRule(new RequiredString(PatientCountryProperty, false));
			BusinessRules.AddRule(new RequiredString(PatientFirstNameProperty, false));
			// A PatientId of 0 or below breaks this rule. PatientCentralId gets no rule here, so
			// it can stay 0 and the object is still valid.
			BusinessRules.AddRule(new MinValue<int>(PatientIdProperty, 1));
			BusinessRules.AddRule(new RequiredString(PatientLastNameProperty, false));
			// Properties not named in this method, such as Anamnesis, Description, Type, Points
			// and the e-health state fields, get no rule here and pass validation whatever value
			// they hold.
			BusinessRules.AddRule(new RequiredString(PatientSexProperty, false));
			BusinessRules.AddRule(new RequiredString(PatientStreetProperty, false));
			BusinessRules.AddRule(new RequiredString(PatientStreetNumberProperty, false));
			BusinessRules.AddRule(new RequiredString(PatientTownProperty, false));
			BusinessRules.AddRule(new RequiredString(PatientZipProperty, false));
		}

		/// <summary>
		/// TimeStamp is nullable, so a record that has never been stored can carry no timestamp at
		/// all instead of a default date.
		/// </summary>
		public static readonly PropertyInfo<DateTime?> TimeStampProperty = RegisterProperty<DateTime?>("TimeStamp");
		/// <summary>
		/// These attributes hide the property from designers, property grids and IntelliSense. Code
		/// and data binding by name can still read and write it.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public DateTime? TimeStamp
		{
			get { return GetProperty(TimeStampProperty); }
			// SetProperty only marks the object dirty and checks rules when the new value differs
			// from the current one, so assigning the same TimeStamp again changes nothing.
			set { SetProperty(TimeStampProperty, value); }
		}

		/// <summary>
		/// Starts from IdProperty's registered default. IdProperty is a static field, so it is
		/// initialized before any instance exists, even though it is declared further down.
		/// </summary>
		private int _id = IdProperty.DefaultValue;

		public ExamEdit()
		{
			// Runs for every instance created through this constructor, so no ExamEdit starts with
			// ShallSaveInvalid false.
			ShallSaveInvalid = true;
		}

		/// <summary>
		/// RelationshipTypes.PrivateField tells CSLA that the value lives in _id and not in the
		/// field manager, which is why the Id accessors pass the field explicitly.
		/// </summary>
		public static readonly PropertyInfo<int> IdProperty = RegisterProperty<int>("Id", RelationshipTypes.PrivateField);
		public int Id
		{
			// This overload checks read authorization for IdProperty and then returns the value
			// held in _id.
			get { return GetProperty(IdProperty, _id); }
			// Passing _id by ref lets SetProperty write the field itself and then do the same
			// dirty marking, rule checks and notifications as the field-manager properties.
			set { SetProperty(IdProperty, ref _id, value); }
		}

		/// <summary>
		/// IsChanged is an ordinary stored flag. Because it goes through SetProperty, changing it
		/// from true to false still marks the whole object dirty.
		/// </summary>
		public static readonly PropertyInfo<bool> IsChangedProperty = RegisterProperty<bool>("IsChanged");
		public bool IsChanged
		{
			get { return GetProperty(IsChangedProperty); }
			set { SetProperty(IsChangedProperty, value); }
		}

		public static readonly PropertyInfo<bool> IsLockedProperty = RegisterProperty<bool>("IsLocked");
		public bool IsLocked
		{
			get { return GetProperty(IsLockedProperty); }
			set { SetProperty(IsLockedProperty, value); }
		}

		public static readonly PropertyInfo<int> SavedByProperty = RegisterProperty<int>("SavedBy");
		public int SavedBy
		{
			get { return GetProperty(SavedByProperty); }
			set { SetProperty(SavedByProperty, value); }
		}

		public static readonly PropertyInfo<DateTime?> SavedDateTimeProperty = RegisterProperty<DateTime?>("SavedDateTime");
		public DateTime? SavedDateTime
		{
			get { return GetProperty(SavedDateTimeProperty); }
			set { SetProperty(SavedDateTimeProperty, value); }
		}

		public static readonly PropertyInfo<int> DoctorIdProperty = RegisterProperty<int>("DoctorId");
		public int DoctorId
		{
			get { return GetProperty(DoctorIdProperty); }
			set { SetProperty(DoctorIdProperty, value); }
		}

		public static readonly PropertyInfo<string> AlternaterProperty = RegisterProperty<string>("Alternater");
		public string Alternater
		{
			get { return GetProperty(AlternaterProperty); }
			set { SetProperty(AlternaterProperty, value); }
		}

		/// <summary>
		/// JruzExtId is a value type here, so DraftExtId can be null while ExtId always holds some
		/// JruzExtId value, even on a new object.
		/// </summary>
		public static readonly PropertyInfo<JruzExtId?> DraftExtIdProperty = RegisterProperty<JruzExtId?>("DraftExtId");
		public JruzExtId? DraftExtId
		{
			get { return GetProperty(DraftExtIdProperty); }
			set { SetProperty(DraftExtIdProperty, value); }
		}

		/// <summary>
		/// EHealthSendState is not nullable and starts at the enum's default value, while
		/// EHealthRecordState below can be null to mean that no record state is set.
		/// </summary>
		public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty = RegisterProperty<EHealthSendState>("EHealthSendState");
		public EHealthSendState EHealthSendState
		{
			get { return GetProperty(EHealthSendStateProperty); }
			set { SetProperty(EHealthSendStateProperty, value); }
		}

		public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>("EHealthRecordState");
		public EHealthRecordState? EHealthRecordState
		{
			get { return GetProperty(EHealthRecordStateProperty); }
			set { SetProperty(EHealthRecordStateProperty, value); }
		}

		public static readonly PropertyInfo<JruzExtId> ExtIdProperty = RegisterProperty<JruzExtId>("ExtId");
		public JruzExtId ExtId
		{
			get { return GetProperty(ExtIdProperty); }
			set { SetProperty(ExtIdProperty, value); }
		}

		public static readonly PropertyInfo<bool> IsDraftProperty = RegisterProperty<bool>("IsDraft");
		public bool IsDraft
		{
			get { return GetProperty(IsDraftProperty); }
			set { SetProperty(IsDraftProperty, value); }
		}

		public static readonly PropertyInfo<int> InsureeIdProperty = RegisterProperty<int>("InsureeId");
		public int InsureeId
		{
			get { return GetProperty(InsureeIdProperty); }
			set { SetProperty(InsureeIdProperty, value); }
		}

		public static readonly PropertyInfo<string> InsureeCodeProperty = RegisterProperty<string>("InsureeCode");
		public string InsureeCode
		{
			get { return GetProperty(InsureeCodeProperty); }
			set { SetProperty(InsureeCodeProperty, value); }
		}

		public static readonly PropertyInfo<string> InsurerCodeProperty = RegisterProperty<string>("InsurerCode");
		public string InsurerCode
		{
			get { return GetProperty(InsurerCodeProperty); }
			set { SetProperty(InsurerCodeProperty, value); }
		}

		public static readonly PropertyInfo<int> PatientAgeProperty = RegisterProperty<int>("PatientAge");
		public int PatientAge
		{
			get { return GetProperty(PatientAgeProperty); }
			set { SetProperty(PatientAgeProperty, value); }
		}

		/// <summary>
		/// PatientBirthDate is a non-nullable DateTime, so an unset birth date reads as DateTime's
		/// default value and never as null.
		/// </summary>
		public static readonly PropertyInfo<DateTime> PatientBirthDateProperty = RegisterProperty<DateTime>("PatientBirthDate");
		public DateTime PatientBirthDate
		{
			get { return GetProperty(PatientBirthDateProperty); }
			set { SetProperty(PatientBirthDateProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientBirthNumberProperty = RegisterProperty<string>("PatientBirthNumber");
		public string PatientBirthNumber
		{
			get { return GetProperty(PatientBirthNumberProperty); }
			set { SetProperty(PatientBirthNumberProperty, value); }
		}

		/// <summary>
		/// No rule checks PatientCentralId, unlike PatientId.
		/// </summary>
		public static readonly PropertyInfo<int> PatientCentralIdProperty = RegisterProperty<int>("PatientCentralId");
		public int PatientCentralId
		{
			get { return GetProperty(PatientCentralIdProperty); }
			set { SetProperty(PatientCentralIdProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientCountryProperty = RegisterProperty<string>("PatientCountry");
		public string PatientCountry
		{
			get { return GetProperty(PatientCountryProperty); }
			set { SetProperty(PatientCountryProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientFirstNameProperty = RegisterProperty<string>("PatientFirstName");
		public string PatientFirstName
		{
			get { return GetProperty(PatientFirstNameProperty); }
			set { SetProperty(PatientFirstNameProperty, value); }
		}

		public static readonly PropertyInfo<int> PatientIdProperty = RegisterProperty<int>("PatientId");
		public int PatientId
		{
			get { return GetProperty(PatientIdProperty); }
			set { SetProperty(PatientIdProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientLastNameProperty = RegisterProperty<string>("PatientLastName");
		public string PatientLastName
		{
			get { return GetProperty(PatientLastNameProperty); }
			set { SetProperty(PatientLastNameProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientSexProperty = RegisterProperty<string>("PatientSex");
		public string PatientSex
		{
			get { return GetProperty(PatientSexProperty); }
			set { SetProperty(PatientSexProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientStreetProperty = RegisterProperty<string>("PatientStreet");
		public string PatientStreet
		{
			get { return GetProperty(PatientStreetProperty); }
			set { SetProperty(PatientStreetProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientStreetNumberProperty = RegisterProperty<string>("PatientStreetNumber");
		public string PatientStreetNumber
		{
			get { return GetProperty(PatientStreetNumberProperty); }
			set { SetProperty(PatientStreetNumberProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientTownProperty = RegisterProperty<string>("PatientTown");
		public string PatientTown
		{
			get { return GetProperty(PatientTownProperty); }
			set { SetProperty(PatientTownProperty, value); }
		}

		public static readonly PropertyInfo<string> PatientZipProperty = RegisterProperty<string>("PatientZip");
		public string PatientZip
		{
			get { return GetProperty(PatientZipProperty); }
			set { SetProperty(PatientZipProperty, value); }
		}

		public static readonly PropertyInfo<string> AnamnesisProperty = RegisterProperty<string>("Anamnesis");
		public string Anamnesis
		{
			get { return GetProperty(AnamnesisProperty); }
			set { SetProperty(AnamnesisProperty, value); }
		}

		/// <summary>
		/// DateAndTime always has a value, while ExchangeDocDateTime and EstimatedDeliveryDate
		/// below are nullable and can be left unset.
		/// </summary>
		public static readonly PropertyInfo<DateTime> DateAndTimeProperty = RegisterProperty<DateTime>("DateAndTime");
		public DateTime DateAndTime
		{
			get { return GetProperty(DateAndTimeProperty); }
			set { SetProperty(DateAndTimeProperty, value); }
		}

		public static readonly PropertyInfo<string> DescriptionProperty = RegisterProperty<string>("Description");
		public string Description
		{
			get { return GetProperty(DescriptionProperty); }
			set { SetProperty(DescriptionProperty, value); }
		}

		public static readonly PropertyInfo<DateTime?> ExchangeDocDateTimeProperty = RegisterProperty<DateTime?>("ExchangeDocDateTime");
		public DateTime? ExchangeDocDateTime
		{
			get { return GetProperty(ExchangeDocDateTimeProperty); }
			set { SetProperty(ExchangeDocDateTimeProperty, value); }
		}

		public static readonly PropertyInfo<string> SenderProperty = RegisterProperty<string>("Sender");
		public string Sender
		{
			get { return GetProperty(SenderProperty); }
			set { SetProperty(SenderProperty, value); }
		}

		public static readonly PropertyInfo<DateTime?> EstimatedDeliveryDateProperty = RegisterProperty<DateTime?>("EstimatedDeliveryDate");
		public DateTime? EstimatedDeliveryDate
		{
			get { return GetProperty(EstimatedDeliveryDateProperty); }
			set { SetProperty(EstimatedDeliveryDateProperty, value); }
		}

		public static readonly PropertyInfo<string> InternalNoteProperty = RegisterProperty<string>("InternalNote");
		public string InternalNote
		{
			get { return GetProperty(InternalNoteProperty); }
			set { SetProperty(InternalNoteProperty, value); }
		}

		/// <summary>
		/// Being a nullable bool, IsDispenzarized has three states: true, false and null for not
		/// stated.
		/// </summary>
		public static readonly PropertyInfo<bool?> IsDispenzarizedProperty = RegisterProperty<bool?>("IsDispenzarized");
		public bool? IsDispenzarized
		{
			get { return GetProperty(IsDispenzarizedProperty); }
			set { SetProperty(IsDispenzarizedProperty, value); }
		}

		/// <summary>
		/// Km is a plain int with no range rule, so any value, negative ones included, is accepted.
		/// </summary>
		public static readonly PropertyInfo<int> KmProperty = RegisterProperty<int>("Km");
		public int Km
		{
			get { return GetProperty(KmProperty); }
			set { SetProperty(KmProperty, value); }
		}

		public static readonly PropertyInfo<string> MarkProperty = RegisterProperty<string>("Mark");
		public string Mark
		{
			get { return GetProperty(MarkProperty); }
			set { SetProperty(MarkProperty, value); }
		}

		public static readonly PropertyInfo<string> NProperty = RegisterProperty<string>("N");
		public string N
		{
			get { return GetProperty(NProperty); }
			set { SetProperty(NProperty, value); }
		}

		public static readonly PropertyInfo<string> NameProperty = RegisterProperty<string>("Name");
		public string Name
		{
			get { return GetProperty(NameProperty); }
			set { SetProperty(NameProperty, value); }
		}

		/// <summary>
		/// OrderNumber has no rule, so nothing in this class stops two exams from having the same
		/// order number.
		/// </summary>
		public static readonly PropertyInfo<int> OrderNumberProperty = RegisterProperty<int>("OrderNumber");
		public int OrderNumber
		{
			get { return GetProperty(OrderNumberProperty); }
			set { SetProperty(OrderNumberProperty, value); }
		}

		public static readonly PropertyInfo<string> PProperty = RegisterProperty<string>("P");
		public string P
		{
			get { return GetProperty(PProperty); }
			set { SetProperty(PProperty, value); }
		}

		public static readonly PropertyInfo<string> RecommendationProperty = RegisterProperty<string>("Recommendation");
		public string Recommendation
		{
			get { return GetProperty(RecommendationProperty); }
			set { SetProperty(RecommendationProperty, value); }
		}

		public static readonly PropertyInfo<string> TProperty = RegisterProperty<string>("T");
		public string T
		{
			get { return GetProperty(TProperty); }
			set { SetProperty(TProperty, value); }
		}

		/// <summary>
		/// Type is an ExamType enum with no rule. A new object starts with the enum's default
		/// member.
		/// </summary>
		public static readonly PropertyInfo<ExamType> TypeProperty = RegisterProperty<ExamType>("Type");
		public ExamType Type
		{
			get { return GetProperty(TypeProperty); }
			set { SetProperty(TypeProperty, value); }
		}

		public static readonly PropertyInfo<string> UrgencyProperty = RegisterProperty<string>("Urgency");
		public string Urgency
		{
			get { return GetProperty(UrgencyProperty); }
			set { SetProperty(UrgencyProperty, value); }
		}

		/// <summary>
		/// MedicinesAmount is a double, so values such as 0.1 plus 0.2 carry binary rounding error.
		/// No rule bounds it.
		/// </summary>
		public static readonly PropertyInfo<double> MedicinesAmountProperty = RegisterProperty<double>("MedicinesAmount");
		public double MedicinesAmount
		{
			get { return GetProperty(MedicinesAmountProperty); }
			set { SetProperty(MedicinesAmountProperty, value); }
		}

		/// <summary>
		/// Points is an int with no rule, and a new object starts at 0.
		/// </summary>
		public static readonly PropertyInfo<int> PointsProperty = RegisterProperty<int>("Points");
		public int Points
		{
			get { return GetProperty(PointsProperty); }
			set { SetProperty(PointsProperty, value); }
		}

	}
}
