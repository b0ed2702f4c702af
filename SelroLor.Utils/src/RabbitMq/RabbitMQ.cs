namespace SelroLor.Utils.RabbitMq
{
    /// <summary>
    /// Routing modes of a message exchange; the numeric values start at 1, so 0 is not a valid
    /// type.
    /// </summary>
    public enum ExchangeType
    {
        /// <summary>
        /// Send message to queues in this exchange whose key exactly matches the route key.
        /// </summary>
        Direct = 1,

        /// <summary>
        /// Send message to all queues in this exchange.
        /// </summary>
        Fanout = 2,

        /// <summary>
        /// Send message to queues in this exchange based on a "route key". 
        /// This either matches exactly or matches dot-separated words, 
        /// with * matching any one word and # matching zero or more wordsr.
        /// </summary>
        Topic = 3,

        /// <summary>
        /// Send message to queues in this exchange based on the message headers.
        /// </summary>
        Headers = 4
    }

    /// <summary>
    /// Running is 0, so an uninitialised state value reads as Running rather than Stopped.
    /// </summary>
    public enum RabbitMqServerState
    {
        /// <summary>
        /// Server is committed and listening
        /// </summary>
        Running = 0,

        /// <summary>
        /// Server was stopped
        /// </summary>
        Stopped = 1,

        /// <summary>
        /// Server is in an error state
        /// </summary>
        Error = 2
    }
}
