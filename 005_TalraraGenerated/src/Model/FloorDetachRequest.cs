#nullable enable annotations
#nullable disable warnings

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// 
/// </summary>
public partial class FloorDetachRequest : IValidatableObject
{

	/// <summary>
	/// Initializes a new instance of the <see cref="FloorDetachRequest" />.
	/// </summary>
	/// <param name="reason"></param>
	[JsonConstructor]
	public FloorDetachRequest(string reason)
	{
		Reason = reason;
	}

	/// <summary>
	/// Gets or Sets Reason
	/// </summary>
	[JsonPropertyName("reason")]
	
	public string Reason { get; set; }

	/// <summary>
	/// Returns the string presentation of the object
	/// </summary>
	/// <returns>String presentation of the object</returns>
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("class FloorDetachRequest {\n");
		sb.Append("  Reason: ").Append(Reason).Append("\n");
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
		// Both bounds are inclusive, so lengths from 3 to 300 pass, while 2 and 301 fail. A null
		// Reason passes both checks.
		if(Reason != null && Reason.Length > 300)
		{
			yield return new ValidationResult("Invalid value for Reason, length must be less than 300.", new[] { "Reason" });
		}

		// The message says "greater than 3", but a length of exactly 3 passes this check.
		if(Reason != null && Reason.Length < 3)
		{
			yield return new ValidationResult("Invalid value for Reason, length must be greater than 3.", new[] { "Reason" });
		}

		yield break;
	}
}
