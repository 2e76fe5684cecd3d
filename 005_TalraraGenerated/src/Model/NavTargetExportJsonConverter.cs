/*
 * Serializes and deserializes NavTargetExport manually with System.Text.Json. Read scans the
 * direct keys of the current object, gathering screen, projectId and jobId into Option holders. It
 * then rejects missing or null values before building the instance. Write opens an object around
 * WriteProperties. WriteProperties writes only the three fields, which lets another converter
 * reuse it inside an object of its own.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NavTargetExport" />
    /// </summary>
    public class NavTargetExportJsonConverter : JsonConverter<NavTargetExport>
    {
        /// <summary>
        /// Returns a NavTargetExport from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override NavTargetExport Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the starting token. The loop ends at the close with this same depth, and
            // only keys exactly one level deeper are read, so keys inside nested values are
            // ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop breaks on EndObject after an object start, or on EndArray
            // after an array start, and not on some inner close.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // These stay at their defaults unless their key appears; the IsSet tests after the
            // loop read an untouched default as an absent key. If a key repeats, the later value
            // replaces the earlier one.
            Option<NavTargetExport.ScreenEnum?> screen = default;
            Option<string?> projectId = default;
            Option<string?> jobId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Get the key.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the key onto its value. GetString yields null for a JSON null and
                    // throws when the value is a number, boolean, object or array.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "screen":
                            string? screenRawValue = utf8JsonReader.GetString();

                            // A null screen is left unset, so the error comes from the required
                            // check, not from the not-nullable check.
                            if (screenRawValue == null)
                                break;

                            NavTargetExport.ScreenEnum? screenRawValueEnum = NavTargetExport.ScreenEnumFromStringOrDefault(screenRawValue);
                            // Only "export", compared case-sensitively, is accepted. A value such
                            // as "Export" or "boq" throws JsonException.
                            if (screenRawValueEnum == null)
                                throw new JsonException();

                            screen = new Option<NavTargetExport.ScreenEnum?>(screenRawValueEnum);

                            break;
                        case "projectId":
                            string? projectIdRawValue = utf8JsonReader.GetString();
                            // Kept even when null, so {"projectId":null} counts as present and is
                            // then rejected by the not-nullable check.
                            projectId = new Option<string?>(projectIdRawValue);
                            break;
                        case "jobId":
                            string? jobIdRawValue = utf8JsonReader.GetString();
                            jobId = new Option<string?>(jobIdRawValue);
                            break;
                        // Other keys are skipped. An object or array value is walked through by
                        // the loop, and its inner keys fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // Every presence check runs before any null check. Input that omits screen and has a
            // null jobId therefore reports screen.
            if (screen.IsSet == false)
                throw new ArgumentException("Property is required for class NavTargetExport.", nameof(screen));

            if (projectId.IsSet == false)
                throw new ArgumentException("Property is required for class NavTargetExport.", nameof(projectId));

            if (jobId.IsSet == false)
                throw new ArgumentException("Property is required for class NavTargetExport.", nameof(jobId));

            if (screen.IsSet && screen.Value == null)
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetExport.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class NavTargetExport.");

            if (jobId.IsSet && jobId.Value == null)
                throw new ArgumentNullException(nameof(jobId), "Property is not nullable for class NavTargetExport.");

            // The first Value! unwraps the Option and the second unwraps the nullable enum; both
            // are proven present by the checks above.
            return new NavTargetExport(screen.Value!.Value!, projectId.Value!, jobId.Value!);
        }

        /// <summary>
        /// Serializes a NavTargetExport
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="navTargetExport"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NavTargetExport navTargetExport, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Routing through the public WriteProperties lets a caller that already opened an
            // object write these same fields.
            WriteProperties(writer, navTargetExport, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of NavTargetExport
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="navTargetExport"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, NavTargetExport navTargetExport, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both strings are tested before any write, so a null leaves no fields from this
            // method, though Write has already started the object.
            if (navTargetExport.ProjectId == null)
                throw new ArgumentNullException(nameof(navTargetExport.ProjectId), "Property is required for class NavTargetExport.");

            if (navTargetExport.JobId == null)
                throw new ArgumentNullException(nameof(navTargetExport.JobId), "Property is required for class NavTargetExport.");

            // ScreenEnumToJsonValue throws NotImplementedException for anything but Export, for
            // example an integer cast to the enum.
            var screenRawValue = NavTargetExport.ScreenEnumToJsonValue(navTargetExport.Screen);
            writer.WriteString("screen", screenRawValue);
            writer.WriteString("projectId", navTargetExport.ProjectId);
            // With ProjectId "p1" and JobId "j9" the output is
            // "screen":"export","projectId":"p1","jobId":"j9", always in this order.
            writer.WriteString("jobId", navTargetExport.JobId);
        }
    }
}
