/*
 * Reads and writes SheetDuties as a JSON object with a 'mode' string and a 'held' list. Read
 * stores both in Options while scanning only the object's own properties, then requires both and
 * rejects a null list before building the object. Write opens the object, and WriteProperties
 * emits mode through SheetDuties.ModeEnumToJsonValue and held through the serializer.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SheetDuties" />
    /// </summary>
    public class SheetDutiesJsonConverter : JsonConverter<SheetDuties>
    {
        /// <summary>
        /// Returns a SheetDuties from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SheetDuties Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<SheetDuties.ModeEnum?> mode = default;
            Option<List<SheetDuties.HeldEnum>?> held = default;

            // The loop ends at the closing token at the starting depth; each property name one
            // level below it is this object's own.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "mode":
                            // A JSON null for mode jumps to the next token with continue and
                            // leaves mode unset. It then fails as the required-property
                            // ArgumentException below, not as a null error.
                            string? modeRawValue = utf8JsonReader.GetString();
                            if (modeRawValue == null)
                                continue;

                            // Matching is exact and case-sensitive: 'block' gives Block, while
                            // 'Block' or 'stop' gives null and a JsonException.
                            SheetDuties.ModeEnum? modeParsed = SheetDuties.ModeEnumFromStringOrDefault(modeRawValue);
                            if (modeParsed == null)
                                throw new JsonException();

                            mode = new Option<SheetDuties.ModeEnum?>(modeParsed);
                            break;
                        case "held":
                            // Elements are converted by the options' converters, not by
                            // HeldEnumFromString. A JSON null gives a set Option holding null,
                            // which is rejected below.
                            held = new Option<List<SheetDuties.HeldEnum>?>(JsonSerializer.Deserialize<List<SheetDuties.HeldEnum>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing property throws ArgumentException; a held that is present but null throws
            // ArgumentNullException.
            if (!mode.IsSet)
                throw new ArgumentException("Property is required for class SheetDuties.", nameof(mode));

            if (!held.IsSet)
                throw new ArgumentException("Property is required for class SheetDuties.", nameof(held));

            if (mode.IsSet && mode.Value == null)
                throw new ArgumentNullException(nameof(mode), "Property is not nullable for class SheetDuties.");

            if (held.IsSet && held.Value == null)
                throw new ArgumentNullException(nameof(held), "Property is not nullable for class SheetDuties.");

            // Both values are known to be non-null here; mode.Value!.Value! unwraps the Option and
            // then the nullable enum.
            return new SheetDuties(mode.Value!.Value!, held.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SheetDuties" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetDuties"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SheetDuties sheetDuties, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, sheetDuties, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SheetDuties" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetDuties"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SheetDuties sheetDuties, JsonSerializerOptions jsonSerializerOptions)
        {
            // Mode is an enum value and needs no null check; only the list can be null.
            if (sheetDuties.Held == null)
                throw new ArgumentNullException(nameof(sheetDuties.Held), "Property is required for class SheetDuties.");

            // ModeEnumToJsonValue throws NotImplementedException for anything other than Warn or
            // Block. An example is a Mode left at default(ModeEnum), which is 0 because Warn
            // starts at 1.
            var modeRawValue = SheetDuties.ModeEnumToJsonValue(sheetDuties.Mode);
            writer.WriteString("mode", modeRawValue);

            writer.WritePropertyName("held");
            // An empty list is written as [].
            JsonSerializer.Serialize(writer, sheetDuties.Held, jsonSerializerOptions);
        }
    }
}
