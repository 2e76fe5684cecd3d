using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="CpFinalStatus"/>
/// </summary>
public class CpFinalStatusJsonConverter : JsonConverter<CpFinalStatus>
{
	/// <summary>
	/// Returns a CpFinalStatus from the Json object
	/// </summary>
	public override CpFinalStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// GetString throws InvalidOperationException on a number or boolean token, so only string
		// tokens reach the lookup.
		var rawValue = reader.GetString();
		CpFinalStatus? cpFinalStatus = rawValue == null ? null : CpFinalStatusValueConverter.FromStringOrDefault(rawValue);
		// Both a JSON null and an unrecognised string end here as a JsonException, which carries
		// no message naming the bad value.
		if (cpFinalStatus != null)
			return (CpFinalStatus)cpFinalStatus;

		throw new JsonException();
	}

	/// <summary>
	/// Writes the CpFinalStatus to the json writer
	/// </summary>
	public override void Write(Utf8JsonWriter writer, CpFinalStatus cpFinalStatus, JsonSerializerOptions options)
	{
		writer.WriteStringValue(CpFinalStatusValueConverter.ToJsonValue(cpFinalStatus).ToString());
	}
}

/// <summary>
/// A Json converter for type <see cref="CpFinalStatus"/>
/// </summary>
public class CpFinalStatusNullableJsonConverter : JsonConverter<CpFinalStatus?>
{
	/// <summary>
	/// Returns a CpFinalStatus from the Json object
	/// </summary>
	public override CpFinalStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// Null must be checked before GetString so a JSON null becomes a null status instead of an
		// error.
		if (reader.TokenType == JsonTokenType.Null)
		{
			return null;
		}

		var rawValue = reader.GetString();
		CpFinalStatus? cpFinalStatus = rawValue == null ? null : CpFinalStatusValueConverter.FromStringOrDefault(rawValue);
		if (cpFinalStatus != null)
			return (CpFinalStatus)cpFinalStatus;

		throw new JsonException();
	}

	/// <summary>
	/// Writes the CpFinalStatus to the json writer
	/// </summary>
	public override void Write(Utf8JsonWriter writer, CpFinalStatus? cpFinalStatus, JsonSerializerOptions options)
	{
		// A null status is written as an explicit JSON null, never omitted.
		if (cpFinalStatus == null)
		{
			writer.WriteNullValue();
			return;
		}
	
		writer.WriteStringValue(CpFinalStatusValueConverter.ToJsonValue((CpFinalStatus)cpFinalStatus).ToString());
	}
}
