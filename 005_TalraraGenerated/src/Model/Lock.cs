namespace Talrara.Generated.Model;

/// <summary>
/// Payment Lock
/// </summary>
public class Lock : global::System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Lock" /> class.
    /// </summary>
    /// <param name="reason"></param>
    /// <param name="at"></param>
    /// <param name="by"></param>
    /// <param name="correction"></param>
    [global::System.Text.Json.Serialization.JsonConstructor]
    public Lock(string reason, global::System.DateOnly at, string by, Correction correction)
    {
        // No argument is checked here; nulls for reason, by or correction are caught only by the
        // converter.
        Reason = reason;
        At = at;
        By = by;
        Correction = correction;
    }

    /// <summary>
    /// Gets or Sets Reason
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("reason")]
    public string Reason { get; set; }

    /// <summary>
    /// Gets or Sets At
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("at")]
    public global::System.DateOnly At { get; set; }

    /// <summary>
    /// Gets or Sets By
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("by")]
    public string By { get; set; }

    /// <summary>
    /// Gets or Sets Correction
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("correction")]
    public Correction Correction { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append("class Lock {\n");
        sb.Append("  Reason: ").Append(Reason).Append('\n');
        // At is appended with DateOnly's culture-dependent default format, unlike the fixed format
        // the converter writes.
        sb.Append("  At: ").Append(At).Append('\n');
        sb.Append("  By: ").Append(By).Append('\n');
        sb.Append("  Correction: ").Append(Correction).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> global::System.ComponentModel.DataAnnotations.IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // No rules apply; Validate always returns an empty set for a Lock.
        yield break;
    }
}
