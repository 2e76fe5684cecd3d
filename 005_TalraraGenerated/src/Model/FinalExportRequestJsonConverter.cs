/*
 * Converts a FinalExportRequest to and from JSON. Read collects the top-level "format" and "ref"
 * properties. It requires format to be present and non-null and rejects an explicit null ref,
 * while a missing ref is allowed. It hands the ref Option itself to the constructor, so the object
 * keeps whether ref was sent. Write emits format through its value converter and writes ref only
 * when that Option is set.
 */
#nullable enable annotations
#nullable disable warnings

// Suppress warnings about nullability context, DateTime conversion and oeprator overloading in auto generated code.
#pragma warning disable 8632, 0618, 8603

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="FinalExportRequest" />
/// </summary>
public class FinalExportRequestJsonConverter : JsonConverter<FinalExportRequest>
{
	/// <summary>
	/// Deserializes json to <see cref="FinalExportRequest" />
	/// </summary>
	/// <param name="utf8JsonReader"></param>
	/// <param name="typeToConvert"></param>
	/// <param name="jsonSerializerOptions"></param>
	/// <returns></returns>
	/// <exception cref="JsonException"></exception>
	/// <exception cref="ArgumentException"></exception>
	/// <exception cref="ArgumentNullException"></exception>
	public override FinalExportRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
	{
		// The depth is kept to find the matching closing token and to restrict reading to direct
		// properties.
		int depth = utf8JsonReader.CurrentDepth;

		if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
			throw new JsonException();

		JsonTokenType startingTokenType = utf8JsonReader.TokenType;

		// IsSet stays false until the name is read, which keeps a missing ref apart from a null
		// one.
		Option<ExportFormat?> format = default;
			Option<string?> varRef = default;

		while (utf8JsonReader.Read())
		{
			if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && depth == utf8JsonReader.CurrentDepth)
				break;

			if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && depth == utf8JsonReader.CurrentDepth)
				break;

			// Only names exactly one level below the start token are read; tokens inside nested
			// values are stepped over.
			if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && depth == utf8JsonReader.CurrentDepth - 1)
			{
				string? localVarJsonPropertyName = utf8JsonReader.GetString();
				utf8JsonReader.Read();

				switch (localVarJsonPropertyName)
				{
					case "format":
						format = new Option<ExportFormat?>(
						JsonSerializer.Deserialize<ExportFormat?>(ref utf8JsonReader, jsonSerializerOptions));
						break;
					case "ref":
						varRef = new Option<string?>(
						utf8JsonReader.GetString()!);
						break;
					default:
						break;
				}
			}
		}

		// Format is required; a missing key throws ArgumentException before the null check below
		// runs.
		if (!format.IsSet)
			throw new ArgumentException("Property is required for class FinalExportRequest.", nameof(format));

		if (format.IsSet && format.Value == null)
			throw new ArgumentNullException(nameof(format), "Property is not nullable for class FinalExportRequest.");

		// A null ref is rejected, but a missing ref is allowed and stays unset.
		if (varRef.IsSet && varRef.Value == null)
			throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class FinalExportRequest.");

		// The Option is passed as it is, so an absent ref gives RefOption.IsSet false and Write
		// later leaves the key out.
		return new FinalExportRequest(format.Value!.Value!, varRef);
	}

	/// <summary>
	/// Serializes a <see cref="FinalExportRequest" />
	/// </summary>
	/// <param name="writer"></param>
	/// <param name="finalExportRequest"></param>
	/// <param name="jsonSerializerOptions"></param>
	public override void Write(Utf8JsonWriter writer, FinalExportRequest finalExportRequest, JsonSerializerOptions jsonSerializerOptions)
	{
		writer.WriteStartObject();

		WriteProperties(writer, finalExportRequest, jsonSerializerOptions);
		writer.WriteEndObject();
	}

	/// <summary>
	/// Serializes a <see cref="FinalExportRequest" />
	/// </summary>
	/// <param name="writer"></param>
	/// <param name="finalExportRequest"></param>
	/// <param name="jsonSerializerOptions"></param>
	/// <exception cref="NotImplementedException"></exception>
	public void WriteProperties(Utf8JsonWriter writer, FinalExportRequest finalExportRequest, JsonSerializerOptions jsonSerializerOptions)
	{
		// Assigning Ref through its setter, even to null, makes RefOption set, so a ref that is
		// set but null throws here instead of being written as null.
		if (finalExportRequest.RefOption.IsSet && finalExportRequest.Ref == null)
			throw new ArgumentNullException(nameof(finalExportRequest.Ref), "Property is required for class FinalExportRequest.");

		var formatRawValue = ExportFormatValueConverter.ToJsonValue(finalExportRequest.Format);
		if (formatRawValue != null)
			writer.WriteString("format", formatRawValue);
		// When ref was never set, the key is omitted entirely instead of being written as null.
		if (finalExportRequest.RefOption.IsSet)
			writer.WriteString("ref", finalExportRequest.Ref);
	}
}
