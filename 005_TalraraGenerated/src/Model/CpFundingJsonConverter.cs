using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="CpFunding"/>
/// </summary>
public class CpFundingJsonConverter : JsonConverter<CpFunding>
{
	/// <summary>
	/// Returns a CpFunding from the Json object
	/// </summary>
	public override CpFunding Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// A non-string token such as 1 makes GetString throw InvalidOperationException before the
		// lookup.
		var rawValue = reader.GetString();
		CpFunding? cpFunding = rawValue == null ? null : CpFundingValueConverter.FromStringOrDefault(rawValue);
		// A JSON null and an unknown string both fall through to a bare JsonException without the
		// offending value.
		if (cpFunding != null)
			return (CpFunding)cpFunding;

		throw new JsonException();
	}

	/// <summary>
	/// Writes the CpFunding to the json writer
	/// </summary>
	public override void Write(Utf8JsonWriter writer, CpFunding cpFunding, JsonSerializerOptions options)
	{
		writer.WriteStringValue(CpFundingValueConverter.ToJsonValue(cpFunding).ToString());
	}
}

/// <summary>
/// A Json converter for type <see cref="CpFunding"/>
/// </summary>
public class CpFundingNullableJsonConverter : JsonConverter<CpFunding?>
{
	/// <summary>
	/// Returns a CpFunding from the Json object
	/// </summary>
	public override CpFunding? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// Checked first because the non-nullable path would turn a JSON null into an exception.
		if (reader.TokenType == JsonTokenType.Null)
		{
			return null;
		}

		var rawValue = reader.GetString();
		CpFunding? cpFunding = rawValue == null ? null : CpFundingValueConverter.FromStringOrDefault(rawValue);
		if (cpFunding != null)
			return (CpFunding)cpFunding;

		throw new JsonException();
	}

	/// <summary>
	/// Writes the CpFunding to the json writer
	/// </summary>
	public override void Write(Utf8JsonWriter writer, CpFunding? cpFunding, JsonSerializerOptions options)
	{
		// Null is written as an explicit JSON null rather than skipping the value.
		if (cpFunding == null)
		{
			writer.WriteNullValue();
			return;
		}
	
		writer.WriteStringValue(CpFundingValueConverter.ToJsonValue((CpFunding)cpFunding).ToString());
	}
}
