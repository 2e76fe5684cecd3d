using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Logging
{
    /// <summary>
    /// The event ids the Api classes log their requests under.
    /// </summary>
    public static class RestLogEvents
    {
        /// <summary>
        /// A request was sent and its response received.
        /// </summary>
        public static readonly EventId ApiRequestCompleted = new EventId(1000, nameof(ApiRequestCompleted));

        /// <summary>
        /// A request could not be sent or its response could not be read.
        /// </summary>
        public static readonly EventId ApiRequestFailed = new EventId(1001, nameof(ApiRequestFailed));

        /// <summary>
        /// A response body could not be deserialized.
        /// </summary>
        public static readonly EventId ApiDeserializationFailed = new EventId(1002, nameof(ApiDeserializationFailed));
    }
}
