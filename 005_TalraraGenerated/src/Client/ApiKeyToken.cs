#nullable enable

using System;

namespace Talrara.Generated.Client
{
    /// <summary>
    /// A token constructed from an apiKey.
    /// </summary>
    public class ApiKeyToken : TokenBase
    {
        private readonly string _raw;

        /// <summary>
        /// The header that this token will be used with.
        /// </summary>
        public ApiKeyHeader Header { get; }

        /// <summary>
        /// Constructs an ApiKeyToken object.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="header"></param>
        /// <param name="prefix"></param>
        /// <param name="timeout"></param>
        public ApiKeyToken(string value, ApiKeyHeader header, string prefix = "", TimeSpan? timeout = null) : base(timeout)
        {
            Header = header;
            _raw = $"{ prefix }{ value }";
        }

        /// <summary>
        /// Places the token in the header.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="headerName"></param>
        public override void UseInHeader(System.Net.Http.HttpRequestMessage request, string headerName = "")
        {
            request.Headers.Add(ClientUtils.ApiKeyHeaderToString(Header), _raw);
        }
    }
}
