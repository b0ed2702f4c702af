/*
 * Carries one sick note for an exam and doctor: Wa-prefixed patient, doctor and form fields, the
 * required dates, the eHealth external id and states, and a block of nullable fields including two
 * Jcse codes. ExtIdValue identifies this record, while OriginalRecordExtIdValue and
 * UpdatedRecordExtIdValue hold further external ids.
 */
using System;

namespace SelroLor.EHealth.Dal.SickNote;
public class SickNoteDto
{
    public int Id { get; set; }
    public DateTime? TimeStamp { get; set; }
    public int DoctorId { get; set; }
    public int ExamId { get; set; }
    public string? WaPatientLastName { get; set; }
    public string? WaPatientFirstName { get; set; }
    public string? WaPatientBirthNumber { get; set; }
    public string? WaPatientInsurerCode { get; set; }
    public string? WaSickNoteNumber { get; set; }
    public string? WaFinalDiagnose { get; set; }
    public string? WaDoctorName { get; set; }
    public string? WaEmployer { get; set; }
    /// <summary>
    /// The Wa-prefixed flags are non-nullable, so a flag never set reads as false rather than
    /// unknown.
    /// </summary>
    public bool WaPoistnyVztah { get; set; }
    public bool WaChoroba { get; set; }
    public bool WaKarantenneOpatrenie { get; set; }
    public bool WaUraz { get; set; }
    public bool WaChorobaZPovolania { get; set; }
    public bool WaPracovnyUraz { get; set; }
    public bool WaZavinenieInouOsobou { get; set; }
    public bool WaSpatneUznanie { get; set; }
    public string? WaParagraphs { get; set; }
    public string? WaMainDiagnose { get; set; }
    /// <summary>
    /// Both dates here are non-nullable, so a note whose dates were never assigned holds
    /// DateTime.MinValue.
    /// </summary>
    public DateTime NeschopnyPraceOd { get; set; }
    public DateTime DatumVystavenia { get; set; }
    public string? ExtIdValue { get; set; }
    public EHealthRecordState? EHealthRecordState { get; set; }
    public EHealthSendState EHealthSendState { get; set; }
    public string? OriginalRecordExtIdValue { get; set; }
    public string? UpdatedRecordExtIdValue { get; set; }
    public DateTime? DatumZmeny { get; set; }

    /// <summary>
    /// Jcse compares by Oid and Value only, so two notes with the same code but a different
    /// DisplayName or Version hold equal DiagnozaKod values.
    /// </summary>
    public Jcse? DiagnozaKod { get; set; }
    public DateTime? DiagnozaPlatnostOd { get; set; }
    public Jcse? DovodPracovnejNeschopnostiDovod { get; set; }
    public DateTime? DovodPracovnejNeschopnostiPlatnostOd { get; set; }
    /// <summary>
    /// Nullable flags keep three states: true, false and not given.
    /// </summary>
    public bool? DovodPracovnejNeschopnostiPozitieAlkoholu { get; set; }
    public bool? LiecbaVCudzine { get; set; }
    /// <summary>
    /// The PobytVCasePraceneschopnosti fields share one prefix and are each nullable on their own,
    /// so a partial set can be stored.
    /// </summary>
    public string? PobytVCasePraceneschopnostiPoschodie { get; set; }
    public string? PobytVCasePraceneschopnostiCisloBytu { get; set; }
    public string? PobytVCasePraceneschopnostiPoznamka { get; set; }
    public string? PobytVCasePraceneschopnostiAdresaKrajina { get; set; }
    public string? PobytVCasePraceneschopnostiAdresaMesto { get; set; }
    public string? PobytVCasePraceneschopnostiAdresaUlica { get; set; }
    public string? PobytVCasePraceneschopnostiAdresaPopisneCislo { get; set; }
    public string? PobytVCasePraceneschopnostiAdresaOrientacneCislo { get; set; }
    public string? PobytVCasePraceneschopnostiAdresaPsc { get; set; }
    public DateTime? PobytVCasePraceneschopnostiDatumPlatnostiOd { get; set; }
    public string? Poznamka { get; set; }
    public DateTime? SchopnyPraceOd { get; set; }
    public string? TelefonneCislo { get; set; }
    public DateTime? TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia { get; set; }
    public string? TrvaniePraceneschopnostiPoznamka { get; set; }
}
