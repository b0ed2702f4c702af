namespace SelroLor.Utils
{
    /// <summary>
    /// Task Status. Sync and Run
    /// </summary>
    public enum TaskStatus
    {
        /// <summary>Task not run yet or synchronized.</summary>
        NotRun = 0,
        /// <summary>Task is started or running.</summary>
        Running = 1,
        /// <summary>Task finished.</summary>
        Finished = 2
    }
}
