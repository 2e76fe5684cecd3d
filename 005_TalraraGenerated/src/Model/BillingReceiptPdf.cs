namespace Talrara.Generated.Model
{
    using System.Text.Json.Serialization;
    /// <summary>
    /// 
    /// </summary>
    public class BillingReceiptPdf : System.ComponentModel.DataAnnotations.IValidatableObject
    {
/// <summary>
/// Initializes a new instance of the <see cref="BillingReceiptPdf" /> class.
/// </summary>
/// <param name="receiptId">receiptId</param>
/// <param name="jobId">jobId</param>
/// <param name="ref">ref</param>
/// <param name="state">state</param>
/// <param name="requestedAt">requestedAt</param>
/// <param name="readyAt">readyAt</param>
/// <param name="downloadUrl">downloadUrl</param>
        [JsonConstructor]
        public BillingReceiptPdf(System.Guid receiptId, System.Guid jobId, string @ref, string state, System.DateTimeOffset requestedAt, System.DateTimeOffset? readyAt = default, string downloadUrl = default)
        {
            // Only ReadyAt and DownloadUrl may be left out of the constructor; the rest have no
            // defaults.
            ReceiptId = receiptId;
            JobId = jobId;
            Ref = @ref;
            State = state;
            RequestedAt = requestedAt;
            // ReadyAt stays null until a value is given.
            ReadyAt = readyAt;
            DownloadUrl = downloadUrl;
        }

/// <summary>
/// Gets or Sets ReceiptId
/// </summary>
        [JsonPropertyName("receiptId")]
        public System.Guid ReceiptId { get; set; }

/// <summary>
/// Gets or Sets JobId
/// </summary>
        [JsonPropertyName("jobId")]
        public System.Guid JobId { get; set; }

/// <summary>
/// Gets or Sets Ref
/// </summary>
        [JsonPropertyName("ref")]
        public string Ref { get; set; }

/// <summary>
/// Gets or Sets State
/// </summary>
        [JsonPropertyName("state")]
        public string State { get; set; }

/// <summary>
/// Gets or Sets RequestedAt
/// </summary>
        [JsonPropertyName("requestedAt")]
        public System.DateTimeOffset RequestedAt { get; set; }

/// <summary>
/// Gets or Sets ReadyAt
/// </summary>
        [JsonPropertyName("readyAt")]
        public System.DateTimeOffset? ReadyAt { get; set; }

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
            var sb = new System.Text.StringBuilder();
            sb.Append("class BillingReceiptPdf {\n");
            sb.Append("  ReceiptId: ").Append(ReceiptId).Append("\n");
            sb.Append("  JobId: ").Append(JobId).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  RequestedAt: ").Append(RequestedAt).Append("\n");
            sb.Append("  ReadyAt: ").Append(ReadyAt).Append("\n");
            sb.Append("  DownloadUrl: ").Append(DownloadUrl).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

/// <summary>
/// To validate all properties of the instance
/// </summary>
/// <param name="validationContext">Validation context</param>
/// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No rules are checked; any values pass validation.
            yield break;
        }
    }
}
