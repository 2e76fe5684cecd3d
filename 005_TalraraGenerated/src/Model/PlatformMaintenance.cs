namespace Talrara.Generated.Model;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// PlatformMaintenance
/// </summary>
public class PlatformMaintenance : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PlatformMaintenance" /> class.
    /// </summary>
    /// <param name="message">message.</param>
    /// <param name="on">on.</param>
    [JsonConstructor]
    public PlatformMaintenance(string message, Client.Option<bool?> on = default)
    {
        // Message is stored without a null check; it is enforced when it is read and written.
        Message = message;
        // Keeps track of whether "on" was supplied, so an unset flag is left out of the output.
        OnOption = on;
    }

    /// <summary>
    /// Gets or Sets Message
    /// </summary>
    [JsonPropertyName("message")]
    public string Message { get; set; }

    /// <summary>
    /// Used to track the state of On
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Client.Option<bool?> OnOption { get; private set; }

    /// <summary>
    /// Gets or Sets On
    /// </summary>
    [JsonPropertyName("on")]
    public bool? On { get { return this.OnOption.Value; } set { this.OnOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class PlatformMaintenance {\n");
        sb.Append("  Message: ").Append(Message).Append("\n");
        sb.Append("  On: ").Append(On).Append("\n");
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
        // A message of up to 300 characters passes, and an empty message is accepted.
        if (this.Message != null && this.Message.Length > 300)
        {
            yield return new ValidationResult($"Invalid value for Message, length must be less than 300.", [ "Message" ]);
        }

        // These checks run only when validation is invoked, not on construction.
        yield break;
    }
}
