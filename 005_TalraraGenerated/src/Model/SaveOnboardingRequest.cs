using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// SaveOnboardingRequest
/// </summary>
public class SaveOnboardingRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SaveOnboardingRequest" /> class.
    /// </summary>
    /// <param name="step"></param>
    /// <param name="done"></param>
    [JsonConstructor]
    public SaveOnboardingRequest(OnboardingStep step, bool done)
    {
        // Both are value types; done defaults to nothing and must be given.
        Step = step;
        Done = done;
    }

    /// <summary>
    /// Gets or Sets Step
    /// </summary>
    [JsonPropertyName("step")]
    public OnboardingStep Step { get; set; }

    /// <summary>
    /// Gets or Sets Done
    /// </summary>
    [JsonPropertyName("done")]
    public bool Done { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class SaveOnboardingRequest {\n");
        // Prints the enum name and True or False, not the JSON form.
        sb.Append("  Step: ").Append(Step).Append('\n');
        sb.Append("  Done: ").Append(Done).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // There are no rules, so any step and flag pair is accepted.
        yield break;
    }
}
