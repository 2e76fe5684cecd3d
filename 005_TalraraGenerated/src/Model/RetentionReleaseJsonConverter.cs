/*
 * Converts a retention release record between its JSON object form and the RetentionRelease model.
 * Read walks the tokens of one object and stores each known property in an Option, so a field left
 * out and a field that is present stay distinct. It then rejects missing required fields and
 * explicit nulls before calling the constructor. Write wraps WriteProperties in object braces;
 * WriteProperties checks the reference-typed fields first and then emits them, writing optional
 * fields only when their Option is set. The four format properties shape only the dates written
 * out, while reading leaves date parsing to the serializer options.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="RetentionRelease" />
/// </summary>
public class RetentionReleaseJsonConverter : JsonConverter<RetentionRelease>
{
    /// <summary>
    /// The format to use to serialize DueOn
    /// </summary>
    public string DueOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// The format to use to serialize ReleasedOn
    /// </summary>
    public string ReleasedOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// The format to use to serialize CertifiedAt
    /// </summary>
    public string CertifiedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// The format to use to serialize ArchivedAt
    /// </summary>
    public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns a <see cref="RetentionRelease" /> from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override RetentionRelease Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks where this object ends and which property names
        // belong to it rather than to a nested value.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a bare string or null, is rejected
        // before any field is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // Kept so that only the matching closing token at the same depth ends the loop; an array
        // start therefore runs until its EndArray.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every field starts as an unset Option and becomes set only when its name is met, even if
        // the value is JSON null.
        Option<string> id = default;
        Option<RetentionReleaseKind?> kind = default;
        Option<string> amount = default;
        Option<DateOnly?> dueOn = default;
        Option<DateOnly?> releasedOn = default;
        Option<string> certifiedBy = default;
        Option<DateTimeOffset?> certifiedAt = default;
        Option<string> reverses = default;
        Option<DateTimeOffset?> archivedAt = default;
        Option<Allowed> allowed = default;
        Option<string> recordedText = default;

        // Values of unknown properties are not skipped explicitly; the loop reads through their
        // tokens, and the depth checks keep their contents from being taken as fields.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level below the opening token count. With the object opened
            // at depth 0, its own names sit at depth 1, while an "id" inside an unknown nested
            // object sits at depth 2 and is ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name to its value so each case below reads the value token
                // itself.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // A JSON null here gives a null string despite the operator; the
                        // nullability checks after the loop turn that into an
                        // ArgumentNullException naming the field.
                        id = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "kind":
                        // The nullable enum goes through the serializer, so the converter in the
                        // options decides how null and unrecognised strings are handled.
                        kind = new Option<RetentionReleaseKind?>(JsonSerializer.Deserialize<RetentionReleaseKind?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "amount":
                        amount = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "dueOn":
                        // Dates are parsed by whatever DateOnly handling the options supply, not
                        // by DueOnFormat.
                        dueOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "releasedOn":
                        releasedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "certifiedBy":
                        certifiedBy = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "certifiedAt":
                        certifiedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "reverses":
                        reverses = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "archivedAt":
                        archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "allowed":
                        // Deserialize consumes the whole nested value and leaves the reader on its
                        // last token, so the loop never sees its inner property names.
                        allowed = new Option<Allowed?>(JsonSerializer.Deserialize<Allowed?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "recordedText":
                        recordedText = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unrecognised names are ignored, so extra fields in the payload do not stop
                    // reading.
                    default:
                        break;
                }
            }
        }

        // Seven fields must be present, while the four after certifiedAt may be left out. When
        // several are missing, the first in this order is the one reported.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class RetentionRelease.", nameof(id));

        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class RetentionRelease.", nameof(kind));

        if (!amount.IsSet)
            throw new ArgumentException("Property is required for class RetentionRelease.", nameof(amount));

        if (!dueOn.IsSet)
            throw new ArgumentException("Property is required for class RetentionRelease.", nameof(dueOn));

        if (!releasedOn.IsSet)
            throw new ArgumentException("Property is required for class RetentionRelease.", nameof(releasedOn));

        if (!certifiedBy.IsSet)
            throw new ArgumentException("Property is required for class RetentionRelease.", nameof(certifiedBy));

        if (!certifiedAt.IsSet)
            throw new ArgumentException("Property is required for class RetentionRelease.", nameof(certifiedAt));

        // Presence is checked before nullability, so a payload missing one field and null in
        // another reports the missing one. Every field, optional or not, rejects an explicit null.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class RetentionRelease.");

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class RetentionRelease.");

        if (amount.IsSet && amount.Value == null)
            throw new ArgumentNullException(nameof(amount), "Property is not nullable for class RetentionRelease.");

        if (dueOn.IsSet && dueOn.Value == null)
            throw new ArgumentNullException(nameof(dueOn), "Property is not nullable for class RetentionRelease.");

        if (releasedOn.IsSet && releasedOn.Value == null)
            throw new ArgumentNullException(nameof(releasedOn), "Property is not nullable for class RetentionRelease.");

        if (certifiedBy.IsSet && certifiedBy.Value == null)
            throw new ArgumentNullException(nameof(certifiedBy), "Property is not nullable for class RetentionRelease.");

        if (certifiedAt.IsSet && certifiedAt.Value == null)
            throw new ArgumentNullException(nameof(certifiedAt), "Property is not nullable for class RetentionRelease.");

        // An optional field may be left out, but if present it must carry a value.
        if (reverses.IsSet && reverses.Value == null)
            throw new ArgumentNullException(nameof(reverses), "Property is not nullable for class RetentionRelease.");

        if (archivedAt.IsSet && archivedAt.Value == null)
            throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class RetentionRelease.");

        if (allowed.IsSet && allowed.Value == null)
            throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class RetentionRelease.");

        if (recordedText.IsSet && recordedText.Value == null)
            throw new ArgumentNullException(nameof(recordedText), "Property is not nullable for class RetentionRelease.");

        // Required fields are unwrapped to plain values; optional ones pass as Options so the
        // model can still tell absent from set when it is written back.
        return new RetentionRelease(
            id.Value!,
            kind.Value!.Value,
            amount.Value!,
            dueOn.Value!.Value,
            releasedOn.Value!.Value,
            certifiedBy.Value!,
            certifiedAt.Value!.Value,
            reverses,
            archivedAt,
            allowed,
            recordedText
        );
    }

    /// <summary>
    /// Serializes a <see cref="RetentionRelease" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="retentionRelease"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        RetentionRelease retentionRelease,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties emits only name and value pairs, so this wrapper supplies the braces;
        // calling WriteProperties alone adds the fields to an object opened elsewhere.
        writer.WriteStartObject();

        WriteProperties(writer, retentionRelease, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="RetentionRelease" />'s properties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="retentionRelease"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(
        Utf8JsonWriter writer,
        RetentionRelease retentionRelease,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // All checks run before the first property is written, so a failing record throws without
        // leaving a partly written object in the writer.
        if (retentionRelease.Id == null)
            throw new ArgumentNullException(nameof(retentionRelease.Id), "Property is required for class RetentionRelease.");

        if (retentionRelease.Amount == null)
            throw new ArgumentNullException(nameof(retentionRelease.Amount), "Property is required for class RetentionRelease.");

        if (retentionRelease.CertifiedBy == null)
            throw new ArgumentNullException(nameof(retentionRelease.CertifiedBy), "Property is required for class RetentionRelease.");

        // Optional reference fields are checked only when their Option is set; an unset one is
        // left out of the output.
        if (retentionRelease.ReversesOption.IsSet)
            if (retentionRelease.Reverses == null)
                throw new ArgumentNullException(nameof(retentionRelease.Reverses), "Property is required for class RetentionRelease.");

        if (retentionRelease.AllowedOption.IsSet)
            if (retentionRelease.Allowed == null)
                throw new ArgumentNullException(nameof(retentionRelease.Allowed), "Property is required for class RetentionRelease.");

        if (retentionRelease.RecordedTextOption.IsSet)
            if (retentionRelease.RecordedText == null)
                throw new ArgumentNullException(nameof(retentionRelease.RecordedText), "Property is required for class RetentionRelease.");

        writer.WriteString("id", retentionRelease.Id);

        // ToJsonValue throws NotImplementedException for an enum value outside the two named
        // kinds, stopping serialization here.
        string? kindRawValue = RetentionReleaseKindValueConverter.ToJsonValue(retentionRelease.Kind);
        writer.WriteString("kind", kindRawValue);

        writer.WriteString("amount", retentionRelease.Amount);

        // The quoted hyphens make the output a four-digit year, two-digit month and two-digit day
        // regardless of the current culture.
        writer.WriteString("dueOn", retentionRelease.DueOn.ToString(DueOnFormat, System.Globalization.CultureInfo.InvariantCulture));

        writer.WriteString("releasedOn", retentionRelease.ReleasedOn.ToString(ReleasedOnFormat, System.Globalization.CultureInfo.InvariantCulture));

        writer.WriteString("certifiedBy", retentionRelease.CertifiedBy);

        // The pattern writes seven fractional-second digits and, through K, the offset, so the
        // instant survives being written and read back.
        writer.WriteString("certifiedAt", retentionRelease.CertifiedAt.ToString(CertifiedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

        if (retentionRelease.ReversesOption.IsSet)
            writer.WriteString("reverses", retentionRelease.Reverses);

        // Unwrapping the value relies on a set archivedAt holding one, which Read enforces.
        if (retentionRelease.ArchivedAtOption.IsSet)
            writer.WriteString("archivedAt", retentionRelease.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

        if (retentionRelease.AllowedOption.IsSet)
        {
            // Allowed is written through the serializer with the same options, so its own
            // converter decides its shape.
            writer.WritePropertyName("allowed");
            JsonSerializer.Serialize(writer, retentionRelease.Allowed, jsonSerializerOptions);
        }

        // An unset field is left out rather than written as null, which matches Read rejecting
        // explicit nulls.
        if (retentionRelease.RecordedTextOption.IsSet)
            writer.WriteString("recordedText", retentionRelease.RecordedText);
    }
}
