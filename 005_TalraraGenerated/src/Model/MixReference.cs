using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Grades and exposures are always present. CementBulkDensity, Method and Methods are each held in
/// an Option so that "never set" stays distinct from "set". Only set ones are written out.
/// </summary>
public class MixReference : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MixReference" /> class.
    /// </summary>
    /// <param name="grades"></param>
    /// <param name="exposures"></param>
    /// <param name="cementBulkDensity"></param>
    /// <param name="method"></param>
    /// <param name="methods"></param>
    [JsonConstructor]
    public MixReference(List<MixGrade> grades, List<MixExposure> exposures, Option<double?> cementBulkDensity = default, Option<MixMethod?> method = default, Option<List<MixMethodOption>?> methods = default)
    {
        // The lists are stored by reference as given; changes made by the caller show through this
        // instance.
        Grades = grades;
        Exposures = exposures;
        CementBulkDensityOption = cementBulkDensity;
        // Passing default leaves the option unset, and the property is then omitted when written.
        MethodOption = method;
        MethodsOption = methods;
    }

    /// <summary>
    /// Used to track the state of Method
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [JsonIgnore]
    public Option<MixMethod?> MethodOption { get; private set; }

    /// <summary>
    /// Gets or Sets Method
    /// </summary>
    [JsonPropertyName("method")]
    public MixMethod? Method { get { return this.MethodOption; } set { this.MethodOption = new(value); } }

    /// <summary>
    /// Gets or Sets Grades
    /// </summary>
    [JsonPropertyName("grades")]
    public List<MixGrade> Grades { get; set; }

    /// <summary>
    /// Gets or Sets Exposures
    /// </summary>
    [JsonPropertyName("exposures")]
    public List<MixExposure> Exposures { get; set; }

    /// <summary>
    /// Used to track the state of CementBulkDensity
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [JsonIgnore]
    public Option<double?> CementBulkDensityOption { get; private set; }

    /// <summary>
    /// Gets or Sets CementBulkDensity
    /// </summary>
    [JsonPropertyName("cementBulkDensity")]
    public double? CementBulkDensity { get { return this.CementBulkDensityOption; } set { this.CementBulkDensityOption = new(value); } }

    /// <summary>
    /// Used to track the state of Methods
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [JsonIgnore]
    public Option<List<MixMethodOption>?> MethodsOption { get; private set; }

    /// <summary>
    /// Gets or Sets Methods
    /// </summary>
    [JsonPropertyName("methods")]
    public List<MixMethodOption> Methods { get { return this.MethodsOption; } set { this.MethodsOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class MixReference {\n");
        sb.Append("  Grades: ").Append(Grades).Append("\n");
        sb.Append("  Exposures: ").Append(Exposures).Append("\n");
        sb.Append("  CementBulkDensity: ").Append(CementBulkDensity).Append("\n");
        sb.Append("  Method: ").Append(Method).Append("\n");
        sb.Append("  Methods: ").Append(Methods).Append("\n");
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
        // This type has no range or pattern rules, so validation always yields no results.
        yield break;
    }
}
