/*
 * Extension methods sort EHealthSendState values into failed, in progress and succeeded groups.
 * Plain classes hold exam search results. A shared abstract base carries exam date, external id,
 * patient and examiner data. A restricted subclass adds nothing to the base, while the full
 * subclass adds cancellation, draft flag, urgency, diagnoses and sender data.
 */
using System;
using System.Collections.Generic;

using Csla;

using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;


namespace SelroLor.EHealth.Ui.Model
{
    public static class EnumsExtensions
    {
        /// <summary>
        /// Only Error and Expired count as failed; Unknown, Sending, Queued, Ok and any other value
        /// return false through the discard arm.
        /// </summary>
        public static bool HasFailed(this EHealthSendState state) => state switch
        {
            EHealthSendState.Unknown => false,
            EHealthSendState.Sending => false,
            EHealthSendState.Queued => false,
            EHealthSendState.Error => true,
            EHealthSendState.Expired => true,
            EHealthSendState.Ok => false,
            _ => false
        };

        /// <summary>
        /// Adds Unknown to the failed states, so Error, Expired and Unknown return true, while
        /// Queued, Sending and Ok return false.
        /// </summary>
        public static bool HasFailedOrNotSentYet(this EHealthSendState state) => state.HasFailed() || state == EHealthSendState.Unknown;

        public static bool IsError(this EHealthSendState state) => state == EHealthSendState.Error;

        public static bool IsExpired(this EHealthSendState state) => state == EHealthSendState.Expired;

        public static bool IsOk(this EHealthSendState state) => state == EHealthSendState.Ok;

        /// <summary>
        /// Only Queued or Sending count as in progress; Unknown and the finished states do not.
        /// </summary>
        public static bool IsProcessing(this EHealthSendState state) => state is EHealthSendState.Queued or EHealthSendState.Sending;

        public static bool IsQueued(this EHealthSendState state) => state == EHealthSendState.Queued;

        public static bool IsSending(this EHealthSendState state) => state == EHealthSendState.Sending;
    }

    public class SpDiagnosticResult
    {
        /// <summary>
        /// Ciselnik '111 - diagnoza daneho vysetreni'.
        /// </summary>
        public SpDiagnose Diagnose { get; set; }

        /// <summary>
        /// Nullable flags keep "not stated" apart from an explicit false for a diagnosis.
        /// </summary>
        public bool? IsLifeAffecting { get; set; }

        public bool? IsMain { get; set; }
    }

    public class SpDiagnose
    {
        public string Code { get; set; }

        public string DisplayName { get; set; }

        public string Specification { get; set; }
    }

    #region exams search domain types

    /// <summary>
    /// Holds the members shared by both result shapes; the restricted result exposes only these.
    /// </summary>
    public abstract class ExamsSearchResultBase
    {
        public DateTime? EhExamDate { get; set; }

        public JruzExtId EhExternalId { get; set; }

        public JruzEntity EhPatient { get; set; }

        public CodingSchemeConversion SpExaminerDoctor { get; set; }

        public CodingSchemeConversion SpExaminerDepartment { get; set; }   // praco.kod

        public JruzCodingSchemeEntry SpExaminerSpecialization { get; set; }
    }

    /// <remarks>
    /// EHealth vraci prozatim tento ExaminationAuthorization podle nastaveni prav na roli:
    ///   - zaznamy z EIS+ (oncology peko, plicni peko)
    ///       + zad.HasRestrictedRights = true => { EhExaminationDate, ExaminerSpecializationCode }
    ///       + zad.HasRestrictedRights = false => { EhExaminationDate, ExaminerDoctorDepartmentCode, ExaminerDoctorCode, ExaminerDepartmentCode, ExaminerSpecializationCode}
    /// 
    /// </remarks>
    public class ExamsSearchResultRestricted : ExamsSearchResultBase
    { }

    /// <summary>
    /// Members prefixed Eh sit in the EHealth region and members prefixed Sp in the own region of
    /// this class.
    /// </summary>
    public class ExamsSearchResult : ExamsSearchResultBase
    {
        #region EHealth ExamsSearchResult

        public ZmenaStavuZaznamu EhCancellation { get; set; }

        public string EhExamName { get; set; }

        public JruzExtId? EhExchangeDocExtId { get; set; }

        /// <summary>
        /// param name="internalNote" ... Do neodborného textového pole lze zadávat libovolný text.
        /// </summary>
        /// <remarks>
        /// Do neodborného textového pole lze zadávat libovolný text.
        /// </remarks>
        public string EhInternalNote { get; set; }

        public bool EhIsDraft { get; set; }

        public DateTime? EhSentDate { get; set; }

        /// <summary>
        /// Ciselnik '150 - urgentnost a EHN'
        /// </summary>
        public JruzCodingSchemeEntry EhUrgent { get; set; }

        #endregion

        #region own ExamsSearchResult

        /// <summary>
        /// Diagnoses with their flags are kept apart from SpSentDiagnoses, which holds bare
        /// diagnosis entries.
        /// </summary>
        public IList<SpDiagnosticResult> SpDiagnosticResults { get; set; }

        /// <summary>
        /// Derived and without a setter: true whenever EhCancellation is non-null, whatever that
        /// object contains.
        /// </summary>
        public bool SpIsCanceled => EhCancellation != null;

        /// <summary>
        /// Set by whoever fills the result; this class does not shorten any text itself.
        /// </summary>
        public bool SpIsDescriptionShortened { get; set; }

        public ExamsSearchResultOdborne SpExchangeDoc { get; set; }

        public IList<SpDiagnose> SpSentDiagnoses { get; set; }

        /// <summary>
        /// The sender doctor and department use the same conversion type as the examiner members in
        /// the base class.
        /// </summary>
        public CodingSchemeConversion SpSenderDoctor { get; set; }   // identifikace lekare, ktery zaznam zalozil
        public CodingSchemeConversion SpSenderDepartment { get; set; }

        public JruzCodingSchemeEntry? SpSenderSpecialization { get; set; }

        #endregion
    }

    #endregion
}
