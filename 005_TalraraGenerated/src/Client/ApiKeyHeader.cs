namespace Talrara.Generated.Client
{
    /// <summary>
    /// The headers that carry an api key.
    /// </summary>
    public enum ApiKeyHeader
    {
        /// <summary>
        /// The staff control-plane token header.
        /// </summary>
        StaffToken
    }
}
