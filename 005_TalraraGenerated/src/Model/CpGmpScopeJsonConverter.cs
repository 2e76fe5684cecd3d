using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="CpGmpScope"/>
/// </summary>
public class CpGmpScopeJsonConverter : JsonConverter<CpGmpScope>
{
	/// <summary>
	/// Returns a CpGmpScope from the Json object
	/// </summary>
	public override CpGmpScope Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// A non-string token makes GetString throw InvalidOperationException.
		var rawValue = reader.GetString();
		CpGmpScope? cpGmpScope = rawValue == null ? null : CpGmpScopeValueConverter.FromStringOrDefault(rawValue);
		// A JSON null and an unknown string both end as a bare JsonException.
		if (cpGmpScope != null)
			return (CpGmpScope)cpGmpScope;

		throw new JsonException();
	}

	/// <summary>
	/// Writes the CpGmpScope to the json writer
	/// </summary>
	public override void Write(Utf8JsonWriter writer, CpGmpScope cpGmpScope, JsonSerializerOptions options)
	{
		writer.WriteStringValue(CpGmpScopeValueConverter.ToJsonValue(cpGmpScope).ToString());
	}
}

/// <summary>
/// A Json converter for type <see cref="CpGmpScope"/>
/// </summary>
public class CpGmpScopeNullableJsonConverter : JsonConverter<CpGmpScope?>
{
	/// <summary>
	/// Returns a CpGmpScope from the Json object
	/// </summary>
	public override CpGmpScope? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// Checked first so a JSON null becomes a null scope; CpGmpPosition then rejects that null
		// as not nullable.
		if (reader.TokenType == JsonTokenType.Null)
		{
			return null;
		}

		var rawValue = reader.GetString();
		CpGmpScope? cpGmpScope = rawValue == null ? null : CpGmpScopeValueConverter.FromStringOrDefault(rawValue);
		if (cpGmpScope != null)
			return (CpGmpScope)cpGmpScope;

		throw new JsonException();
	}

	/// <summary>
	/// Writes the CpGmpScope to the json writer
	/// </summary>
	public override void Write(Utf8JsonWriter writer, CpGmpScope? cpGmpScope, JsonSerializerOptions options)
	{
		// A null scope is written as JSON null, not left out.
		if (cpGmpScope == null)
		{
			writer.WriteNullValue();
			return;
		}
	
		writer.WriteStringValue(CpGmpScopeValueConverter.ToJsonValue((CpGmpScope)cpGmpScope).ToString());
	}
}
