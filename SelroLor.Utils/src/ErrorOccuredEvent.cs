namespace SelroLor.Utils
{
    /// <summary>
    /// Handler of errors raised by the task scheduler.
    /// </summary>
    public delegate void ErrorOccuredEvent(object sender, RequestQueueErrorEventArgs e);
}
