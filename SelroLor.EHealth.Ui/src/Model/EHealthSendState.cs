/*
 * Send states are marked obsolete, so every use is flagged; Unknown is zero and is therefore the
 * default value.
 */
namespace SelroLor.EHealth.Ui.Model
{
    /// <summary>
    /// Stav odosielania položky do e-health.
    /// </summary>
    [System.Obsolete("Nepoužívať.\nMomentálne použité len pri očkovaniach a objednaniach, aj tam to časom chceme odstrániť.")]
    public enum EHealthSendState
    {
        Unknown
        , Sending
        , Queued
        , Error
        , Expired
        , Ok
        , SendingError
        , SendingFromQueueError
    }
}
