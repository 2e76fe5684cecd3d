using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// The shape of the project: which record fields are required. Same contract as `Create`: a sectioned or tower layout needs `typeCount`; tower needs ≥1 typical floor and no single `unitTotal`.
/// </summary>
public partial class ProjectLayout : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectLayout" /> class.
    /// </summary>
    /// <param name="kind">Single-type or multi-typology (default: single-type).</param>
    /// <param name="unitTotal">Homogeneous unit count (single-type: 0 = no units; otherwise ≥1).</param>
    /// <param name="typeCount">Distinct unit types (≥1, default 1; multi-type/tower: ≥2 — a one-type multi layout is rejected).</param>
    /// <param name="floorTotal">Total floors.</param>
    /// <param name="typicalCount">Typical floors (tower: ≥1).</param>
    /// <param name="structuralSystem">User-defined structural system label.</param>
    [JsonConstructor]
    public ProjectLayout(LayoutKind kind, Option<int?> unitTotal = default, Option<int?> typeCount = default, Option<int?> floorTotal = default, Option<int?> typicalCount = default, Option<string?> structuralSystem = default)
    {
        // Kind is the only required field; the other fields keep their Option so unset ones can be
        // told apart from ones explicitly set.
        Kind = kind;
        UnitTotalOption = unitTotal;
        TypeCountOption = typeCount;
        FloorTotalOption = floorTotal;
        TypicalCountOption = typicalCount;
        StructuralSystemOption = structuralSystem;
    }

    /// <summary>
    /// Single-type or multi-typology (default: single-type)
    /// </summary>
    /// <value>Single-type or multi-typology (default: single-type)</value>
    [JsonPropertyName("kind")]
    public LayoutKind Kind { get; set; }

    /// <summary>
    /// Homogeneous unit count (single-type: 0 = no units; otherwise ≥1)
    /// </summary>
    /// <value>Homogeneous unit count (single-type: 0 = no units; otherwise ≥1)</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> UnitTotalOption { get; private set; }

    /// <summary>
    /// Homogeneous unit count (single-type: 0 = no units; otherwise ≥1)
    /// </summary>
    /// <value>Homogeneous unit count (single-type: 0 = no units; otherwise ≥1)</value>
    [JsonPropertyName("unitTotal")]
    public int? UnitTotal { get { return this.UnitTotalOption.Value; } set { this.UnitTotalOption = new Option<int?>(value); } }

    /// <summary>
    /// Distinct unit types (≥1, default 1; multi-type/tower: ≥2 — a one-type multi layout is rejected)
    /// </summary>
    /// <value>Distinct unit types (≥1, default 1; multi-type/tower: ≥2 — a one-type multi layout is rejected)</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> TypeCountOption { get; private set; }

    /// <summary>
    /// Distinct unit types (≥1, default 1; multi-type/tower: ≥2 — a one-type multi layout is rejected)
    /// </summary>
    /// <value>Distinct unit types (≥1, default 1; multi-type/tower: ≥2 — a one-type multi layout is rejected)</value>
    [JsonPropertyName("typeCount")]
    public int? TypeCount { get { return this.TypeCountOption.Value; } set { this.TypeCountOption = new Option<int?>(value); } }

    /// <summary>
    /// Total floors
    /// </summary>
    /// <value>Total floors</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> FloorTotalOption { get; private set; }

    /// <summary>
    /// Total floors
    /// </summary>
    /// <value>Total floors</value>
    [JsonPropertyName("floorTotal")]
    public int? FloorTotal { get { return this.FloorTotalOption.Value; } set { this.FloorTotalOption = new Option<int?>(value); } }

    /// <summary>
    /// Typical floors (tower: ≥1)
    /// </summary>
    /// <value>Typical floors (tower: ≥1)</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> TypicalCountOption { get; private set; }

    /// <summary>
    /// Typical floors (tower: ≥1)
    /// </summary>
    /// <value>Typical floors (tower: ≥1)</value>
    [JsonPropertyName("typicalCount")]
    public int? TypicalCount { get { return this.TypicalCountOption.Value; } set { this.TypicalCountOption = new Option<int?>(value); } }

    /// <summary>
    /// User-defined structural system label
    /// </summary>
    /// <value>User-defined structural system label</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> StructuralSystemOption { get; private set; }

    /// <summary>
    /// User-defined structural system label
    /// </summary>
    /// <value>User-defined structural system label</value>
    [JsonPropertyName("structuralSystem")]
    public string? StructuralSystem { get { return this.StructuralSystemOption.Value; } set { this.StructuralSystemOption = new Option<string?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class ProjectLayout {\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  UnitTotal: ").Append(UnitTotal).Append("\n");
        sb.Append("  TypeCount: ").Append(TypeCount).Append("\n");
        sb.Append("  FloorTotal: ").Append(FloorTotal).Append("\n");
        sb.Append("  TypicalCount: ").Append(TypicalCount).Append("\n");
        sb.Append("  StructuralSystem: ").Append(StructuralSystem).Append("\n");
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
        // Comparisons with an unset or null count are false in C#, so only values actually present
        // are checked for being non-negative.
        if (this.UnitTotalOption.IsSet && this.UnitTotal < 0)
            yield return new ValidationResult("Invalid value for UnitTotal, must be a value greater than or equal to 0.", new[] { "UnitTotal" });

        // Only a lower bound of 0 is checked here; the per-kind minimums in the summary are not
        // checked in this method.
        if (this.TypeCountOption.IsSet && this.TypeCount < 0)
            yield return new ValidationResult("Invalid value for TypeCount, must be a value greater than or equal to 0.", new[] { "TypeCount" });

        if (this.FloorTotalOption.IsSet && this.FloorTotal < 0)
            yield return new ValidationResult("Invalid value for FloorTotal, must be a value greater than or equal to 0.", new[] { "FloorTotal" });

        if (this.TypicalCountOption.IsSet && this.TypicalCount < 0)
            yield return new ValidationResult("Invalid value for TypicalCount, must be a value greater than or equal to 0.", new[] { "TypicalCount" });

        // StructuralSystem (string) maxLength
        if (this.StructuralSystem != null && this.StructuralSystem.Length > 32)
        {
            // The check rejects lengths over 32, so a label of exactly 32 characters passes
            // despite the message wording.
            yield return new ValidationResult("Invalid value for StructuralSystem, length must be less than 32.", new[] { "StructuralSystem" });
        }
    }
}
