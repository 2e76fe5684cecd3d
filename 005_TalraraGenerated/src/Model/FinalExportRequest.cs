#nullable enable annotations
#nullable disable warnings

using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// 
/// </summary>
public partial class FinalExportRequest : IValidatableObject
{

	/// <summary>
	/// Initializes a new instance of the <see cref="FinalExportRequest" />.
	/// </summary>
	/// <param name="format"></param>
	/// <param name="@ref"></param>
	[JsonConstructor]
	public FinalExportRequest(ExportFormat format, Option<string?> @ref = default!)
	{
		Format = format;
		// An omitted @ref argument leaves the Option unset, which makes the serializer leave "ref"
		// out of the output entirely.
		RefOption = @ref;
	}

	/// <summary>
	/// Gets or Sets Format
	/// </summary>
	[JsonPropertyName("format")]
	public ExportFormat Format { get; set; }

	/// <summary>
	/// The <see cref="Option" /> for <see cref="Ref"/>
	/// </summary>
	[JsonIgnore]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public Option<string?> RefOption { get; private set; }
	/// <summary>
	/// Gets or Sets Ref
	/// </summary>
	[JsonPropertyName("ref")]
	public string? Ref { get { return this.RefOption.Value; } set { this.RefOption = new Option<string?>(value); } }

	/// <summary>
	/// Returns the string presentation of the object
	/// </summary>
	/// <returns>String presentation of the object</returns>
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("class FinalExportRequest {\n");
		sb.Append("  Format: ").Append(Format).Append("\n");
		sb.Append("  Ref: ").Append(Ref).Append("\n");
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
		// No constraints are declared for this model, so validation always succeeds.
		yield break;
	}
}
