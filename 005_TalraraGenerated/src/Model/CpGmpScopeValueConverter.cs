using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model;

/// <summary>
/// A Converter for the type <see cref="CpGmpScope"/>.
/// </summary>
public static class CpGmpScopeValueConverter
{
	/// <summary>
	/// Converts a JSON-valid string to the associated <see cref="CpGmpScope"/> value.
	/// Throws a NotImplementedException if a value other than those in the enum is given.
	/// </summary>
	public static CpGmpScope FromString(string value)
	{
		// Exact, case-sensitive ordinal match; "Costs-Only" is rejected.
		if (value.Equals("costs-and-fee"))
		{
			return CpGmpScope.CpGmpScopeCostsAndFee;
		}
		if (value.Equals("costs-only"))
		{
			return CpGmpScope.CpGmpScopeCostsOnly;
		}
		// Unknown text throws NotImplementedException rather than JsonException.
		throw new NotImplementedException("Could not convert value to type CpGmpScope: '"+value+"'");
	}

	/// <summary>
	/// Converts a JSON-valid string to its nullable enum value, if exists. If not exists, returns null.
	/// </summary>
	public static CpGmpScope? FromStringOrDefault(string value)
	{
		// Same table as FromString and ToJsonValue; a scope added in only one place breaks
		// round-tripping.
		if (value.Equals("costs-and-fee"))
		{
			return CpGmpScope.CpGmpScopeCostsAndFee;
		}
		if (value.Equals("costs-only"))
		{
			return CpGmpScope.CpGmpScopeCostsOnly;
		}
		return null;
	}

	/// <summary>
	/// Converts an enum to the JSON-valid string value of the enum.
	/// Throws a NotImplementedException of the value is not defined on this enum.
	/// </summary>
	public static string ToJsonValue(CpGmpScope value)
	{
		if (value == CpGmpScope.CpGmpScopeCostsAndFee)
		{
			return "costs-and-fee";
		}
		if (value == CpGmpScope.CpGmpScopeCostsOnly)
		{
			return "costs-only";
		}
		// Only an integer cast into CpGmpScope outside its two members reaches this.
		throw new NotImplementedException($"Value could not be handled: '{value}'");
	}

}
