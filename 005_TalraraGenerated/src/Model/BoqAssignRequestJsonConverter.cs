/*
 * Reads and writes BoqAssignRequest as a JSON object with required "codes" and "nodeIds" string
 * arrays and a required "mode" string. Read gathers values into Options while walking one level
 * below the starting token, turns the mode text into ModeEnum through ModeEnumFromStringOrDefault,
 * and after the loop checks presence and then non-null. Write emits both lists through the
 * serializer and mode through ModeEnumToJsonValue, so the enum travels as its text value rather
 * than its number.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BoqAssignRequest" />
    /// </summary>
    public class BoqAssignRequestJsonConverter : JsonConverter<BoqAssignRequest>
    {
/// <summary>
/// Deserializes json to <see cref="BoqAssignRequest" />
/// </summary>
/// <param name="utf8JsonReader"></param>
/// <param name="typeToConvert"></param>
/// <param name="jsonSerializerOptions"></param>
/// <returns></returns>
/// <exception cref="JsonException"></exception>
        public override BoqAssignRequest Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Nested values of unknown keys are walked token by token; comparing against this
            // depth keeps their inner names and closing tokens from being mistaken for this
            // object's.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<string>?> codes = default;
            Option<List<string>?> nodeIds = default;
            Option<BoqAssignRequest.ModeEnum?> mode = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "codes":
                            // A JSON null array yields a set Option holding null, rejected below
                            // as not nullable; an empty array [] is accepted.
                            codes = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "nodeIds":
                            nodeIds = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "mode":
                            // GetString returns null for a JSON null and throws for a number or
                            // other non-string token.
                            string? modeRawValue = utf8JsonReader.GetString();
                                // On null, continue skips the rest of this iteration and leaves
                                // mode unset, so "mode": null ends in the ArgumentException for a
                                // missing property, not the not-nullable one.
                                if (modeRawValue == null)
                                    continue;
                                // Matching is exact and case-sensitive: "per-instance" gives
                                // PerInstance and "total" gives Total, while "Total" or
                                // "perInstance" gives null.
                                BoqAssignRequest.ModeEnum? modeEnumValue = BoqAssignRequest.ModeEnumFromStringOrDefault(modeRawValue);
                                // Any unrecognised text fails the whole read with a JsonException.
                                if (modeEnumValue == null)
                                    throw new JsonException();
                                else
                                    mode = new Option<BoqAssignRequest.ModeEnum?>(modeEnumValue);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!codes.IsSet)
                throw new ArgumentException("Property is required for class BoqAssignRequest.", nameof(codes));

            if (!nodeIds.IsSet)
                throw new ArgumentException("Property is required for class BoqAssignRequest.", nameof(nodeIds));

            if (!mode.IsSet)
                throw new ArgumentException("Property is required for class BoqAssignRequest.", nameof(mode));

            if (codes.IsSet && codes.Value == null)
                throw new ArgumentNullException(nameof(codes), "Property is not nullable for class BoqAssignRequest.");

            if (nodeIds.IsSet && nodeIds.Value == null)
                throw new ArgumentNullException(nameof(nodeIds), "Property is not nullable for class BoqAssignRequest.");

            if (mode.IsSet && !mode.Value.HasValue)
                throw new ArgumentNullException(nameof(mode), "Property is not nullable for class BoqAssignRequest.");

            // The checks above ensure both lists are non-null and mode holds a value before it is
            // unwrapped.
            return new BoqAssignRequest(codes.Value!, nodeIds.Value!, mode.Value!.Value!);
        }

/// <summary>
/// Serializes a <see cref="BoqAssignRequest" />
/// </summary>
/// <param name="writer"></param>
/// <param name="boqAssignRequest"></param>
/// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            BoqAssignRequest boqAssignRequest,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, boqAssignRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

/// <summary>
/// Serializes a <see cref="BoqAssignRequest" />
/// </summary>
/// <param name="writer"></param>
/// <param name="boqAssignRequest"></param>
/// <param name="jsonSerializerOptions"></param>
/// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            BoqAssignRequest boqAssignRequest,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Null lists are rejected before anything is written; an empty list is written as [].
            if (boqAssignRequest.Codes == null)
                throw new ArgumentNullException(nameof(boqAssignRequest.Codes), "Property is required for class BoqAssignRequest.");

            if (boqAssignRequest.NodeIds == null)
                throw new ArgumentNullException(nameof(boqAssignRequest.NodeIds), "Property is required for class BoqAssignRequest.");

            
                writer.WritePropertyName("codes");
                JsonSerializer.Serialize(writer, boqAssignRequest.Codes, jsonSerializerOptions);
                writer.WritePropertyName("nodeIds");
                JsonSerializer.Serialize(writer, boqAssignRequest.NodeIds, jsonSerializerOptions);
                // ModeEnumToJsonValue throws NotImplementedException for a number outside the two
                // members, for instance a ModeEnum left at 0, since the members start at 1.
                var modeRawValue = BoqAssignRequest.ModeEnumToJsonValue(boqAssignRequest.Mode);
                writer.WriteString("mode", modeRawValue);
            }
        }
    }
