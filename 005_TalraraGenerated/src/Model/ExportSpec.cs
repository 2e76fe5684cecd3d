/*
 * Converts export jobs and their export specs to and from JSON, maps job states to their string
 * form, and carries a problem record for requests with bad fields. Reading walks the tokens of one
 * object and stores each known property in an Option slot. It then checks that the required
 * properties are present and that the non-nullable ones are not null, and only after that builds
 * the model. Writing checks required references first, then emits every property.
 * ExportJobStateValueConverter is the single string table for job states: the job writer and both
 * state converters go through it. FieldProblem stores its optional members as Options, so a member
 * that was never set is distinct from one set to null.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Mime;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The three format strings are used only when writing. Read hands dates to JsonSerializer, so
    /// these patterns do not affect parsing, and nothing shown changes them after initialization.
    /// </summary>
    public class ExportJobJsonConverter : global::System.Text.Json.Serialization.JsonConverter<global::Talrara.Generated.Model.ExportJob>
    {
        /// <summary>
        /// A format provider to use when serializing and deserializing the <see cref="global::Talrara.Generated.Model.ExportJob.RequestedAt"/> property.
        /// </summary>
        public string RequestedAtFormat { get; private set; } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// A format provider to use when serializing and deserializing the <see cref="global::Talrara.Generated.Model.ExportJob.ReadyAt"/> property.
        /// </summary>
        public string ReadyAtFormat { get; private set; } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// A format provider to use when serializing and deserializing the <see cref="global::Talrara.Generated.Model.ExportJob.ExpiresOn"/> property.
        /// </summary>
        public string ExpiresOnFormat { get; private set; } = @"yyyy'-'MM'-'dd";

        /// <inheritdoc/>
        public override global::Talrara.Generated.Model.ExportJob Read(ref Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop find the end token that closes this object and pick
            // out only the properties that belong directly to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A null token or a scalar throws here, so a JSON null where an ExportJob is expected
            // fails instead of returning null.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Remembered so the loop looks for EndObject after StartObject, or EndArray after
            // StartArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every slot starts as a default Option. A property that never appears keeps that
            // default, which the presence checks below report as not set.
            Option<string?> id = default;
            Option<string?> varRef = default;
            Option<global::Talrara.Generated.Model.ExportSpec?> spec = default;
            Option<global::Talrara.Generated.Model.ExportJobState?> state = default;
            Option<global::System.DateTimeOffset?> requestedAt = default;
            Option<global::System.DateTimeOffset?> readyAt = default;
            Option<double?> progress = default;
            Option<int?> pages = default;
            Option<int?> bytes = default;
            Option<global::Talrara.Generated.Model.ExportFailure?> failure = default;
            Option<string?> failureText = default;
            Option<global::Talrara.Generated.Model.ActionChoice?> failureAlternative = default;
            Option<global::System.DateOnly?> expiresOn = default;
            Option<string?> downloadUrl = default;

            // Each pass moves one token forward. Values consumed by JsonSerializer.Deserialize
            // leave the reader on their last token, so the next Read steps past them.
            while (utf8JsonReader.Read())
            {
                // Nested objects close at a deeper level, so only the end token at the starting
                // depth stops the loop.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    || (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                {
                    break;
                }

                // Property names directly inside this object sit one level deeper than its start
                // token. For {"extra":{"id":"x"}}, the inner "id" sits two levels deeper and is
                // not matched, even though the unknown "extra" was not skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which the case branches below
                    // read.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive, so "Id" falls through to the default
                    // branch and leaves id unset.
                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null gives a null string, so id counts as present and is then
                            // rejected by the null check. A number here makes GetString throw.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ref":
                            varRef = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "spec":
                            // The nested object goes through JsonSerializer with the same options,
                            // so whatever converter those options hold for ExportSpec reads it.
                            spec = new Option<global::Talrara.Generated.Model.ExportSpec?>(JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportSpec>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "state":
                            // Read as nullable, so a JSON null is stored as present but empty and
                            // is rejected further down. An unknown state string fails inside the
                            // state converter.
                            state = new Option<global::Talrara.Generated.Model.ExportJobState?>(JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportJobState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestedAt":
                            // The target type is a non-nullable DateTimeOffset, so a JSON null
                            // makes the serializer throw here instead of storing null.
                            requestedAt = new Option<global::System.DateTimeOffset?>(JsonSerializer.Deserialize<global::System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "readyAt":
                            // A nullable target, so readyAt may be null as long as the property is
                            // present.
                            readyAt = new Option<global::System.DateTimeOffset?>(JsonSerializer.Deserialize<global::System.DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "progress":
                            // A null token becomes a stored null. Any other token must be a
                            // number, or GetDouble throws.
                            progress = new Option<double?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetDouble() : null);
                            break;
                        case "pages":
                            // GetInt32 accepts only whole numbers that fit in an int. A value of
                            // 3.5 or 3000000000 throws.
                            pages = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "bytes":
                            // The same int limit applies here, so a byte count above 2147483647
                            // cannot be read into this field.
                            bytes = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "failure":
                            // A nullable target, so JSON null is allowed and leaves failure empty.
                            failure = new Option<global::Talrara.Generated.Model.ExportFailure?>(JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportFailure?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "failureText":
                            // Null is allowed here, because failureText has no null check below.
                            failureText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "failureAlternative":
                            failureAlternative = new Option<global::Talrara.Generated.Model.ActionChoice?>(JsonSerializer.Deserialize<global::Talrara.Generated.Model.ActionChoice>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiresOn":
                            // A JSON null gives an empty date. A string is parsed by the
                            // serializer, not by ExpiresOnFormat.
                            expiresOn = new Option<global::System.DateOnly?>(JsonSerializer.Deserialize<global::System.DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "downloadUrl":
                            // Stored but not required. If it never appears, the Option stays unset
                            // and that absence reaches the model.
                            downloadUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Each property except downloadUrl must appear, even the ones that may be null. The
            // first missing one throws an ArgumentException rather than a JsonException, and its
            // parameter name is the local variable's name.
            if (!id.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(id));
            }

            if (!varRef.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(varRef));
            }

            if (!spec.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(spec));
            }

            if (!state.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(state));
            }

            if (!requestedAt.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(requestedAt));
            }

            if (!readyAt.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(readyAt));
            }

            if (!progress.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(progress));
            }

            if (!pages.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(pages));
            }

            if (!bytes.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(bytes));
            }

            if (!failure.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(failure));
            }

            if (!failureText.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(failureText));
            }

            if (!failureAlternative.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(failureAlternative));
            }

            if (!expiresOn.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportJob.", nameof(expiresOn));
            }

            // Only id, ref, spec, state and requestedAt are checked for null. The remaining
            // properties may arrive as null.
            if (id.IsSet && id.Value is null)
            {
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class ExportJob.");
            }

            if (varRef.IsSet && varRef.Value is null)
            {
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class ExportJob.");
            }

            if (spec.IsSet && spec.Value is null)
            {
                throw new ArgumentNullException(nameof(spec), "Property is not nullable for class ExportJob.");
            }
            // Nullable value-type slots use HasValue, because their Option holds a Nullable rather
            // than a reference.
            if (state.IsSet)
            {
                if (!state.Value.HasValue)
                {
                    throw new ArgumentNullException(nameof(state), "Property is not nullable for class ExportJob.");
                }
            }
            if (requestedAt.IsSet)
            {
                if (!requestedAt.Value.HasValue)
                {
                    throw new ArgumentNullException(nameof(requestedAt), "Property is not nullable for class ExportJob.");
                }
            }

            // The checks above make the null-forgiving unwraps safe for the required values.
            // downloadUrl is passed as its Option, not unwrapped, so WriteProperties can later
            // tell absent from null.
            return new ExportJob(id.Value!, varRef.Value!, spec.Value!, state.Value!.Value, requestedAt.Value!.Value, readyAt.Value!, progress.Value!, pages.Value!, bytes.Value!, failure.Value!, failureText.Value!, failureAlternative.Value!, expiresOn.Value!, downloadUrl);
        }

        /// <inheritdoc/>
        public override void Write(Utf8JsonWriter writer, global::Talrara.Generated.Model.ExportJob exportJob, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties is kept separate from the object brackets so that callers can add
            // these properties to an object they have already started.
            writer.WriteStartObject();

            WriteProperties(writer, exportJob, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the properties of <see cref="ExportJob"/> to the current object.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, global::Talrara.Generated.Model.ExportJob exportJob, JsonSerializerOptions jsonSerializerOptions)
        {
            // These three references are checked before any property is written, so a null
            // reference throws before this method writes anything.
            if (exportJob.Id is null)
            {
                throw new ArgumentNullException(nameof(exportJob.Id), "Property is required for class ExportJob.");
            }

            if (exportJob.Ref is null)
            {
                throw new ArgumentNullException(nameof(exportJob.Ref), "Property is required for class ExportJob.");
            }

            if (exportJob.Spec is null)
            {
                throw new ArgumentNullException(nameof(exportJob.Spec), "Property is required for class ExportJob.");
            }
            writer.WriteString("id", exportJob.Id);

            writer.WriteString("ref", exportJob.Ref);

            writer.WritePropertyName("spec");
            // Written through JsonSerializer with the caller's options, so the registered
            // ExportSpec converter produces the nested object.
            JsonSerializer.Serialize(writer, exportJob.Spec, jsonSerializerOptions);
            // State is written as its string. An enum value outside the five known states throws
            // NotImplementedException from ToJsonValue.
            var stateRawValue = global::Talrara.Generated.Model.ExportJobStateValueConverter.ToJsonValue(exportJob.State);
            writer.WriteString("state", stateRawValue);
            // Written with seven fractional digits and the offset, using the invariant culture, so
            // the output is the same on any machine.
            writer.WriteString("requestedAt", exportJob.RequestedAt.ToString(RequestedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            // Nullable members are written as an explicit null rather than left out, because Read
            // requires each of them to be present.
            if(exportJob.ReadyAt != null)
                writer.WriteString("readyAt", exportJob.ReadyAt.Value.ToString(ReadyAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("readyAt");

            // Progress is written as a JSON number when it has a value.
            if(exportJob.Progress != null)
                writer.WriteNumber("progress", exportJob.Progress.Value);
            else
                writer.WriteNull("progress");

            if(exportJob.Pages != null)
                writer.WriteNumber("pages", exportJob.Pages.Value);
            else
                writer.WriteNull("pages");

            if(exportJob.Bytes != null)
                writer.WriteNumber("bytes", exportJob.Bytes.Value);
            else
                writer.WriteNull("bytes");

            // The failure string comes from ExportFailureValueConverter. If that converter returns
            // null, the property is also written as null.
            if(exportJob.Failure == null)
            {
                writer.WriteNull("failure");
            }
            else
            {
                var failureRawValue = global::Talrara.Generated.Model.ExportFailureValueConverter.ToJsonValue(exportJob.Failure.Value);
                if(failureRawValue != null)
                    writer.WriteString("failure", failureRawValue);
                else
                    writer.WriteNull("failure");
            }

            if(exportJob.FailureText != null)
                writer.WriteString("failureText", exportJob.FailureText);
            else
                writer.WriteNull("failureText");

            // Serialized with the caller's options, so the converter registered for ActionChoice
            // decides its shape.
            if(exportJob.FailureAlternative != null)
            {
                writer.WritePropertyName("failureAlternative");
                JsonSerializer.Serialize(writer, exportJob.FailureAlternative, jsonSerializerOptions);
            }
            else
                writer.WriteNull("failureAlternative");

            // Dates are written as year-month-day only, with no time or offset.
            if(exportJob.ExpiresOn != null)
                writer.WriteString("expiresOn", exportJob.ExpiresOn.Value.ToString(ExpiresOnFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("expiresOn");

            // Left out entirely when the Option is unset, and written as null when it was set to
            // null. This mirrors Read, where downloadUrl alone is optional.
            if (exportJob.DownloadUrlOption.IsSet)
            {
                if (exportJob.DownloadUrlOption.Value != null)
                    writer.WriteString("downloadUrl", exportJob.DownloadUrl);
                else
                    writer.WriteNull("downloadUrl");
            }
        }
    }

    /// <summary>
    /// Converts between ExportJobState and its string values.
    /// </summary>
    public static class ExportJobStateValueConverter
    {
        /// <summary>
        /// Converts the string values to their enum representation.
        /// </summary>
        /// <exception cref="NotImplementedException" />
        public static global::Talrara.Generated.Model.ExportJobState FromString(string value)
        {
            // string.Equals(string) is an ordinal, case-sensitive match, so "Queued" is not
            // recognized. A null value throws before any comparison.
            if(value.Equals("queued"))
                return ExportJobState.Queued;
            if(value.Equals("running"))
                return ExportJobState.Running;
            if(value.Equals("ready"))
                return ExportJobState.Ready;
            if(value.Equals("failed"))
                return ExportJobState.Failed;
            if(value.Equals("expired"))
                return ExportJobState.Expired;

            // An unknown string raises NotImplementedException, not JsonException. The JSON
            // converters avoid this by calling FromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type ExportJobState: '{value}'");
        }

        /// <summary>
        /// Converts the string values to their enum representation.
        /// </summary>
        public static global::Talrara.Generated.Model.ExportJobState? FromStringOrDefault(string value)
        {
            // Uses the same table as FromString but returns null for unknown strings, so callers
            // can choose their own error.
            if(value.Equals("queued"))
                return ExportJobState.Queued;
            if(value.Equals("running"))
                return ExportJobState.Running;
            if(value.Equals("ready"))
                return ExportJobState.Ready;
            if(value.Equals("failed"))
                return ExportJobState.Failed;
            if(value.Equals("expired"))
                return ExportJobState.Expired;

            return null;
        }

        /// <summary>
        /// Converts the enum values to their string representation.
        /// </summary>
        /// <exception cref="NotImplementedException" />
        public static string ToJsonValue(global::Talrara.Generated.Model.ExportJobState value)
        {
            // This is the reverse of the string table above. A state added to one table but not
            // the other fails to round-trip.
            if(value == ExportJobState.Queued)
                return "queued";
            if(value == ExportJobState.Running)
                return "running";
            if(value == ExportJobState.Ready)
                return "ready";
            if(value == ExportJobState.Failed)
                return "failed";
            if(value == ExportJobState.Expired)
                return "expired";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <inheritdoc/>
    public class ExportJobStateJsonConverter : JsonConverter<global::Talrara.Generated.Model.ExportJobState>
    {
        /// <inheritdoc/>
        public override global::Talrara.Generated.Model.ExportJobState Read(ref Utf8JsonReader reader, global::System.Type typeToConvert, JsonSerializerOptions options)
        {
            // A null token gives a null string, which, like an unknown string, ends in a
            // JsonException.
            var rawValue = reader.GetString();
            var converted = rawValue is not null ? global::Talrara.Generated.Model.ExportJobStateValueConverter.FromStringOrDefault(rawValue) : default(global::Talrara.Generated.Model.ExportJobState?);
            if (converted != null)
                return converted.Value;

            throw new JsonException();
        }

        /// <inheritdoc/>
        public override void Write(Utf8JsonWriter writer, global::Talrara.Generated.Model.ExportJobState exportJobState, JsonSerializerOptions options)
        {
            // ToJsonValue throws for enum values outside the five mapped states.
            writer.WriteStringValue(global::Talrara.Generated.Model.ExportJobStateValueConverter.ToJsonValue(exportJobState).ToString());
        }
    }

    /// <inheritdoc/>
    public class ExportJobStateNullableJsonConverter : JsonConverter<global::Talrara.Generated.Model.ExportJobState?>
    {
        /// <inheritdoc/>
        public override global::Talrara.Generated.Model.ExportJobState? Read(ref Utf8JsonReader reader, global::System.Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null is handled before GetString, so null maps to an empty state instead of
            // an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;
            var rawValue = reader.GetString();
            var converted = rawValue is not null ? global::Talrara.Generated.Model.ExportJobStateValueConverter.FromStringOrDefault(rawValue) : default(global::Talrara.Generated.Model.ExportJobState?);
            if (converted != null)
                return converted.Value;

            throw new JsonException();
        }

        /// <inheritdoc/>
        public override void Write(Utf8JsonWriter writer, global::Talrara.Generated.Model.ExportJobState? exportJobState, JsonSerializerOptions options)
        {
            // An empty state is written as a JSON null, and any other state as its string.
            if (exportJobState.HasValue)
                writer.WriteStringValue(global::Talrara.Generated.Model.ExportJobStateValueConverter.ToJsonValue(exportJobState.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }

    /// <summary>
    /// What to produce, by reference only — never content.
    /// </summary>
    public class ExportSpec : IValidatableObject
    {
        /// <inheritdoc cref="ExportSpec" />
        [System.Text.Json.Serialization.JsonConstructor]
        public ExportSpec(string projectId, global::Talrara.Generated.Model.ExportDocument document, string @ref, global::Talrara.Generated.Model.ExportFormat format, string template, bool includePhotos)
        {
            // Values are stored without checks. Null checks happen only in ExportSpecJsonConverter
            // and in the ProjectId length rule in Validate.
            ProjectId = projectId;
            Document = document;
            Ref = @ref;
            Format = format;
            Template = template;
            IncludePhotos = includePhotos;
        }

        /// <summary>
        /// The document to export.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("document")]
        public global::Talrara.Generated.Model.ExportDocument Document { get; set; }
        /// <summary>
        /// The output format.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("format")]
        public global::Talrara.Generated.Model.ExportFormat Format { get; set; }
        /// <summary>
        /// Opaque project identifier.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("projectId")]
        public string ProjectId { get; set; }
        /// <summary>
        /// Caller-supplied export-request reference, kept stable across retries —
        /// the same value returned on <see cref="ExportJob"/>'s <c>ref</c>.
        /// </summary>
        /// <example>export-2026-07-12_1</example>
        [System.Text.Json.Serialization.JsonPropertyName("ref")]
        public string Ref { get; set; }
        /// <summary>
        /// The composition template id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("template")]
        public string Template { get; set; }
        /// <summary>
        /// Whether photos are included in the export.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("includePhotos")]
        public bool IncludePhotos { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // All six properties are listed, one per line. Document and Format appear as their
            // enum names, not as their JSON strings.
            var sb = new StringBuilder();
            sb.Append("class ExportSpec {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append('\n');
            sb.Append("  Document: ").Append(Document).Append('\n');
            sb.Append("  Ref: ").Append(Ref).Append('\n');
            sb.Append("  Format: ").Append(Format).Append('\n');
            sb.Append("  Template: ").Append(Template).Append('\n');
            sb.Append("  IncludePhotos: ").Append(IncludePhotos).Append('\n');
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <inheritdoc/>
        IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // A null ProjectId produces no result here. An empty string has length 0 and yields
            // one result naming ProjectId. A value such as "p" passes.
            if (ProjectId != null)
                if(ProjectId.Length < 1)

                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", [ "ProjectId" ]);
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ExportSpec" />
    /// </summary>
    public class ExportSpecJsonConverter : JsonConverter<global::Talrara.Generated.Model.ExportSpec>
    {
        /// <inheritdoc/>
        public override global::Talrara.Generated.Model.ExportSpec Read(ref Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth is recorded so the loop can find the closing token and match only direct
            // properties, as in ExportJobJsonConverter.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start throws, which includes a JSON null for the
            // whole spec.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The slots stay unset until their property is read, and the presence checks depend on
            // that.
            Option<string?> projectId = default;
            Option<global::Talrara.Generated.Model.ExportDocument?> document = default;
            Option<string?> varRef = default;
            Option<global::Talrara.Generated.Model.ExportFormat?> format = default;
            Option<string?> template = default;
            Option<bool?> includePhotos = default;

            while (utf8JsonReader.Read())
            {
                // Only the end token at the starting depth ends the loop. Nested values close at
                // deeper levels.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    || (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                {
                    break;
                }

                // Names at deeper levels belong to nested values and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value so that each branch reads the token for its own
                    // property.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "projectId":
                            // A JSON null is stored as present, and the null check rejects it
                            // later.
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "document":
                            // Read as nullable so that a JSON null can reach the later check,
                            // which rejects it with a clearer error.
                            document = new Option<global::Talrara.Generated.Model.ExportDocument?>(JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportDocument?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ref":
                            varRef = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "format":
                            format = new Option<global::Talrara.Generated.Model.ExportFormat?>(JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportFormat?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "template":
                            template = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "includePhotos":
                            // Only the literals true and false are accepted. A string such as
                            // "true" makes GetBoolean throw.
                            includePhotos = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                            break;
                        default:
                            break;
                    }
                }
            }

            // All six properties must appear. The first missing one throws an ArgumentException
            // named after its local variable.
            if (!projectId.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportSpec.", nameof(projectId));
            }

            if (!document.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportSpec.", nameof(document));
            }

            if (!varRef.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportSpec.", nameof(varRef));
            }

            if (!format.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportSpec.", nameof(format));
            }

            if (!template.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportSpec.", nameof(template));
            }

            if (!includePhotos.IsSet)
            {
                throw new ArgumentException("Property is required for class ExportSpec.", nameof(includePhotos));
            }

            // Every property of the spec is non-nullable, so each one present with a null value is
            // rejected.
            if (projectId.IsSet && projectId.Value is null)
            {
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class ExportSpec.");
            }
            if (document.IsSet)
            {
                if (!document.Value.HasValue)
                {
                    throw new ArgumentNullException(nameof(document), "Property is not nullable for class ExportSpec.");
                }
            }

            if (varRef.IsSet && varRef.Value is null)
            {
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class ExportSpec.");
            }
            if (format.IsSet)
            {
                if (!format.Value.HasValue)
                {
                    throw new ArgumentNullException(nameof(format), "Property is not nullable for class ExportSpec.");
                }
            }

            if (template.IsSet && template.Value is null)
            {
                throw new ArgumentNullException(nameof(template), "Property is not nullable for class ExportSpec.");
            }
            if (includePhotos.IsSet)
            {
                if (!includePhotos.Value.HasValue)
                {
                    throw new ArgumentNullException(nameof(includePhotos), "Property is not nullable for class ExportSpec.");
                }
            }

            // The checks above guarantee that every unwrapped value is present and not null.
            return new ExportSpec(projectId.Value!, document.Value!.Value, varRef.Value!, format.Value!.Value, template.Value!, includePhotos.Value!.Value);
        }

        /// <inheritdoc/>
        public override void Write(Utf8JsonWriter writer, global::Talrara.Generated.Model.ExportSpec exportSpec, JsonSerializerOptions jsonSerializerOptions)
        {
            // Wraps the properties in their own JSON object.
            writer.WriteStartObject();

            WriteProperties(writer, exportSpec, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the properties of <see cref="ExportSpec"/> to the current object.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, global::Talrara.Generated.Model.ExportSpec exportSpec, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the string properties are checked, because Document and Format are value types
            // and cannot be null.
            if (exportSpec.ProjectId is null)
            {
                throw new ArgumentNullException(nameof(exportSpec.ProjectId), "Property is required for class ExportSpec.");
            }

            if (exportSpec.Ref is null)
            {
                throw new ArgumentNullException(nameof(exportSpec.Ref), "Property is required for class ExportSpec.");
            }

            if (exportSpec.Template is null)
            {
                throw new ArgumentNullException(nameof(exportSpec.Template), "Property is required for class ExportSpec.");
            }
            writer.WriteString("projectId", exportSpec.ProjectId);

            // Document and Format are written through their value converters as strings, not as
            // enum numbers.
            var documentRawValue = global::Talrara.Generated.Model.ExportDocumentValueConverter.ToJsonValue(exportSpec.Document);
            writer.WriteString("document", documentRawValue);
            writer.WriteString("ref", exportSpec.Ref);

            var formatRawValue = global::Talrara.Generated.Model.ExportFormatValueConverter.ToJsonValue(exportSpec.Format);
            writer.WriteString("format", formatRawValue);
            writer.WriteString("template", exportSpec.Template);

            // The boolean is always written, because it has no null state to leave out.
            writer.WriteBoolean("includePhotos", exportSpec.IncludePhotos);
        }
    }

    /// <summary>
    /// A request whose parameters disagree, or whose target cannot
    /// satisfy the request.
    /// </summary>
    public class FieldProblem : IValidatableObject
    {
        /// <summary>
        /// Optional members keep Option backing fields, so "never set" and "set to null" stay
        /// distinct.
        /// </summary>
        private Option<string?> _typeOption;

        private Option<string?> _instanceOption;

        private Option<int?> _limitOption;

        /// <inheritdoc cref="FieldProblem" />
        [System.Text.Json.Serialization.JsonConstructor]
        public FieldProblem(string title, int status, string detail, string field, Option<string?> type = default, Option<string?> instance = default, Option<int?> limit = default)
        {
            // The four required members are stored directly. The optional ones default to unset
            // Options unless the caller passes them.
            Title = title;
            Status = status;
            Detail = detail;
            Field = field;
            _typeOption = type;
            _instanceOption = instance;
            _limitOption = limit;
        }

        /// <summary>
        /// A short human-readable title for this <see cref="Model.FieldProblem"/>.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("title")]
        public string Title { get; set; }
        /// <summary>
        /// The HTTP status code.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("status")]
        public int Status { get; set; }
        /// <summary>
        /// A human-readable explanation specific to this occurrence.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("detail")]
        public string Detail { get; set; }
        /// <summary>
        /// The name of the offending field or input.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("field")]
        public string Field { get; set; }
        /// <summary>
        /// A URI reference that identifies the problem type. When this member is not present, its value is assumed to be &quot;about:blank&quot;.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TypeOption
        {
            // The getter is public but the setter is private, so outside code changes the Option
            // only through the Type property.
            get
            {
                return this._typeOption;
            }

            private set
            {
                this._typeOption = value;
            }
        }

        /// <summary>
        /// A URI reference that identifies the problem type. When this member is not present, its value is assumed to be &quot;about:blank&quot;.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public string? Type
        {
            get
            {
                // Reads the value held by the Option, which may be null.
                return TypeOption.Value;
            }

            set
            {
                // Any assignment marks the Option as set, including an assignment of null.
                TypeOption = new(value);
            }
        }
        /// <summary>
        /// A URI reference that identifies the specific occurrence of the problem. It may or may not yield further information if dereferenced.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> InstanceOption
        {
            get
            {
                return this._instanceOption;
            }

            private set
            {
                this._instanceOption = value;
            }
        }

        /// <summary>
        /// A URI reference that identifies the specific occurrence of the problem. It may or may not yield further information if dereferenced.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("instance")]
        public string? Instance
        {
            get
            {
                return InstanceOption.Value;
            }

            set
            {
                // As with Type, assigning null still marks Instance as set.
                InstanceOption = new(value);
            }
        }
        /// <summary>
        /// The declared bound that was exceeded, if any.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> LimitOption
        {
            get
            {
                return this._limitOption;
            }

            private set
            {
                this._limitOption = value;
            }
        }

        /// <summary>
        /// The declared bound that was exceeded, if any.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("limit")]
        public int? Limit
        {
            get
            {
                return LimitOption.Value;
            }

            set
            {
                // Assigning null records that Limit was given with no value. Before any
                // assignment, it is simply unset.
                LimitOption = new(value);
            }
        }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null optional members append nothing after their label, so an empty Type line and a
            // Type set to null look the same.
            var sb = new StringBuilder();
            sb.Append("class FieldProblem {\n");
            sb.Append("  Title: ").Append(Title).Append('\n');
            sb.Append("  Status: ").Append(Status).Append('\n');
            sb.Append("  Detail: ").Append(Detail).Append('\n');
            sb.Append("  Field: ").Append(Field).Append('\n');
            sb.Append("  Type: ").Append(Type).Append('\n');
            sb.Append("  Instance: ").Append(Instance).Append('\n');
            sb.Append("  Limit: ").Append(Limit).Append('\n');
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <inheritdoc/>
        IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No rules are checked, so validating a FieldProblem yields no results.
            yield break;
        }
    }
}
