/*
 * Converts a CompoundLayoutDraft to and from JSON. Read walks the object's top-level properties:
 * kind is parsed from its string through KindEnumFromStringOrDefault, and the three lists go to
 * the serializer with the current options. Each result is kept in an Option, so a missing property
 * is told apart from an explicit null. After the loop, Read requires kind and unitTypes, rejects
 * any property given as null, and passes sectors and shared to the constructor as Options.
 * WriteProperties mirrors this: it always writes kind and unitTypes, and writes the two optional
 * lists only when their Options are set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    
    /// <summary>
    /// Custom JSON converter for <see cref="CompoundLayoutDraft"/>
    /// </summary>
    public class CompoundLayoutDraftJsonConverter : JsonConverter<CompoundLayoutDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="CompoundLayoutDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CompoundLayoutDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth identifies both the closing token of this value and the level,
            // one deeper, where its own property names appear.
            var currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted as the first token.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<CompoundLayoutDraft.KindEnum?> kind = default;
            Option<List<UnitTypeDraft>> unitTypes = default;
            Option<List<SectorDraft>> sectors = default;
            Option<List<SharedDraft>> shared = default;
            
            // The loop consumes every token through the matching end, so the nested content of
            // ignored properties is skipped over rather than left in the reader.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With the start at depth 0, only names at depth 1 match; a name inside an object
                // under an unknown property lies at depth 2 and is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Steps onto the value so each case starts on its first token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString returns null for a JSON null and throws when the token is
                            // not a string.
                            var kindRawValue = utf8JsonReader.GetString();
                            // For a null kind, continue moves on to the next token and leaves kind
                            // unset, so a null kind is reported by the missing-property check
                            // rather than the null check.
                            if (kindRawValue == null)
                                continue;

                            // compound-types is the only text that maps to a member; any other
                            // string gives null and a JsonException.
                            var tmpKind = CompoundLayoutDraft.KindEnumFromStringOrDefault(kindRawValue);

                            if (tmpKind == null)
                                throw new JsonException();

                            kind = new Option<CompoundLayoutDraft.KindEnum?>(tmpKind);
                            break;
                        case "unitTypes":
                            // The serializer reads the whole array with the same options and
                            // leaves the reader on its closing bracket; a JSON null yields a set
                            // Option holding null.
                            unitTypes = new Option<List<UnitTypeDraft>>(JsonSerializer.Deserialize<List<UnitTypeDraft>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sectors":
                            sectors = new Option<List<SectorDraft>>(JsonSerializer.Deserialize<List<SectorDraft>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "shared":
                            shared = new Option<List<SharedDraft>>(JsonSerializer.Deserialize<List<SharedDraft>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only kind and unitTypes are required, while sectors and shared may be absent.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class CompoundLayoutDraft.", nameof(kind));

            if (!unitTypes.IsSet)
                throw new ArgumentException("Property is required for class CompoundLayoutDraft.", nameof(unitTypes));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CompoundLayoutDraft.");

            if (unitTypes.IsSet && unitTypes.Value == null)
                throw new ArgumentNullException(nameof(unitTypes), "Property is not nullable for class CompoundLayoutDraft.");

            // The optional lists may be missing, but once present they may not be null.
            if (sectors.IsSet && sectors.Value == null)
                throw new ArgumentNullException(nameof(sectors), "Property is not nullable for class CompoundLayoutDraft.");

            if (shared.IsSet && shared.Value == null)
                throw new ArgumentNullException(nameof(shared), "Property is not nullable for class CompoundLayoutDraft.");

            // sectors and shared stay wrapped so the instance remembers whether they were sent,
            // which WriteProperties relies on.
            return new CompoundLayoutDraft(kind.Value.Value!, unitTypes.Value!, sectors, shared);
        }

        /// <summary>
        /// Serializes a <see cref="CompoundLayoutDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="compoundLayoutDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CompoundLayoutDraft compoundLayoutDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, compoundLayoutDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CompoundLayoutDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="compoundLayoutDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CompoundLayoutDraft compoundLayoutDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before anything is written, so a failing instance emits no
            // properties.
            if (compoundLayoutDraft.UnitTypes == null)
                throw new ArgumentNullException(nameof(compoundLayoutDraft.UnitTypes), "Property is required for class CompoundLayoutDraft.");

            // Assigning null through the Sectors or Shared setter marks the Option as set, so such
            // an instance fails here instead of writing a null list.
            if (compoundLayoutDraft.SectorsOption.IsSet && compoundLayoutDraft.Sectors == null)
                throw new ArgumentNullException(nameof(compoundLayoutDraft.Sectors), "Property is required for class CompoundLayoutDraft.");

            if (compoundLayoutDraft.SharedOption.IsSet && compoundLayoutDraft.Shared == null)
                throw new ArgumentNullException(nameof(compoundLayoutDraft.Shared), "Property is required for class CompoundLayoutDraft.");

            // KindEnumToJsonValue turns the enum back into its text, the reverse of the lookup in
            // Read.
            var kindRawValue = CompoundLayoutDraft.KindEnumToJsonValue(compoundLayoutDraft.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("unitTypes");
            // Each list is written by the serializer with the caller's options, so the item types
            // use whatever converters those options hold.
            JsonSerializer.Serialize(writer, compoundLayoutDraft.UnitTypes, jsonSerializerOptions);
            // Unset optional lists are left out entirely rather than written as null.
            if (compoundLayoutDraft.SectorsOption.IsSet)
            {
               writer.WritePropertyName("sectors");
               JsonSerializer.Serialize(writer, compoundLayoutDraft.Sectors, jsonSerializerOptions);
            }
            if (compoundLayoutDraft.SharedOption.IsSet)
            {
               writer.WritePropertyName("shared");
               JsonSerializer.Serialize(writer, compoundLayoutDraft.Shared, jsonSerializerOptions);
            }
        }
    }
}
