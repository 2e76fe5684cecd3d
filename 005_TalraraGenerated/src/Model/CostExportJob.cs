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
    /// CostExportJob
    /// </summary>
    public partial class CostExportJob : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostExportJob" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="varRef">Ref</param>
        /// <param name="projectId">ProjectId</param>
        /// <param name="document">Document</param>
        /// <param name="format">Format</param>
        /// <param name="docRef">DocRef</param>
        /// <param name="state">State</param>
        /// <param name="requestedAt">RequestedAt</param>
        /// <param name="statementId">StatementId</param>
        /// <param name="readyAt">ReadyAt</param>
        /// <param name="progress">Progress</param>
        /// <param name="pages">Pages</param>
        /// <param name="bytes">Bytes</param>
        /// <param name="failure">Failure</param>
        /// <param name="failureText">FailureText</param>
        /// <param name="failureAlternative">FailureAlternative</param>
        /// <param name="expiresOn">ExpiresOn</param>
        /// <param name="downloadUrl">DownloadUrl</param>
        [JsonConstructor]
        public CostExportJob(string id, string varRef, string projectId, CostDocument document, ExportFormat format, string docRef, ExportJobState state, DateTimeOffset requestedAt, string statementId, DateTimeOffset? readyAt, double? progress, int? pages, int? bytes, ExportFailure? failure, string failureText, ActionChoice failureAlternative, DateOnly? expiresOn, string downloadUrl)
        {
            Id = id;
            Ref = varRef;
            ProjectId = projectId;
            Document = document;
            Format = format;
            DocRef = docRef;
            State = state;
            RequestedAt = requestedAt;
            StatementId = statementId;
            ReadyAt = readyAt;
            Progress = progress;
            Pages = pages;
            Bytes = bytes;
            Failure = failure;
            FailureText = failureText;
            FailureAlternative = failureAlternative;
            ExpiresOn = expiresOn;
            DownloadUrl = downloadUrl;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [JsonPropertyName("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [JsonPropertyName("document")]
        public CostDocument Document { get; set; }

        /// <summary>
        /// Gets or Sets Format
        /// </summary>
        [JsonPropertyName("format")]
        public ExportFormat Format { get; set; }

        /// <summary>
        /// Gets or Sets DocRef
        /// </summary>
        [JsonPropertyName("docRef")]
        public string DocRef { get; set; }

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
        /// Gets or Sets StatementId
        /// </summary>
        [JsonPropertyName("statementId")]
        public string StatementId { get; set; }

        /// <summary>
        /// Gets or Sets ReadyAt
        /// </summary>
        [JsonPropertyName("readyAt")]
        public DateTimeOffset? ReadyAt { get; set; }

        /// <summary>
        /// Gets or Sets Progress
        /// </summary>
        [JsonPropertyName("progress")]
        public double? Progress { get; set; }

        /// <summary>
        /// Gets or Sets Pages
        /// </summary>
        [JsonPropertyName("pages")]
        public int? Pages { get; set; }

        /// <summary>
        /// Gets or Sets Bytes
        /// </summary>
        [JsonPropertyName("bytes")]
        public int? Bytes { get; set; }

        /// <summary>
        /// Gets or Sets Failure
        /// </summary>
        [JsonPropertyName("failure")]
        public ExportFailure? Failure { get; set; }

        /// <summary>
        /// Gets or Sets FailureText
        /// </summary>
        [JsonPropertyName("failureText")]
        public string FailureText { get; set; }

        /// <summary>
        /// Gets or Sets FailureAlternative
        /// </summary>
        [JsonPropertyName("failureAlternative")]
        public ActionChoice FailureAlternative { get; set; }

        /// <summary>
        /// Gets or Sets ExpiresOn
        /// </summary>
        [JsonPropertyName("expiresOn")]
        public DateOnly? ExpiresOn { get; set; }

        /// <summary>
        /// Gets or Sets DownloadUrl
        /// </summary>
        [JsonPropertyName("downloadUrl")]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostExportJob {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("  Format: ").Append(Format).Append("\n");
            sb.Append("  DocRef: ").Append(DocRef).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  RequestedAt: ").Append(RequestedAt).Append("\n");
            sb.Append("  StatementId: ").Append(StatementId).Append("\n");
            sb.Append("  ReadyAt: ").Append(ReadyAt).Append("\n");
            sb.Append("  Progress: ").Append(Progress).Append("\n");
            sb.Append("  Pages: ").Append(Pages).Append("\n");
            sb.Append("  Bytes: ").Append(Bytes).Append("\n");
            sb.Append("  Failure: ").Append(Failure).Append("\n");
            sb.Append("  FailureText: ").Append(FailureText).Append("\n");
            sb.Append("  FailureAlternative: ").Append(FailureAlternative).Append("\n");
            sb.Append("  ExpiresOn: ").Append(ExpiresOn).Append("\n");
            sb.Append("  DownloadUrl: ").Append(DownloadUrl).Append("\n");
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
