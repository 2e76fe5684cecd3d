#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;
using Microsoft.Extensions.Hosting;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// FinalExportJob
    /// </summary>
    public class FinalExportJob : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Format
        /// </summary>
        [JsonPropertyName("format")]
        public ExportFormat Format { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public ExportJobState State { get; set; }

        /// <summary>
        /// Gets or Sets Failure
        /// </summary>
        [JsonPropertyName("failure")]
        public ExportFailure? Failure { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FinalExportJob" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="ref">ref (required).</param>
        /// <param name="projectId">projectId (required).</param>
        /// <param name="document">document (required).</param>
        /// <param name="format">format (required).</param>
        /// <param name="docRef">docRef (required).</param>
        /// <param name="state">state (required).</param>
        /// <param name="requestedAt">requestedAt (required).</param>
        /// <param name="readyAt">readyAt.</param>
        /// <param name="progress">progress.</param>
        /// <param name="pages">pages.</param>
        /// <param name="bytes">bytes.</param>
        /// <param name="failure">failure.</param>
        /// <param name="failureText">failureText.</param>
        /// <param name="failureAlternative">failureAlternative.</param>
        /// <param name="expiresOn">expiresOn.</param>
        /// <param name="downloadUrl">downloadUrl.</param>
        [JsonConstructor]
        public FinalExportJob(string id, string @ref, string projectId, string document, ExportFormat format, string docRef, ExportJobState state, DateTimeOffset requestedAt, DateTimeOffset? readyAt = default, double? progress = default, int? pages = default, int? bytes = default, ExportFailure? failure = default, string? failureText = null, ActionChoice? failureAlternative = null, DateOnly? expiresOn = default, string? downloadUrl = null)
        {
            // The constructor does not check lengths or ranges; those rules are applied only by
            // Validate.
            Id = id;
            Ref = @ref;
            ProjectId = projectId;
            Document = document;
            Format = format;
            DocRef = docRef;
            State = state;
            RequestedAt = requestedAt;
            ReadyAt = readyAt;
            Progress = progress;
            Pages = pages;
            Bytes = bytes;
            Failure = failure;
            FailureText = failureText;
            FailureAlternative = failureAlternative;
            ExpiresOn = expiresOn;
            DownloadUrl = downloadUrl;
        }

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
        public string Document { get; set; }

        /// <summary>
        /// Gets or Sets DocRef
        /// </summary>
        [JsonPropertyName("docRef")]
        public string DocRef { get; set; }

        /// <summary>
        /// Gets or Sets RequestedAt
        /// </summary>
        [JsonPropertyName("requestedAt")]
        public DateTimeOffset RequestedAt { get; set; }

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
        /// Gets or Sets FailureText
        /// </summary>
        [JsonPropertyName("failureText")]
        public string? FailureText { get; set; }

        /// <summary>
        /// Gets or Sets FailureAlternative
        /// </summary>
        [JsonPropertyName("failureAlternative")]
        public ActionChoice? FailureAlternative { get; set; }

        /// <summary>
        /// Gets or Sets ExpiresOn
        /// </summary>
        [JsonPropertyName("expiresOn")]
        public DateOnly? ExpiresOn { get; set; }

        /// <summary>
        /// Gets or Sets DownloadUrl
        /// </summary>
        [JsonPropertyName("downloadUrl")]
        public string? DownloadUrl { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class FinalExportJob {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("  Format: ").Append(Format).Append("\n");
            sb.Append("  DocRef: ").Append(DocRef).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  RequestedAt: ").Append(RequestedAt).Append("\n");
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
            // Only a non-null empty Id fails; a null Id passes this check. The rule is length at
            // least 1, despite the message text.
            if (this.Id != null && this.Id.Length < 1)
            {
                yield return new ValidationResult($"Invalid value for Id, length must be greater than 1.", [ "Id" ]);
            }

            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                yield return new ValidationResult($"Invalid value for ProjectId, length must be greater than 1.", [ "ProjectId" ]);
            }

            // The message says less than 32, but a length of exactly 32 is allowed; 33 fails.
            if (this.Document != null && this.Document.Length > 32)
            {
                yield return new ValidationResult($"Invalid value for Document, length must be less than 32.", [ "Document" ]);
            }

            // Progress (double?) maximum
            if (this.Progress > (double?)1)
            {
                yield return new ValidationResult($"Invalid value for Progress, must be a value less than or equal to 1.", [ "Progress" ]);
            }

            // Progress (double?) minimum
            if (this.Progress < (double?)0)
            {
                yield return new ValidationResult($"Invalid value for Progress, must be a value greater than or equal to 0.", [ "Progress" ]);
            }

            // Pages (int?) minimum
            if (this.Pages < (int?)0)
            {
                yield return new ValidationResult($"Invalid value for Pages, must be a value greater than or equal to 0.", [ "Pages" ]);
            }

            // Bytes (int?) minimum
            if (this.Bytes < (int?)0)
            {
                yield return new ValidationResult($"Invalid value for Bytes, must be a value greater than or equal to 0.", [ "Bytes" ]);
            }

            // The check allows 4096 characters exactly; 4097 fails. A null link passes.
            if (this.DownloadUrl != null && this.DownloadUrl.Length > 4096)
            {
                yield return new ValidationResult($"Invalid value for DownloadUrl, length must be less than 4096.", [ "DownloadUrl" ]);
            }
        }
    }
}
