using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model;

/// <summary>
/// A Converter for the type <see cref="CpFunding"/>.
/// </summary>
public static class CpFundingValueConverter
{
	/// <summary>
	/// Converts a JSON-valid string to the associated <see cref="CpFunding"/> value.
	/// Throws a NotImplementedException if a value other than those in the enum is given.
	/// </summary>
	public static CpFunding FromString(string value)
	{
		// Exact ordinal, case-sensitive match; "Advances" is rejected.
		if (value.Equals("advances"))
		{
			return CpFunding.CpFundingAdvances;
		}
		if (value.Equals("reimbursement"))
		{
			return CpFunding.CpFundingReimbursement;
		}
		// Unrecognised text throws NotImplementedException, not JsonException.
		throw new NotImplementedException("Could not convert value to type CpFunding: '"+value+"'");
	}

	/// <summary>
	/// Converts a JSON-valid string to its nullable enum value, if exists. If not exists, returns null.
	/// </summary>
	public static CpFunding? FromStringOrDefault(string value)
	{
		// Must list the same strings as FromString and ToJsonValue so reading and writing
		// round-trip.
		if (value.Equals("advances"))
		{
			return CpFunding.CpFundingAdvances;
		}
		if (value.Equals("reimbursement"))
		{
			return CpFunding.CpFundingReimbursement;
		}
		return null;
	}

	/// <summary>
	/// Converts an enum to the JSON-valid string value of the enum.
	/// Throws a NotImplementedException of the value is not defined on this enum.
	/// </summary>
	public static string ToJsonValue(CpFunding value)
	{
		if (value == CpFunding.CpFundingAdvances)
		{
			return "advances";
		}
		if (value == CpFunding.CpFundingReimbursement)
		{
			return "reimbursement";
		}
		// Only reachable for an integer cast into CpFunding outside its two members.
		throw new NotImplementedException($"Value could not be handled: '{value}'");
	}

}
