/*
 * One allowed-leave entry for a sick note; DateFrom is nullable, while both times and TimeStamp
 * are not.
 */
using System;

namespace SelroLor.EHealth.Dal.SickNote;

public class SickNoteAllowedLeaveDto
{
    public int Id { get; set; }
    public int SickNoteId { get; set; }
    public DateTime? DateFrom { get; set; }
    public DateTime TimeFrom { get; set; }
    public DateTime TimeTo { get; set; }
    public DateTime TimeStamp { get; set; }
}
