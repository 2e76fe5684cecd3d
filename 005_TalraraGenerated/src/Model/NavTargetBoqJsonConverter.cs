/*
 * Converts NavTargetBoq to and from JSON by hand with System.Text.Json. Read walks the top-level
 * keys of one object and collects screen, projectId and code into Option holders. It then checks
 * that each was present and non-null before calling the constructor. Write wraps WriteProperties
 * in an object. WriteProperties emits the three fields without braces, so an outer converter can
 * merge them into an object it opened itself.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NavTargetBoq" />
    /// </summary>
    public class NavTargetBoqJsonConverter : JsonConverter<NavTargetBoq>
    {
        /// <summary>
        /// Returns a NavTargetBoq from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override NavTargetBoq Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The closing token at this same depth ends the loop, and
            // keys count only one level below it, so keys inside nested values are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop stops only on the close that matches the opening kind: EndObject
            // for an object, EndArray for an array.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder stays at its default until its key is read, and the IsSet checks after
            // the loop treat that default as a missing key. A repeated key overwrites the earlier
            // value, so the last one wins.
            Option<NavTargetBoq.ScreenEnum?> screen = default;
            Option<string?> projectId = default;
            Option<string?> code = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Get the key.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token. GetString then returns null for a JSON null and
                    // throws for a number, boolean, object or array.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "screen":
                            string? screenRawValue = utf8JsonReader.GetString();

                            // A JSON null screen leaves the holder unset, so it is reported by the
                            // required check below rather than by the not-nullable check.
                            if (screenRawValue == null)
                                break;

                            NavTargetBoq.ScreenEnum? screenRawValueEnum = NavTargetBoq.ScreenEnumFromStringOrDefault(screenRawValue);
                            // Only the exact, case-sensitive text "boq" maps to the enum. "BOQ" or
                            // "export" ends the read with a JsonException.
                            if (screenRawValueEnum == null)
                                throw new JsonException();

                            screen = new Option<NavTargetBoq.ScreenEnum?>(screenRawValueEnum);

                            break;
                        case "projectId":
                            string? projectIdRawValue = utf8JsonReader.GetString();
                            // Stored even when null, so {"projectId":null} passes the required
                            // check and then fails the not-nullable check.
                            projectId = new Option<string?>(projectIdRawValue);
                            break;
                        case "code":
                            string? codeRawValue = utf8JsonReader.GetString();
                            code = new Option<string?>(codeRawValue);
                            break;
                        // Unknown keys are ignored. If their value is an object or array, the loop
                        // steps through it, and the depth test keeps its inner keys from matching.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. Input that lacks projectId and has
            // code set to null therefore reports projectId first.
            if (screen.IsSet == false)
                throw new ArgumentException("Property is required for class NavTargetBoq.", nameof(screen));

            if (projectId.IsSet == false)
                throw new ArgumentException("Property is required for class NavTargetBoq.", nameof(projectId));

            if (code.IsSet == false)
                throw new ArgumentException("Property is required for class NavTargetBoq.", nameof(code));

            if (screen.IsSet && screen.Value == null)
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTargetBoq.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class NavTargetBoq.");

            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class NavTargetBoq.");

            // Value!.Value! unwraps the Option and then the nullable enum; the checks above
            // guarantee that both hold a value.
            return new NavTargetBoq(screen.Value!.Value!, projectId.Value!, code.Value!);
        }

        /// <summary>
        /// Serializes a NavTargetBoq
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="navTargetBoq"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NavTargetBoq navTargetBoq, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Fields go through the public WriteProperties, so the same code serves callers that
            // have already opened the object.
            WriteProperties(writer, navTargetBoq, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of NavTargetBoq
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="navTargetBoq"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, NavTargetBoq navTargetBoq, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both strings are checked before anything is written, so a null aborts with no fields
            // from this method, although Write has already opened the object.
            if (navTargetBoq.ProjectId == null)
                throw new ArgumentNullException(nameof(navTargetBoq.ProjectId), "Property is required for class NavTargetBoq.");

            if (navTargetBoq.Code == null)
                throw new ArgumentNullException(nameof(navTargetBoq.Code), "Property is required for class NavTargetBoq.");

            // ScreenEnumToJsonValue throws NotImplementedException for any enum value other than
            // Boq, such as an integer cast to the enum.
            var screenRawValue = NavTargetBoq.ScreenEnumToJsonValue(navTargetBoq.Screen);
            writer.WriteString("screen", screenRawValue);
            writer.WriteString("projectId", navTargetBoq.ProjectId);
            // For ProjectId "p1" and Code "c1" this emits
            // "screen":"boq","projectId":"p1","code":"c1", always in this order.
            writer.WriteString("code", navTargetBoq.Code);
        }
    }
}
