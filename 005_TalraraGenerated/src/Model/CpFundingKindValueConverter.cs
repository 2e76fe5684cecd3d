using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model;

/// <summary>
/// A Converter for the type <see cref="CpFundingKind"/>.
/// </summary>
public static class CpFundingKindValueConverter
{
	/// <summary>
	/// Converts a JSON-valid string to the associated <see cref="CpFundingKind"/> value.
	/// Throws a NotImplementedException if a value other than those in the enum is given.
	/// </summary>
	public static CpFundingKind FromString(string value)
	{
		// Ordinal, case-sensitive comparison; the hyphenated wire forms must match exactly, so
		// "fee_payment" or "FeePayment" are rejected.
		if (value.Equals("advance"))
		{
			return CpFundingKind.CpFundingKindAdvance;
		}
		if (value.Equals("fee-payment"))
		{
			return CpFundingKind.CpFundingKindFeePayment;
		}
		if (value.Equals("settlement"))
		{
			return CpFundingKind.CpFundingKindSettlement;
		}
		if (value.Equals("refund-to-owner"))
		{
			return CpFundingKind.CpFundingKindRefundToOwner;
		}
		// Unknown text throws NotImplementedException, which JSON-level error handling does not
		// catch as a parse error.
		throw new NotImplementedException("Could not convert value to type CpFundingKind: '"+value+"'");
	}

	/// <summary>
	/// Converts a JSON-valid string to its nullable enum value, if exists. If not exists, returns null.
	/// </summary>
	public static CpFundingKind? FromStringOrDefault(string value)
	{
		// Keep this table identical to FromString and ToJsonValue; a kind added in one place only
		// breaks round-tripping.
		if (value.Equals("advance"))
		{
			return CpFundingKind.CpFundingKindAdvance;
		}
		if (value.Equals("fee-payment"))
		{
			return CpFundingKind.CpFundingKindFeePayment;
		}
		if (value.Equals("settlement"))
		{
			return CpFundingKind.CpFundingKindSettlement;
		}
		if (value.Equals("refund-to-owner"))
		{
			return CpFundingKind.CpFundingKindRefundToOwner;
		}
		return null;
	}

	/// <summary>
	/// Converts an enum to the JSON-valid string value of the enum.
	/// Throws a NotImplementedException of the value is not defined on this enum.
	/// </summary>
	public static string ToJsonValue(CpFundingKind value)
	{
		if (value == CpFundingKind.CpFundingKindAdvance)
		{
			return "advance";
		}
		if (value == CpFundingKind.CpFundingKindFeePayment)
		{
			return "fee-payment";
		}
		if (value == CpFundingKind.CpFundingKindSettlement)
		{
			return "settlement";
		}
		if (value == CpFundingKind.CpFundingKindRefundToOwner)
		{
			return "refund-to-owner";
		}
		// Only reachable for an integer cast into CpFundingKind that names none of the four
		// members.
		throw new NotImplementedException($"Value could not be handled: '{value}'");
	}

}
