/*
 * Reads and writes LayoutDraft, a wrapper holding either a building or a compound layout draft,
 * chosen by the string in its "kind" property. Read scans the object twice. First, a copy of the
 * reader finds "kind" and deserializes the whole object into the matching draft type, starting
 * from a second copy at the opening token. Then the real reader walks to the closing token and
 * checks that "kind" is a known value. Write opens one object and lets each present draft's own
 * converter write its properties into it.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON converter for <see cref="LayoutDraft"/>
    /// </summary>
    public class LayoutDraftJsonConverter : JsonConverter<LayoutDraft>
    {
        /// <summary>
        /// The method called to deserialize <see cref="LayoutDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override LayoutDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<LayoutDraft.KindEnum?> kind = default;

            BuildingLayoutDraft? buildingLayoutDraft = null;
            CompoundLayoutDraft? compoundLayoutDraft = null;

            // Utf8JsonReader is a struct, so this assignment copies its position. Reading ahead
            // with the copy leaves utf8JsonReader on the opening token for the nested
            // deserialization and the second pass.
            Utf8JsonReader utf8JsonReaderOrigin = utf8JsonReader;
            while (utf8JsonReaderOrigin.Read())
            {
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOrigin.CurrentDepth) ||
                  (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOrigin.CurrentDepth))
                    break;

                if (utf8JsonReaderOrigin.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOrigin.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOrigin.GetString();
                    utf8JsonReaderOrigin.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // GetString throws InvalidOperationException if "kind" is a number,
                        // boolean, object or array. For JSON null it gives null, and neither
                        // branch runs.
                        string? discriminator = utf8JsonReaderOrigin.GetString();
                            
                        if (discriminator?.Equals("building-floors") ?? false)
                        {
                            // A fresh copy taken at the start token, so the nested deserializer
                            // sees the whole object, including "kind" itself. If "kind" appears
                            // twice with different values, both drafts can be filled here.
                            Utf8JsonReader utf8JsonReaderBuildingLayoutDraft = utf8JsonReader;
                            buildingLayoutDraft = JsonSerializer.Deserialize<BuildingLayoutDraft>(ref utf8JsonReaderBuildingLayoutDraft, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("compound-types") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderCompoundLayoutDraft = utf8JsonReader;
                            compoundLayoutDraft = JsonSerializer.Deserialize<CompoundLayoutDraft>(ref utf8JsonReaderCompoundLayoutDraft, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Second pass on the real reader. It must end on the closing token for the caller, and
            // it checks the discriminator's value.
            while (utf8JsonReader.Read())
            {
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) ||
                  (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // A JSON null here leaves kind unset, so the object fails the required
                            // check below instead of the enum check.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                // Any string other than "building-floors" or "compound-types" becomes
                                // null here and is rejected with JsonException.
                                LayoutDraft.KindEnum? kindParsed = LayoutDraft.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindParsed == null)
                                    throw new JsonException();

                                kind = new Option<LayoutDraft.KindEnum?>(kindParsed);
                            }
                            break;
                    default:
                        break;
                }
                }
            }

            // A missing or null "kind" throws ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class LayoutDraft.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class LayoutDraft.");

            // A building draft wins when both were filled.
            if (buildingLayoutDraft != null)
                return new LayoutDraft(buildingLayoutDraft);

            if (compoundLayoutDraft != null)
                return new LayoutDraft(compoundLayoutDraft);

            // Reached only when the matching nested deserialization returned null.
            throw new JsonException();
        }

        /// <summary>
        /// The method called to serialize <see cref="LayoutDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="layoutDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, LayoutDraft layoutDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Takes the first converter in the options that can handle the draft's runtime type
            // and casts it. First throws InvalidOperationException if none matches, and the cast
            // fails if the first match is a different converter type. When both drafts are set,
            // both write their properties into the same object.
            if (layoutDraft.CompoundLayoutDraft != null)
            {
                ((CompoundLayoutDraftJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(layoutDraft.CompoundLayoutDraft.GetType()))).WriteProperties(writer, layoutDraft.CompoundLayoutDraft, jsonSerializerOptions);            }

            if (layoutDraft.BuildingLayoutDraft != null)
            {
                ((BuildingLayoutDraftJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(layoutDraft.BuildingLayoutDraft.GetType()))).WriteProperties(writer, layoutDraft.BuildingLayoutDraft, jsonSerializerOptions);            }
            // Adds nothing, since WriteProperties is empty; this converter writes no "kind" of its
            // own.
            WriteProperties(writer, layoutDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method called to serialize <see cref="LayoutDraft"/> properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="layoutDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, LayoutDraft layoutDraft, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
