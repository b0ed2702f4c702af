/*
 * Holds one appointment as a database row for ServiceStack's ORM. The row carries the patient's
 * contact data, who changed, confirmed or closed the appointment and when, the coded close reason
 * and exam kind, and the send state. Nullable members let those values be absent.
 */
using System;

using ServiceStack.DataAnnotations;

using SelroLor.EHealth.Api;


namespace SelroLor.EHealth.Ui.Model
{
    /// <summary>
    /// The Alias attribute maps this class to the table ehc_Appointments rather than to a table
    /// named after the class.
    /// </summary>
    [Alias("ehc_Appointments")]
    public class Appointment
    {
        /// <summary>
        /// AutoIncrement with PrimaryKey leaves Id to the database, so a new object keeps the int
        /// default 0 until it is stored.
        /// </summary>
        [AutoIncrement]
        [PrimaryKey]
        public int Id { get; set; }

        public DateTime TermDate { get; set; }

        /// <summary>
        /// A new appointment starts with OrdinacneHodiny unless the caller sets another interval
        /// type.
        /// </summary>
        public TypCasovehoIntervalu IntervalType { get; set; } = TypCasovehoIntervalu.OrdinacneHodiny;

        public int IsPzsId { get; set; }

        /// <summary>
        /// A null SendState is a separate case from EHealthSendState.Unknown; the extension methods
        /// in EnumsExtensions take a non-nullable state, so null must be handled before calling
        /// them.
        /// </summary>
        public EHealthSendState? SendState { get; set; }

        public int AsId { get; set; }

        public int? CalendarId { get; set; }

        public string CalloutCode { get; set; }

        public DateTime? ClosedAt { get; set; }

        public string ClosedByJruzId { get; set; }

        /// <summary>
        /// The close reason is kept as three columns: code value, version number and display name;
        /// the exam kind below uses the same pattern.
        /// </summary>
        public string CloseReasonJruzCodeValue { get; set; }

        public int CloseReasonJruzCsVersion { get; set; }

        public string CloseReasonJruzDisplayName { get; set; }

        public DateTime? ChangedAt { get; set; }

        public string ChangedByJruzId { get; set; }

        public DateTime? ConfirmedAt { get; set; }

        public string ConfirmedByJruzId { get; set; }

        public string ExamKindJruzCodeValue { get; set; }

        public int ExamKindJruzCsVersion { get; set; }

        public string ExamKindJruzDisplayName { get; set; }

        public string ExtId { get; set; }

        public int IsooId { get; set; }

        public string Note { get; set; }

        public string Number { get; set; }

        public string OupzsJruzId { get; set; }

        /// <summary>
        /// The birth year is stored as text, not as a number.
        /// </summary>
        public string PatientBirthYear { get; set; }

        public string PatientEmail { get; set; }

        public string PatientFirstName { get; set; }

        public string PatientJruzId { get; set; }

        public string PatientLastName { get; set; }

        public string PatientPhone { get; set; }

        public bool ShallSendNotification { get; set; }

        public StavObjednavky? Status { get; set; }

        public long PatientIsPzsId { get; set; }

        public string EhErrorJson { get; set; }
    }
}
