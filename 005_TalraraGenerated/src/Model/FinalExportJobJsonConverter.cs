/*
 * Converts a FinalExportJob to and from JSON. Read walks the top-level properties of the opening
 * object or array and stores each known property in an Option, which keeps "absent" apart from
 * "present but null". It then requires all seventeen properties to be present, and the first eight
 * to be non-null, before it builds the object through the constructor. Write opens an object and
 * delegates to WriteProperties, which checks five required strings for null. It then writes enums
 * through their value converters, dates through the format properties with the invariant culture,
 * and an explicit JSON null for each nullable member that has no value.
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
/// A Json converter for type <see cref="FinalExportJob" />
/// </summary>
public class FinalExportJobJsonConverter : JsonConverter<FinalExportJob>
{
	/// <summary>
	/// The format to use to serialize RequestedAt
	/// </summary>
	public string RequestedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

	/// <summary>
	/// The format to use to serialize ReadyAt
	/// </summary>
	public string ReadyAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

	/// <summary>
	/// The format to use to serialize ExpiresOn
	/// Only the following formats are supported: "yyyy-MM-dd", "yyyyMMdd"
	/// </summary>
	public string ExpiresOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

	/// <summary>
	/// Deserializes json to <see cref="FinalExportJob" />
	/// </summary>
	/// <param name="utf8JsonReader"></param>
	/// <param name="typeToConvert"></param>
	/// <param name="jsonSerializerOptions"></param>
	/// <returns></returns>
	/// <exception cref="JsonException"></exception>
	/// <exception cref="ArgumentException"></exception>
	/// <exception cref="ArgumentNullException"></exception>
	public override FinalExportJob Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
	{
		// The start depth marks both the closing token to stop at and the depth whose property
		// names belong to this object rather than to a nested one.
		int depth = utf8JsonReader.CurrentDepth;

		// The reader must sit on the opening token of the value, or the method throws at once.
		if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
			throw new JsonException();

		// Remembered so the loop stops only at the closing token that matches the opening one
		// (EndObject for an object, EndArray for an array).
		JsonTokenType startingTokenType = utf8JsonReader.TokenType;

		// Each local starts with IsSet false and becomes set only when its property name is read,
		// even when the JSON value is null. If a name appears twice, the later value overwrites
		// the earlier one.
		Option<string?> id = default;
			Option<string?> varRef = default;
			Option<string?> projectId = default;
			Option<string?> document = default;
			Option<ExportFormat?> format = default;
			Option<string?> docRef = default;
			Option<ExportJobState?> state = default;
			Option<DateTimeOffset?> requestedAt = default;
			Option<DateTimeOffset?> readyAt = default;
			Option<double?> progress = default;
			Option<int?> pages = default;
			Option<int?> bytes = default;
			Option<ExportFailure?> failure = default;
			Option<string?> failureText = default;
			Option<ActionChoice?> failureAlternative = default;
			Option<DateOnly?> expiresOn = default;
			Option<string?> downloadUrl = default;
		

		// The loop also ends if the reader runs out of tokens before the matching close; the
		// presence checks below then report the first property that was never seen.
		while (utf8JsonReader.Read())
		{
			// A nested object's EndObject has a greater depth, so only the close of the starting
			// object ends the loop.
			if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && depth == utf8JsonReader.CurrentDepth)
				break;

			if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && depth == utf8JsonReader.CurrentDepth)
				break;

			// With the start token at depth 0, the top-level names are at depth 1 and are handled
			// here; a name inside an unknown nested object is at depth 2 and is passed over token
			// by token.
			if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && depth == utf8JsonReader.CurrentDepth - 1)
			{
				string? localVarJsonPropertyName = utf8JsonReader.GetString();
				// Moves from the property name onto its value, so each case below reads the value
				// token.
				utf8JsonReader.Read();

				// Unknown names fall to default and are ignored, and the loop steps through their
				// values.
				switch (localVarJsonPropertyName)
				{
					// GetString gives null for a JSON null token, so the property counts as
					// present with a null value; the non-null checks further down reject that.
					case "id":
						id = new Option<string?>(
						utf8JsonReader.GetString()!);
						break;
					case "ref":
						varRef = new Option<string?>(
						utf8JsonReader.GetString()!);
						break;
					case "projectId":
						projectId = new Option<string?>(
						utf8JsonReader.GetString()!);
						break;
					case "document":
						document = new Option<string?>(
						utf8JsonReader.GetString()!);
						break;
					case "format":
						// Enum values go through the serializer with the caller's options, so the
						// converter registered for the nullable type decides how the string maps
						// to a value.
						format = new Option<ExportFormat?>(
						JsonSerializer.Deserialize<ExportFormat?>(ref utf8JsonReader, jsonSerializerOptions));
						break;
					case "docRef":
						docRef = new Option<string?>(
						utf8JsonReader.GetString()!);
						break;
					case "state":
						state = new Option<ExportJobState?>(
						JsonSerializer.Deserialize<ExportJobState?>(ref utf8JsonReader, jsonSerializerOptions));
						break;
					case "requestedAt":
						// Read as a non-nullable DateTimeOffset and then wrapped, unlike readyAt,
						// which is read as nullable.
						requestedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
						break;
					case "readyAt":
						readyAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions)!);
						break;
					case "progress":
						// The token is checked for null first because GetDouble throws on a null
						// token.
						progress = new Option<double?>(
						utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble()!);
						break;
					case "pages":
						pages = new Option<int?>(
						utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32()!);
						break;
					case "bytes":
						bytes = new Option<int?>(
						utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32()!);
						break;
					case "failure":
						failure = new Option<ExportFailure?>(
						JsonSerializer.Deserialize<ExportFailure?>(ref utf8JsonReader, jsonSerializerOptions));
						break;
					case "failureText":
						failureText = new Option<string?>(
						utf8JsonReader.GetString()!);
						break;
					case "failureAlternative":
						failureAlternative = new Option<ActionChoice?>(
						JsonSerializer.Deserialize<ActionChoice?>(ref utf8JsonReader, jsonSerializerOptions));
						break;
					case "expiresOn":
						// Parsed by the serializer's DateOnly handling; ExpiresOnFormat is used
						// only when writing.
						expiresOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions)!);
						break;
					case "downloadUrl":
						downloadUrl = new Option<string?>(
						utf8JsonReader.GetString()!);
						break;
					default:
						break;
				}
			}
		}

		// The presence checks come before the null checks, so a missing property raises
		// ArgumentException while a present null raises ArgumentNullException. Every property must
		// be present, even the ones that may be null.
		if (!id.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(id));

		if (!varRef.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(varRef));

		if (!projectId.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(projectId));

		if (!document.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(document));

		if (!format.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(format));

		if (!docRef.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(docRef));

		if (!state.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(state));

		if (!requestedAt.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(requestedAt));

		// From readyAt onward the value may be null, but the key itself must still appear in the
		// JSON.
		if (!readyAt.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(readyAt));

		if (!progress.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(progress));

		if (!pages.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(pages));

		if (!bytes.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(bytes));

		if (!failure.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(failure));

		if (!failureText.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(failureText));

		if (!failureAlternative.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(failureAlternative));

		if (!expiresOn.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(expiresOn));

		if (!downloadUrl.IsSet)
			throw new ArgumentException("Property is required for class FinalExportJob.", nameof(downloadUrl));

		// Only the first eight members are non-nullable; the nine that follow reach the
		// constructor as null when the JSON gave null.
		if (id.IsSet && id.Value == null)
			throw new ArgumentNullException(nameof(id), "Property is not nullable for class FinalExportJob.");

		if (varRef.IsSet && varRef.Value == null)
			throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class FinalExportJob.");

		if (projectId.IsSet && projectId.Value == null)
			throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class FinalExportJob.");

		if (document.IsSet && document.Value == null)
			throw new ArgumentNullException(nameof(document), "Property is not nullable for class FinalExportJob.");

		if (format.IsSet && format.Value == null)
			throw new ArgumentNullException(nameof(format), "Property is not nullable for class FinalExportJob.");

		if (docRef.IsSet && docRef.Value == null)
			throw new ArgumentNullException(nameof(docRef), "Property is not nullable for class FinalExportJob.");

		if (state.IsSet && state.Value == null)
			throw new ArgumentNullException(nameof(state), "Property is not nullable for class FinalExportJob.");

		if (requestedAt.IsSet && requestedAt.Value == null)
			throw new ArgumentNullException(nameof(requestedAt), "Property is not nullable for class FinalExportJob.");

		// The first "!" unwraps the Option and the second unwraps the Nullable; the checks above
		// ensure each of these values exists.
		return new FinalExportJob(id.Value!, varRef.Value!, projectId.Value!, document.Value!, format.Value!.Value!, docRef.Value!, state.Value!.Value!, requestedAt.Value!.Value!, readyAt.Value, progress.Value, pages.Value, bytes.Value, failure.Value, failureText.Value, failureAlternative.Value, expiresOn.Value, downloadUrl.Value);
	}

	/// <summary>
	/// Serializes a <see cref="FinalExportJob" />
	/// </summary>
	/// <param name="writer"></param>
	/// <param name="finalExportJob"></param>
	/// <param name="jsonSerializerOptions"></param>
	public override void Write(Utf8JsonWriter writer, FinalExportJob finalExportJob, JsonSerializerOptions jsonSerializerOptions)
	{
		// WriteProperties writes no braces of its own, so it can also add these members to an
		// object the caller has already opened.
		writer.WriteStartObject();

		WriteProperties(writer, finalExportJob, jsonSerializerOptions);
		writer.WriteEndObject();
	}

	/// <summary>
	/// Serializes a <see cref="FinalExportJob" />
	/// </summary>
	/// <param name="writer"></param>
	/// <param name="finalExportJob"></param>
	/// <param name="jsonSerializerOptions"></param>
	/// <exception cref="NotImplementedException"></exception>
	public void WriteProperties(Utf8JsonWriter writer, FinalExportJob finalExportJob, JsonSerializerOptions jsonSerializerOptions)
	{
		// Only the five string members are checked here; Format, State and RequestedAt are written
		// without a null check.
		if (finalExportJob.Id == null)
			throw new ArgumentNullException(nameof(finalExportJob.Id), "Property is required for class FinalExportJob.");

		if (finalExportJob.Ref == null)
			throw new ArgumentNullException(nameof(finalExportJob.Ref), "Property is required for class FinalExportJob.");

		if (finalExportJob.ProjectId == null)
			throw new ArgumentNullException(nameof(finalExportJob.ProjectId), "Property is required for class FinalExportJob.");

		if (finalExportJob.Document == null)
			throw new ArgumentNullException(nameof(finalExportJob.Document), "Property is required for class FinalExportJob.");

		if (finalExportJob.DocRef == null)
			throw new ArgumentNullException(nameof(finalExportJob.DocRef), "Property is required for class FinalExportJob.");

		// Properties are written in this fixed order.
		writer.WriteString("id", finalExportJob.Id);
		writer.WriteString("ref", finalExportJob.Ref);
		writer.WriteString("projectId", finalExportJob.ProjectId);
		writer.WriteString("document", finalExportJob.Document);
		// When the value converter returns null, the "format" key is left out rather than written
		// as null.
		var formatRawValue = ExportFormatValueConverter.ToJsonValue(finalExportJob.Format);
		if (formatRawValue != null)
			writer.WriteString("format", formatRawValue);
		writer.WriteString("docRef", finalExportJob.DocRef);
		var stateRawValue = ExportJobStateValueConverter.ToJsonValue(finalExportJob.State);
		if (stateRawValue != null)
			writer.WriteString("state", stateRawValue);
		// The format gives seven fractional-second digits, and K appends the offset, such as
		// +02:00.
		writer.WriteString("requestedAt", finalExportJob.RequestedAt.ToString(RequestedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

		// Nullable members are always written, with an explicit null when empty, which matches
		// Read's rule that every key must be present.
		if (finalExportJob.ReadyAt != null)
			writer.WriteString("readyAt", finalExportJob.ReadyAt.Value.ToString(ReadyAtFormat, System.Globalization.CultureInfo.InvariantCulture));
		else
			writer.WriteNull("readyAt");

		if (finalExportJob.Progress != null)
			writer.WriteNumber("progress", finalExportJob.Progress.Value);
		else
			writer.WriteNull("progress");

		if (finalExportJob.Pages != null)
			writer.WriteNumber("pages", finalExportJob.Pages.Value);
		else
			writer.WriteNull("pages");

		if (finalExportJob.Bytes != null)
			writer.WriteNumber("bytes", finalExportJob.Bytes.Value);
		else
			writer.WriteNull("bytes");

		// A failure value that the converter maps to null is written as null, the same as a
		// missing failure.
		if (finalExportJob.Failure != null)
		{
			var failureRawValue = ExportFailureValueConverter.ToJsonValue(finalExportJob.Failure.Value);
			if (failureRawValue != null)
				writer.WriteString("failure", failureRawValue);
			else
				writer.WriteNull("failure");
		}
		else
			writer.WriteNull("failure");

		if (finalExportJob.FailureText != null)
			writer.WriteString("failureText", finalExportJob.FailureText);
		else
			writer.WriteNull("failureText");

		// Written through the serializer with the caller's options rather than through a value
		// converter, so the converter registered for this type decides the output.
		if (finalExportJob.FailureAlternative != null)
		{
			writer.WritePropertyName("failureAlternative");
			JsonSerializer.Serialize(writer, finalExportJob.FailureAlternative, jsonSerializerOptions);
		}
		else
			writer.WriteNull("failureAlternative");

		// The default "yyyy'-'MM'-'dd" writes a date as four-digit year, month and day joined by
		// dashes.
		if (finalExportJob.ExpiresOn != null)
			writer.WriteString("expiresOn", finalExportJob.ExpiresOn.Value.ToString(ExpiresOnFormat, System.Globalization.CultureInfo.InvariantCulture));
		else
			writer.WriteNull("expiresOn");

		if (finalExportJob.DownloadUrl != null)
			writer.WriteString("downloadUrl", finalExportJob.DownloadUrl);
		else
			writer.WriteNull("downloadUrl");
	}
}
