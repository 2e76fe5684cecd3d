namespace Talrara.Generated.Model;

#pragma warning disable CS8618, CS0618

/// <summary>
/// Operation accepted but may still fail.
/// </summary>
public class AcceptedResult : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance..
    /// </summary>
    /// <param name="accepted">Indicates whether the creation request was accepted for asynchronous processing; actual creation may still fail later. (required).</param>
    [System.Text.Json.Serialization.JsonConstructor]
    public AcceptedResult(bool accepted)
    {
        // Accepted only means the request was queued for processing. A true value does not promise
        // that the creation later succeeds.
        Accepted = accepted;
    }

    /// <summary>
    /// Indicates whether the creation request was accepted for asynchronous processing; actual creation may still fail later.
    /// </summary>
    /// <value>Indicates whether the creation request was accepted for asynchronous processing; actual creation may still fail later.</value>
    /// <example>true</example>
    [System.Text.Json.Serialization.JsonPropertyName("accepted")]
    public bool Accepted { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Lines end with \n rather than the platform newline, so the text is the same on every OS.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class AcceptedResult {\n");
        sb.Append("  Accepted: ").Append(Accepted).Append("\n");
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
        // A bool has no length or range rule, so validation always yields an empty sequence.
        yield break;
    }
}
