/*
 * Carries one birth-grant row keyed by its exam, with nullable fields that may stay unset, plus
 * the eHealth record and send states.
 */
using System;

namespace SelroLor.EHealth.Dal.BirthGrant;

public class BirthGrantDto
{
    public int ExamId { get; set; }
    public DateTime? DatumPorodu { get; set; }
    public int? PoradiePorodu { get; set; }
    public bool? UkoncenieHospitalizacieBezSuhlasuPzs { get; set; }
    public bool? AbsolvovaniePrehliadok { get; set; }
    public string? ExamExtIdValue { get; set; }
    public EHealthRecordState? EHealthRecordState { get; set; }
    public EHealthSendState EHealthSendState { get; set; }
}
