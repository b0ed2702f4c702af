namespace SelroLor.Utils
{
    /// <summary>
    /// BackgroundTask is a task that is executed in a thread or a timer
    /// </summary>
    public enum BackgroundTaskState
    {
        /// <summary>
        /// The task failed with an unhandled exception
        /// </summary>
        Error = -1,

        /// <summary>
        /// The task is not yet running
        /// </summary>
        NotRunning = 1,
        /// <summary>
        /// The task was paused
        /// </summary>
        Paused = 2,

        /// <summary>
        /// The task is running
        /// </summary>
        Running = 3
    }
}
