/*
 * Defines the record lifecycle and send progress states used by the birth-grant, exam-restriction
 * and sick-note DTOs.
 */
using System;

namespace SelroLor.EHealth.Dal;

[Serializable]
public enum EHealthRecordState
{
    Draft,
    Valid,
    Invalidated,
    Canceled
}

[Serializable]
public enum EHealthSendState
{
    Unknown,
    Sending,
    Queued,
    Error,
    Expired,
    Ok
}
