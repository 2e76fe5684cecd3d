#nullable enable

namespace System.Text.RegularExpressions.Generated
{
    /// <summary>Regex-derived type matching JSON media types, optionally followed by parameters.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.RegularExpressions.Generator", "10.0.14.42308")]
    internal sealed class JsonMimeTypeRegex : global::System.Text.RegularExpressions.Regex
    {
        /// <summary>Cached, thread-safe singleton instance.</summary>
        internal readonly static JsonMimeTypeRegex Instance = new();

        /// <summary>Initializes the instance.</summary>
        private JsonMimeTypeRegex()
            : base("(?i)^(application/json|[^;/ \t]+/[^;/ \t]+[+]json)[ \t]*(;.*)?$",
                global::System.Text.RegularExpressions.RegexOptions.None)
        {
        }
    }
}
