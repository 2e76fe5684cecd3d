using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// SyncOp
/// </summary>
public partial class SyncOp : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of <see cref="SyncOp" />.
    /// </summary>
    [JsonConstructor]
    public SyncOp(string clientOpId, SyncOpKind kind, DateTimeOffset at, Dictionary<string, object> payload, Option<string?> projectId = default)
    {
        // ProjectId keeps its Option so the key is omitted or kept as sent; the other members are
        // plain values.
        ClientOpId = clientOpId;
        Kind = kind;
        At = at;
        Payload = payload;
        ProjectIdOption = projectId;
    }

    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public SyncOpKind Kind { get; set; }

    /// <summary>
    /// Client-uuid for idempotency. Re-sending the same id is safe — the server replays the original result.
    /// </summary>
    /// <remarks>Client-uuid for idempotency. Re-sending the same id is safe — the server replays the original result.</remarks>
    [JsonPropertyName("clientOpId")]
    public string ClientOpId { get; set; }

    /// <summary>
    /// Gets or Sets At
    /// </summary>
    [JsonPropertyName("at")]
    public DateTimeOffset At { get; set; }

    /// <summary>
    /// Gets or Sets Payload
    /// </summary>
    [JsonPropertyName("payload")]
    public Dictionary<string, object> Payload { get; set; }

    /// <summary>
    /// Used to track the state of ProjectId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> ProjectIdOption { get; private set; }

    /// <summary>
    /// Gets or Sets ProjectId
    /// </summary>
    [JsonPropertyName("projectId")]
    public string? ProjectId { get { return this.ProjectIdOption; } set { this.ProjectIdOption = new Option<string?>(value); } }

    /// <summary>
    /// Gets or Sets additional properties
    /// </summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> AdditionalProperties { get; } = [];

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class SyncOp {\n");
        sb.Append("  ClientOpId: ").Append(ClientOpId).Append("\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  At: ").Append(At).Append("\n");
        sb.Append("  Payload: ").Append(Payload).Append("\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("  AdditionalProperties: ").Append(AdditionalProperties).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // ClientOpId (string)
        if (this.ClientOpId != null && this.ClientOpId.Length < 1)
        {
            // Only an empty ClientOpId fails; a null one yields no result here, and one character
            // passes despite the message.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ClientOpId, length must be greater than 1.", [nameof(this.ClientOpId)]);
        }

        // ProjectId (string)
        if (this.ProjectId != null && this.ProjectId.Length < 1)
        {
            // Same rule for ProjectId: null allowed, empty rejected.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", [nameof(this.ProjectId)]);
        }

        yield break;
    }
}
