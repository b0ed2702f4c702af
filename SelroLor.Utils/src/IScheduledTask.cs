using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;

namespace SelroLor.Utils
{
    /// <summary>
    /// Task representation stored in the queue DB or loaded from empty
    /// client task queue for better performance getter of the task in the server.
    /// </summary>
    public interface IScheduledTask
    {
        /// <summary>
        /// Unique identifier of the task.
        /// </summary>
        string TaskId { get; }

        /// <summary>
        /// The unique identifier of current client ScheduleTask scope.
        /// </summary>
        string ClientId { get; }

        /// <summary>
        /// Humans should be able to work with the task queue.
        /// </summary>
        string Author { get; set; }

        /// <summary>
        /// User readable display name that shall be used for presentation purposes.
        /// Default is the single name of the task.
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// Usually it is something like namespace and class name for the concreate 
        /// IClient instance registered to the TaskScheduler.
        /// 
        /// <para>This encapsulates information about concreate execution code.</para>
        /// </summary>
        string ServiceName { get; set; }

        /// <summary>
        /// Unexpected error/exception information.
        /// </summary>
        string ErrorMessage { get; set; }

        /// <summary>
        /// Error description and other explained details. Needed for seamles until should stop handling
        /// issues.
        /// </summary>
        string ErrorDescription { get; set; }

        /// <summary>
        /// Queue task status.
        /// </summary>
        TaskStatus TaskStatus { get; set; }

        /// <summary>
        /// Shows if a task is in the queue being processed this moment. This is set on start and reset on
        /// finished.
        /// </summary>
        bool IsLocked { get; set; }

        /// <summary>
        /// On concreate client postpone instructions, the flag is gonna be set and therefore TaskScheduler
        /// shall not do the anything with the current more except registeting the call.
        /// </summary>
        bool IsPostponed { get; set; }

        /// <summary>
        /// Record creation date.
        /// </summary>
        DateTime Created { get; set; }

        /// <summary>
        /// How many times failed.
        /// </summary>
        int Tries { get; set; }

        /// <summary>
        /// The time in which the task should be executed.
        /// </summary>
        DateTime? Scheduled { get; set; }

        /// <summary>
        /// The time when the task was last time tried to execute.
        /// </summary>
        DateTime? LastTry { get; set; }

        /// <summary>
        /// The expected time for last retry of the execution
        /// </summary>
        DateTime? Expires { get; set; }

        /// <summary>
        /// Number of minutes for the task expiration.
        /// </summary>
        int ExpiresInMinutes { get; set; }

        /// <summary>
        /// Data from client formated as JSON. For any generics and reference without the
        /// concreate usable types. It is useful when you really needs.
        /// </summary>
        string UserData { get; set; }
    }
}
