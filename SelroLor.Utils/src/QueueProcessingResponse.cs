namespace SelroLor.Utils
{
    #region Enum

    /// <summary>
    /// Messages of response for queue processing tasks that are to be processed each second.
    /// </summary>
    public enum QueueProcessingResponse
    {
        /// <summary>The process could not start.</summary>
        Error = -1,
        /// <summary>The process has started.</summary>
        Started = 0,
        /// <summary>The process has already running.</summary>
        AlreadyRunning = 1,
        /// <summary>The process was paused.</summary>
        Paused = 2,
        /// <summary>The process was resumed.</summary>
        Resumed = 3,
        /// <summary>The process was stopped.</summary>
        Stopped = 4,
        /// <summary>The process wasn't running.</summary>
        NotRunning = 5
    }

    #endregion
}
