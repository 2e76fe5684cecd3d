#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OrgExport
    /// </summary>
    public partial class OrgExport : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrgExport" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="varRef">Ref</param>
        /// <param name="state">State</param>
        /// <param name="requestedAt">RequestedAt</param>
        /// <param name="readyAt">ReadyAt</param>
        /// <param name="expiresAt">ExpiresAt</param>
        /// <param name="bytes">Bytes</param>
        /// <param name="downloadUrl">DownloadUrl</param>
        /// <param name="failureText">FailureText</param>
        [JsonConstructor]
        public OrgExport(Guid id, string varRef, ExportJobState state, DateTimeOffset requestedAt, Option<DateTimeOffset?> readyAt = default, Option<DateTimeOffset?> expiresAt = default, Option<int?> bytes = default, Option<string?> downloadUrl = default, Option<string?> failureText = default)
        {
            Id = id;
            Ref = varRef;
            State = state;
            RequestedAt = requestedAt;
            ReadyAtOption = readyAt;
            ExpiresAtOption = expiresAt;
            BytesOption = bytes;
            DownloadUrlOption = downloadUrl;
            FailureTextOption = failureText;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [JsonPropertyName("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public ExportJobState State { get; set; }

        /// <summary>
        /// Gets or Sets RequestedAt
        /// </summary>
        [JsonPropertyName("requestedAt")]
        public DateTimeOffset RequestedAt { get; set; }

        /// <summary>
        /// Used to track the state of ReadyAt
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ReadyAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ReadyAt
        /// </summary>
        [JsonPropertyName("readyAt")]
        public DateTimeOffset? ReadyAt { get { return this.ReadyAtOption; } set { this.ReadyAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of ExpiresAt
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ExpiresAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ExpiresAt
        /// </summary>
        [JsonPropertyName("expiresAt")]
        public DateTimeOffset? ExpiresAt { get { return this.ExpiresAtOption; } set { this.ExpiresAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of Bytes
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> BytesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Bytes
        /// </summary>
        [JsonPropertyName("bytes")]
        public int? Bytes { get { return this.BytesOption; } set { this.BytesOption = new(value); } }

        /// <summary>
        /// Used to track the state of DownloadUrl
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> DownloadUrlOption { get; private set; }

        /// <summary>
        /// Gets or Sets DownloadUrl
        /// </summary>
        [JsonPropertyName("downloadUrl")]
        public string? DownloadUrl { get { return this.DownloadUrlOption; } set { this.DownloadUrlOption = new(value); } }

        /// <summary>
        /// Used to track the state of FailureText
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> FailureTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets FailureText
        /// </summary>
        [JsonPropertyName("failureText")]
        public string? FailureText { get { return this.FailureTextOption; } set { this.FailureTextOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class OrgExport {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  RequestedAt: ").Append(RequestedAt).Append("\n");
            sb.Append("  ReadyAt: ").Append(ReadyAt).Append("\n");
            sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
            sb.Append("  Bytes: ").Append(Bytes).Append("\n");
            sb.Append("  DownloadUrl: ").Append(DownloadUrl).Append("\n");
            sb.Append("  FailureText: ").Append(FailureText).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
