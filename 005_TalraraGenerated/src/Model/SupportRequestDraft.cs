using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A support request composed by a client user before submission.
/// </summary>
public class SupportRequestDraft : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of <see cref="SupportRequestDraft" />.
    /// </summary>
    [JsonConstructor]
    public SupportRequestDraft(string message, Option<ContactTopic?> topic = default, Option<Guid?> orderId = default)
    {
        // Topic and OrderId keep their Option wrapper so an absent field stays absent on write
        // instead of becoming an explicit null.
        Message = message;
        TopicOption = topic;
        OrderIdOption = orderId;
    }

    /// <summary>
    /// Used to track the state of Topic
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<ContactTopic?> TopicOption { get; private set; }

    /// <summary>
    /// Topic Detail: same enum as the public contact form, but ORDER is always valid in the context of an authenticated client.
    /// </summary>
    [JsonPropertyName("topic")]
    public ContactTopic? Topic { get { return this.TopicOption; } set { this.TopicOption = new Option<ContactTopic?>(value); } }

    /// <summary>
    /// Message
    /// </summary>
    [JsonPropertyName("message")]
    public string Message { get; set; }

    /// <summary>
    /// Used to track the state of OrderId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<Guid?> OrderIdOption { get; private set; }

    /// <summary>
    /// Optional reference to one of the client's orders. Must belong to the caller.
    /// </summary>
    [JsonPropertyName("orderId")]
    public Guid? OrderId { get { return this.OrderIdOption; } set { this.OrderIdOption = new Option<Guid?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class SupportRequestDraft {\n");
        sb.Append("  Message: ").Append(Message).Append("\n");
        sb.Append("  Topic: ").Append(Topic).Append("\n");
        sb.Append("  OrderId: ").Append(OrderId).Append("\n");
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
        // Message (string)
        if (this.Message != null && this.Message.Length > 4000)
        {
            // The check rejects only lengths above 4000, so exactly 4000 characters passes despite
            // the wording of the message.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Message, length must be less than 4000.", [nameof(this.Message)]);
        }

        // Message (string)
        if (this.Message != null && this.Message.Length < 1)
        {
            // Only the empty string fails here; a one-character message is accepted, so the bound
            // is at least 1, not greater than 1.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Message, length must be greater than 1.", [nameof(this.Message)]);
        }

        // A null Message yields no result from either check; nullness is enforced by the converter
        // when reading and writing, not here.
        yield break;
    }
}
