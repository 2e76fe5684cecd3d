using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the IngestOpsEvents operation.
    ///
    /// Batch positionally matched (HTTP 202)
    /// Error envelope. (HTTP default)
    /// </summary>
    public interface IIngestOpsEventsApiResponse : IApiResponse,
        IAccepted<OpsIngestResult>, 
        IDefault<Problem>
    {
        /// <summary>
        /// Success is 202: the batch is accepted and matched by position, not processed yet. Any
        /// other status falls into the default case.
        /// </summary>
        bool IsAccepted { get; }
        bool IsDefault { get; }
    }
}
