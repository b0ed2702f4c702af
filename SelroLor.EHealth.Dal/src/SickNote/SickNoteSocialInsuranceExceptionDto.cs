/*
 * One social-insurance exception row tied to a sick note by SickNoteId, holding payer
 * identification, relationship data and a validity range with an optional end.
 */
using System;

namespace SelroLor.EHealth.Dal.SickNote;

public class SickNoteSocialInsuranceExceptionDto
{
    public int Id { get; set; }
    public int SickNoteId { get; set; }
    public string? InsurancePayerCompanyId { get; set; }
    public string? InsurancePayerName { get; set; }
    public string? InsurancePayerTaxId { get; set; }
    /// <summary>
    /// Both long fields are non-nullable, so a value never set reads as 0.
    /// </summary>
    public long InsurancePayerVariabilSymbol { get; set; }
    public long RelationshipId { get; set; }
    public string? RelationshipType { get; set; }
    public string? SocialInsuranceExtId { get; set; }
    public DateTime ValidFrom { get; set; }
    public DateTime? ValidTo { get; set; }
    public DateTime TimeStamp { get; set; }
}
