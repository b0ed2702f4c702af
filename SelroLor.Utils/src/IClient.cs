using System.Threading.Tasks;

namespace SelroLor.Utils
{
    /// <summary>
    /// Interface for clients of task runner
    /// </summary>
    public interface IClient
    {
        /// <summary>
        /// Unique identifier of the client.
        /// </summary>
        string ClientId { get; }

        /// <summary>
        /// Name of the client.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Author of the scheduled task
        /// </summary>
        string Author { get; }

        /// <summary>
        /// Can be any execution able scheduled task.
        /// </summary>
        bool CanRunScheduledTask { get; }

        /// <summary>
        /// Executes the given task for this client; the returned Task completes when the work is
        /// done.
        /// </summary>
        Task RunScheduledTaskAsync(IScheduledTask scheduledTask);
    }
}
