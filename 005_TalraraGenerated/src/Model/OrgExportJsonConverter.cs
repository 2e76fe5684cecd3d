/*
 * Converts OrgExport to and from JSON with System.Text.Json. Read walks the tokens of one object
 * and keeps each known top-level property in an Option local, so an absent property can be told
 * apart from one sent as null. It then checks that id, ref, state and requestedAt are present and
 * non-null before building the model. Write opens an object and hands off to WriteProperties,
 * which always emits the four required fields. It emits each optional field only when its Option
 * is set, as null when it holds no value. The three format strings fix how the timestamps are
 * written.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A custom JSON converter for the <see cref="OrgExport"/>.
    /// </summary>
    public class OrgExportJsonConverter : JsonConverter<OrgExport>
    {
        /// <summary>
        /// Gets or Sets RequestedAtFormat.
        /// </summary>
        public string RequestedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Gets or Sets ReadyAtFormat.
        /// </summary>
        public string ReadyAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Gets or Sets ExpiresAtFormat.
        /// </summary>
        public string ExpiresAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="OrgExport"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OrgExport Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the token that opens this value. The loop below uses it to pick out this
            // object's own properties and its closing token, whatever depth the object sits at in
            // the wider document.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on the opening token of the value; a scalar such as a bare string
            // or number fails here with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset, and assigning one marks the property as seen even when the
            // JSON value is null. The required and nullable checks below depend on that
            // difference.
            Option<Guid?> id = default;
            Option<string?> varRef = default;
            Option<ExportJobState?> state = default;
            Option<DateTimeOffset?> requestedAt = default;
            Option<DateTimeOffset?> readyAt = default;
            Option<DateTimeOffset?> expiresAt = default;
            Option<int?> bytes = default;
            Option<string?> downloadUrl = default;
            Option<string?> failureText = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the closing brace at the starting depth, so closing braces of nested
                // objects, which sit deeper, do not end the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are this object's properties. For
                // an object opened at depth 0, "ref" at depth 1 is read, while an "id" inside some
                // nested object at depth 2 is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which each case below reads
                    // from.
                    utf8JsonReader.Read();

                    // A repeated name overwrites the earlier value, so the last occurrence wins.
                    // Unknown names fall to default, and later loop turns step over their value
                    // tokens because nested tokens fail the depth test.
                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null is kept as a set-but-null value so the nullable check
                            // can report it. Any other token goes to GetGuid, which needs a string
                            // holding a GUID.
                            id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "ref":
                            varRef = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "state":
                            state = new Option<ExportJobState?>(JsonSerializer.Deserialize<ExportJobState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestedAt":
                            // Deserialized as a non-nullable DateTimeOffset, so the serializer
                            // rejects a JSON null here with JsonException before the null check
                            // below sees it.
                            requestedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "readyAt":
                            // readyAt and expiresAt use the nullable type, so an explicit null is
                            // accepted and kept as set-but-null.
                            readyAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiresAt":
                            expiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "bytes":
                            // GetInt32 throws FormatException for a number with a fraction or
                            // outside the Int32 range, such as 3000000000.
                            bytes = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "downloadUrl":
                            downloadUrl = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "failureText":
                            failureText = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing required properties surface as ArgumentException, not JsonException, so
            // callers catching only JsonException will not see them.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class OrgExport.", nameof(id));

            if (!varRef.IsSet)
                throw new ArgumentException("Property is required for class OrgExport.", nameof(varRef));

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class OrgExport.", nameof(state));

            if (!requestedAt.IsSet)
                throw new ArgumentException("Property is required for class OrgExport.", nameof(requestedAt));

            // A required property sent as an explicit null passes the presence checks above and is
            // rejected here.
            if (id.IsSet && id.Value.IsNull())
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class OrgExport.");

            if (varRef.IsSet && varRef.Value == null)
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class OrgExport.");

            if (state.IsSet && state.Value.IsNull())
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class OrgExport.");

            if (requestedAt.IsSet && requestedAt.Value.IsNull())
                throw new ArgumentNullException(nameof(requestedAt), "Property is not nullable for class OrgExport.");

            // The optional values are passed as Options, not unwrapped. A field absent from the
            // input therefore stays unset and is omitted again by WriteProperties.
            return new OrgExport(id.Value!.Value!, varRef.Value!, state.Value!.Value!, requestedAt.Value!.Value!, readyAt, expiresAt, bytes, downloadUrl, failureText);
        }

        /// <summary>
        /// Serializes a <see cref="OrgExport"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgExport"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OrgExport orgExport, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, orgExport, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OrgExport"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgExport"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OrgExport orgExport, JsonSerializerOptions jsonSerializerOptions)
        {
            // Ref is checked before any property is written, so a null Ref throws before id or any
            // other field reaches the writer.
            if (orgExport.Ref == null)
                throw new ArgumentNullException(nameof(orgExport.Ref), "Property is required for class OrgExport.");

            writer.WriteString("id", orgExport.Id);

            writer.WriteString("ref", orgExport.Ref);

            // The enum goes out as the string from ExportJobStateValueConverter, while Read takes
            // it back through the serializer options.
            var stateRawValue = ExportJobStateValueConverter.ToJsonValue(orgExport.State);
            writer.WriteString("state", stateRawValue);
            // The invariant culture and quoted separators give a fixed layout: four-digit year,
            // seven fractional-second digits and, from K, the offset such as +02:00.
            writer.WriteString("requestedAt", orgExport.RequestedAt.ToString(RequestedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Optional fields have three outcomes: unset is omitted, set with no value writes
            // null, and set with a value writes that value.
            if (orgExport.ReadyAtOption.IsSet)
                if (orgExport.ReadyAtOption.Value != null)
                    writer.WriteString("readyAt", orgExport.ReadyAtOption.Value.Value.ToString(ReadyAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("readyAt");

            if (orgExport.ExpiresAtOption.IsSet)
                if (orgExport.ExpiresAtOption.Value != null)
                    writer.WriteString("expiresAt", orgExport.ExpiresAtOption.Value.Value.ToString(ExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("expiresAt");

            if (orgExport.BytesOption.IsSet)
                if (orgExport.BytesOption.Value != null)
                    writer.WriteNumber("bytes", orgExport.BytesOption.Value.Value);
                else
                    writer.WriteNull("bytes");

            if (orgExport.DownloadUrlOption.IsSet)
                if (orgExport.DownloadUrlOption.Value != null)
                    writer.WriteString("downloadUrl", orgExport.DownloadUrl);
                else
                    writer.WriteNull("downloadUrl");

            if (orgExport.FailureTextOption.IsSet)
                if (orgExport.FailureTextOption.Value != null)
                    writer.WriteString("failureText", orgExport.FailureText);
                else
                    writer.WriteNull("failureText");
        }
    }
}
