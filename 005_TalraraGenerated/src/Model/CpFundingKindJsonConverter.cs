using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="CpFundingKind"/>
/// </summary>
public class CpFundingKindJsonConverter : JsonConverter<CpFundingKind>
{
	/// <summary>
	/// Returns a CpFundingKind from the Json object
	/// </summary>
	public override CpFundingKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// Only string tokens pass GetString; numbers throw InvalidOperationException.
		var rawValue = reader.GetString();
		CpFundingKind? cpFundingKind = rawValue == null ? null : CpFundingKindValueConverter.FromStringOrDefault(rawValue);
		// A JSON null and an unknown string both end in a JsonException that does not name the
		// value.
		if (cpFundingKind != null)
			return (CpFundingKind)cpFundingKind;

		throw new JsonException();
	}

	/// <summary>
	/// Writes the CpFundingKind to the json writer
	/// </summary>
	public override void Write(Utf8JsonWriter writer, CpFundingKind cpFundingKind, JsonSerializerOptions options)
	{
		writer.WriteStringValue(CpFundingKindValueConverter.ToJsonValue(cpFundingKind).ToString());
	}
}

/// <summary>
/// A Json converter for type <see cref="CpFundingKind"/>
/// </summary>
public class CpFundingKindNullableJsonConverter : JsonConverter<CpFundingKind?>
{
	/// <summary>
	/// Returns a CpFundingKind from the Json object
	/// </summary>
	public override CpFundingKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// Handled before GetString so a JSON null maps to a null kind.
		if (reader.TokenType == JsonTokenType.Null)
		{
			return null;
		}

		var rawValue = reader.GetString();
		CpFundingKind? cpFundingKind = rawValue == null ? null : CpFundingKindValueConverter.FromStringOrDefault(rawValue);
		if (cpFundingKind != null)
			return (CpFundingKind)cpFundingKind;

		throw new JsonException();
	}

	/// <summary>
	/// Writes the CpFundingKind to the json writer
	/// </summary>
	public override void Write(Utf8JsonWriter writer, CpFundingKind? cpFundingKind, JsonSerializerOptions options)
	{
		// A null kind is written as JSON null, not dropped from the output.
		if (cpFundingKind == null)
		{
			writer.WriteNullValue();
			return;
		}
	
		writer.WriteStringValue(CpFundingKindValueConverter.ToJsonValue((CpFundingKind)cpFundingKind).ToString());
	}
}
