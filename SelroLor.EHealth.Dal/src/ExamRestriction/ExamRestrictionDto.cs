/*
 * Holds one exam restriction with its date range and external id, plus the parent exam's external
 * id and eHealth states alongside its own.
 */
using System;

namespace SelroLor.EHealth.Dal.ExamRestriction;

public class ExamRestrictionDto
{
    public int Id { get; set; }
    public int ExamId { get; set; }
    public DateTime? TimeStamp { get; set; }
    public DateTime? DateFrom { get; set; }
    public DateTime? DateTo { get; set; }
    public string? ExtIdValue { get; set; }
    /// <summary>
    /// The Exam-prefixed states pair with ExamExtIdValue; the unprefixed ones pair with ExtIdValue.
    /// </summary>
    public EHealthRecordState? ExamEHealthRecordState { get; set; }
    public EHealthSendState ExamEHealthSendState { get; set; }
    public string? ExamExtIdValue { get; set; }
    public EHealthRecordState? EHealthRecordState { get; set; }
    public EHealthSendState EHealthSendState { get; set; }
}
