using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Export job state with failure reason, optional alternative action choice, and a download URL when ready
/// </summary>
public class ExportJob : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ExportJob" /> class.
    /// </summary>
    /// <param name="id">id (required).</param>
    /// <param name="ref">ref (required).</param>
    /// <param name="spec">spec (required).</param>
    /// <param name="state">state (required).</param>
    /// <param name="requestedAt">requestedAt (required).</param>
    /// <param name="readyAt">readyAt.</param>
    /// <param name="progress">progress.</param>
    /// <param name="pages">Only present when the job is ready; pages actually generated.</param>
    /// <param name="bytes">Size of the generated file in bytes; present when the job is ready.</param>
    /// <param name="failure">failure.</param>
    /// <param name="failureText">failureText.</param>
    /// <param name="failureAlternative">failureAlternative.</param>
    /// <param name="expiresOn">expiresOn.</param>
    /// <param name="downloadUrl">Time-limited signed https URL; present when the job is ready.</param>
    [JsonConstructor]
    public ExportJob(string id, string @ref, ExportSpec spec, ExportJobState state, DateTimeOffset requestedAt, DateTimeOffset? readyAt = default, double? progress = default, int? pages = default, int? bytes = default, ExportFailure? failure = default, string? failureText = null, ActionChoice? failureAlternative = null, DateOnly? expiresOn = default, Option<string> downloadUrl = default)
    {
        // Required values are stored as given; the constructor does no checks, so range rules
        // apply only through Validate.
        Id = id;
        Ref = @ref;
        Spec = spec;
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
        // DownloadUrl is kept in an Option so an absent URL can be told apart from one that was
        // set.
        DownloadUrlOption = downloadUrl;
    }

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
    /// Gets or Sets Spec
    /// </summary>
    [JsonPropertyName("spec")]
    public ExportSpec Spec { get; set; }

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
    /// Only present when the job is ready; pages actually generated
    /// </summary>
    /// <value>Only present when the job is ready; pages actually generated</value>
    [JsonPropertyName("pages")]
    public int? Pages { get; set; }

    /// <summary>
    /// Size of the generated file in bytes; present when the job is ready
    /// </summary>
    /// <value>Size of the generated file in bytes; present when the job is ready</value>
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
    /// Used to track the state of DownloadUrl
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string> DownloadUrlOption { get; private set; }

    /// <summary>
    /// Time-limited signed https URL; present when the job is ready
    /// </summary>
    /// <value>Time-limited signed https URL; present when the job is ready</value>
    [JsonPropertyName("downloadUrl")]
    public string DownloadUrl { get { return this.DownloadUrlOption.Value; } set { this.DownloadUrlOption = new Option<string>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Nullable values with no value append nothing, so such lines end right after the colon.
        StringBuilder sb = new StringBuilder();
        sb.Append("class ExportJob {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  Ref: ").Append(Ref).Append("\n");
        sb.Append("  Spec: ").Append(Spec).Append("\n");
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
    /// Runs every check and yields one result per broken rule, so several results can come back at
    /// once; null optional values pass.
    /// </summary>
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // A null Id is not reported here; only a present but empty string is.
        if (this.Id != null && this.Id.Length < 1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
        }

        // Progress is a fraction from 0 to 1 inclusive, e.g. 0.25 means a quarter done; 1 itself
        // is accepted.
        if (this.Progress > 1D)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Progress, must be a value less than or equal to 1.", new [] { "Progress" });
        }

        // Comparisons with a null Progress are false, so an absent value yields no result.
        if (this.Progress < 0D)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Progress, must be a value greater than or equal to 0.", new [] { "Progress" });
        }

        // Zero pages is allowed; only negative counts are reported.
        if (this.Pages < 0)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Pages, must be a value greater than or equal to 0.", new [] { "Pages" });
        }

        // Zero bytes is allowed; a null Bytes yields no result.
        if (this.Bytes < 0)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Bytes, must be a value greater than or equal to 0.", new [] { "Bytes" });
        }

        // Lengths up to 4096 characters are accepted; 4097 and above are reported.
        if (this.DownloadUrl != null && this.DownloadUrl.Length > 4096)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DownloadUrl, length must be less than 4096.", new [] { "DownloadUrl" });
        }
    }
}
