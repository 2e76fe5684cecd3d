using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model;

/// <summary>
/// A Converter for the type <see cref="CpFinalStatus"/>.
/// </summary>
public static class CpFinalStatusValueConverter
{
	/// <summary>
	/// Converts a JSON-valid string to the associated <see cref="CpFinalStatus"/> value.
	/// Throws a NotImplementedException if a value other than those in the enum is given.
	/// </summary>
	public static CpFinalStatus FromString(string value)
	{
		// Matching uses string.Equals, which is ordinal and case-sensitive, so "Draft" or " draft"
		// fall through to the exception; a null value throws before any match.
		if (value.Equals("draft"))
		{
			return CpFinalStatus.CpFinalStatusDraft;
		}
		if (value.Equals("engineer-signed"))
		{
			return CpFinalStatus.CpFinalStatusEngineerSigned;
		}
		if (value.Equals("owner-signed"))
		{
			return CpFinalStatus.CpFinalStatusOwnerSigned;
		}
		// Unknown wire values raise NotImplementedException rather than JsonException, so callers
		// catching only JSON errors will not see this failure.
		throw new NotImplementedException("Could not convert value to type CpFinalStatus: '"+value+"'");
	}

	/// <summary>
	/// Converts a JSON-valid string to its nullable enum value, if exists. If not exists, returns null.
	/// </summary>
	public static CpFinalStatus? FromStringOrDefault(string value)
	{
		// Same exact-match table as FromString; the two lists must be kept in step when a status
		// is added, or the JSON converters reject a value FromString accepts.
		if (value.Equals("draft"))
		{
			return CpFinalStatus.CpFinalStatusDraft;
		}
		if (value.Equals("engineer-signed"))
		{
			return CpFinalStatus.CpFinalStatusEngineerSigned;
		}
		if (value.Equals("owner-signed"))
		{
			return CpFinalStatus.CpFinalStatusOwnerSigned;
		}
		return null;
	}

	/// <summary>
	/// Converts an enum to the JSON-valid string value of the enum.
	/// Throws a NotImplementedException of the value is not defined on this enum.
	/// </summary>
	public static string ToJsonValue(CpFinalStatus value)
	{
		if (value == CpFinalStatus.CpFinalStatusDraft)
		{
			return "draft";
		}
		if (value == CpFinalStatus.CpFinalStatusEngineerSigned)
		{
			return "engineer-signed";
		}
		if (value == CpFinalStatus.CpFinalStatusOwnerSigned)
		{
			return "owner-signed";
		}
		// Reached only for a number cast into the enum that names no member, such as
		// (CpFinalStatus)7.
		throw new NotImplementedException($"Value could not be handled: '{value}'");
	}

}
