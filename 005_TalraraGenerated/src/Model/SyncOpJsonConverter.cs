/*
 * Converts SyncOp objects to and from JSON by hand. Read walks one object's tokens and keeps each
 * known top-level member in an Option, so a missing member can be told apart from an explicit
 * null. It then requires clientOpId, kind, at and payload to be present and non-null before
 * calling the SyncOp constructor. Write emits those four members in a fixed order and adds
 * projectId only when its Option is set, while Read ignores unknown members.
 */
#pragma warning disable CS8618, CS8603, CS8625

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SyncOp" />
    /// </summary>
    public class SyncOpJsonConverter : JsonConverter<SyncOp>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    
        /// <summary>
        /// Deserializes json to <see cref="SyncOp" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override SyncOp Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting token's depth anchors the whole loop: its direct members sit one level
            // deeper, and its matching end token comes back at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check, but an array has no direct property names, so such
            // input ends with the ArgumentException for clientOpId.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset; a case below sets it even when the JSON value is null,
            // which is what lets the checks after the loop separate missing from null.
            Option<string> clientOpId = default;
            Option<SyncOpKind?> kind = default;
            Option<DateTimeOffset?> at = default;
            Option<Dictionary<string, object>?> payload = default;
            Option<string?> projectId = default;
    
            while (utf8JsonReader.Read())
            {
                // End tokens of nested objects, inside payload or an unknown member, come back at
                // deeper depths and do not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
    
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A name inside a nested value, such as a key within an unknown member's object,
                // fails this depth test and is passed over token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so each case below reads the
                    // value token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "clientOpId":
                            // GetString returns null for a JSON null, which the non-null check
                            // below turns into ArgumentNullException; a number token makes
                            // GetString throw InvalidOperationException.
                            clientOpId = new Option<string>(utf8JsonReader.GetString()!)!;
                            break;
                        case "kind":
                            // The serializer picks whatever SyncOpKind? converter the options hold
                            // to turn the string into a member.
                            kind = new Option<SyncOpKind?>(JsonSerializer.Deserialize<SyncOpKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "payload":
                            // The serializer consumes the whole payload value and leaves the
                            // reader on its last token, so the loop resumes after it without
                            // seeing its inner names.
                            payload = new Option<Dictionary<string, object>?>(JsonSerializer.Deserialize<Dictionary<string, object>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projectId":
                            projectId = new Option<string?>(utf8JsonReader.GetString()!)!;
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all four required members before any null check, so a
            // missing clientOpId fails with ArgumentException even if another member is null;
            // projectId has no check.
            if (!clientOpId.IsSet)
                throw new ArgumentException("Property is required for class SyncOp.", nameof(clientOpId));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class SyncOp.", nameof(kind));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class SyncOp.", nameof(at));

            if (!payload.IsSet)
                throw new ArgumentException("Property is required for class SyncOp.", nameof(payload));

            if (clientOpId.IsSet && clientOpId.Value == null)
                throw new ArgumentNullException(nameof(clientOpId), "Property is not nullable for class SyncOp.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class SyncOp.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class SyncOp.");

            if (payload.IsSet && payload.Value == null)
                throw new ArgumentNullException(nameof(payload), "Property is not nullable for class SyncOp.");

            // projectId is passed as the Option itself, so the built SyncOp keeps whether the
            // member was absent or null, and Write reproduces that.
            return new SyncOp(clientOpId.Value, kind.Value!.Value, at.Value!.Value!, payload.Value, projectId);
        }
    
        /// <summary>
        /// Serializes a <see cref="SyncOp" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncOp"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SyncOp syncOp, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
    
            // WriteProperties writes members only, so it must run between a start and an end
            // object as here.
            WriteProperties(writer, syncOp, jsonSerializerOptions);
            writer.WriteEndObject();
        }
    
        /// <summary>
        /// Serializes the properties of <see cref="SyncOp" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncOp"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, SyncOp syncOp, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null clientOpId or payload throws before any member is written.
            if (syncOp.ClientOpId == null)
                throw new ArgumentNullException(nameof(syncOp.ClientOpId), "Property is required for class SyncOp.");

            if (syncOp.Payload == null)
                throw new ArgumentNullException(nameof(syncOp.Payload), "Property is required for class SyncOp.");

            writer.WriteString("clientOpId", syncOp.ClientOpId);

            // ToJsonValue throws NotImplementedException for a number with no named member, for
            // example (SyncOpKind)99.
            string? kind = SyncOpKindValueConverter.ToJsonValue(syncOp.Kind);
            writer.WriteString("kind", kind);

            // AtFormat gives seven fractional-second digits plus the K time-zone part, and the
            // invariant culture keeps the output the same under any current culture.
            writer.WriteString("at", syncOp.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WritePropertyName("payload");
            JsonSerializer.Serialize(writer, syncOp.Payload, jsonSerializerOptions);
            // An unset projectId is left out; a set one is written as its string or as an explicit
            // JSON null.
            if (syncOp.ProjectIdOption.IsSet)
            {
                if (syncOp.ProjectIdOption.Value != null)
                    writer.WriteString("projectId", syncOp.ProjectId);
                else
                    writer.WriteNull("projectId");
            }
        }
    }
}
