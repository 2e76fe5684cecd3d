/*
 * Converts BuildingLayoutDraft to and from JSON with System.Text.Json, using fixed camelCase names
 * for every wire property. Read walks the token stream of one value and stores each recognized
 * property in an Option, so that a property left out stays distinct from one sent as null. After
 * the stream is read, it enforces the required and non-null rules and then calls the
 * BuildingLayoutDraft constructor. Write emits the three required members every time, and each
 * optional member only when its Option is set. Nested lists are handed to JsonSerializer with the
 * caller's options, and enum values pass through BuildingLayoutDraft's string mapping helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Web;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A custom JsonConverter for the BuildingLayoutDraft type
    /// </summary>
    public class BuildingLayoutDraftJsonConverter : JsonConverter<BuildingLayoutDraft>
    {
        /// <summary>
        /// The deserialized value
        /// </summary>
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable SYSLIB0050 // Type or member is obsolete
        public override BuildingLayoutDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can tell this value's own closing
            // token and direct property names apart from those of nested objects or arrays.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A scalar token here makes the read fail with JsonException before any property is
            // collected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The loop uses the saved start token to pick the matching end token, either EndObject
            // or EndArray, at the starting depth.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default and is replaced only when its property is met, so the
            // checks after the loop can tell a missing property from one that arrived as null.
            Option<BuildingLayoutDraft.KindEnum?> kind = default;
            Option<int?> basements = default;
            Option<int?> typicalCount = default;
            Option<string> basementUse = default;
            Option<string> groundUse = default;
            Option<bool?> mezzanine = default;
            Option<string> mezzanineUse = default;
            Option<string> typicalUse = default;
            Option<string> typicalAreaM2 = default;
            Option<string> basementAreaM2 = default;
            Option<string> groundAreaM2 = default;
            Option<string> mezzanineAreaM2 = default;
            Option<List<BuildingFloorArea>> floorAreas = default;
            Option<BuildingLayoutDraft.StructuralSystemEnum?> structuralSystem = default;
            Option<string> roofUse = default;
            Option<List<string>> elementGroups = default;

            // The loop reads tokens until the matching end token at the starting depth. If Read
            // returns false before that, the loop stops and the checks run on whatever was
            // collected.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled. In an unknown
                // property such as "extra": {"kind": "x"}, the inner "kind" sits two levels down
                // and is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader onto the property's value token, which each case below
                    // reads from.
                    utf8JsonReader.Read();
                    
                    switch (propertyName)
                    {
                        case "kind":
                            // GetString returns null for a JSON null, and the continue then leaves
                            // kind unset, so the required check after the loop throws. A number or
                            // other non-string token makes GetString throw
                            // InvalidOperationException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue == null)
                                continue;
                            
                            // A null result from the lookup is treated as an unrecognized value
                            // and fails the whole read, rather than leaving kind unset.
                            BuildingLayoutDraft.KindEnum? kindEnumParsedValue = BuildingLayoutDraft.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindEnumParsedValue == null)
                                throw new JsonException();

                            kind = new Option<BuildingLayoutDraft.KindEnum?>(kindEnumParsedValue);
                            break;
                        case "basements":
                            // A JSON null is stored as a set Option holding null, which the
                            // non-null check below rejects. GetInt32 throws if the token is not a
                            // number or does not fit in an int.
                            basements = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "typicalCount":
                            typicalCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "basementUse":
                            // A JSON null becomes a set Option holding null, because the ! only
                            // silences the compiler. The non-null checks after the loop then
                            // reject it with ArgumentNullException.
                            basementUse = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "groundUse":
                            groundUse = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "mezzanine":
                            // GetBoolean accepts only true or false tokens. Null is stored the
                            // same way as for the integer fields and is rejected later.
                            mezzanine = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "mezzanineUse":
                            mezzanineUse = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "typicalUse":
                            typicalUse = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "typicalAreaM2":
                            typicalAreaM2 = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "basementAreaM2":
                            basementAreaM2 = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "groundAreaM2":
                            groundAreaM2 = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "mezzanineAreaM2":
                            mezzanineAreaM2 = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "floorAreas":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the outer loop resumes after it. Passing the
                            // same options lets any converter registered for BuildingFloorArea
                            // take part.
                            floorAreas = new Option<List<BuildingFloorArea>>(JsonSerializer.Deserialize<List<BuildingFloorArea>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "structuralSystem":
                            // As with kind, a null string leaves the Option unset. Since this
                            // property is optional, that counts as absent and is not an error.
                            string? structuralSystemRawValue = utf8JsonReader.GetString();
                            if (structuralSystemRawValue == null)
                                continue;
                            
                            BuildingLayoutDraft.StructuralSystemEnum? structuralSystemEnumParsedValue = BuildingLayoutDraft.StructuralSystemEnumFromStringOrDefault(structuralSystemRawValue);
                            if (structuralSystemEnumParsedValue == null)
                                throw new JsonException();

                            structuralSystem = new Option<BuildingLayoutDraft.StructuralSystemEnum?>(structuralSystemEnumParsedValue);
                            break;
                        case "roofUse":
                            roofUse = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "elementGroups":
                            // The string list is read in full, as with floorAreas. A JSON null for
                            // the array yields null here, which the check below rejects.
                            elementGroups = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown properties are ignored. If the value is an object or array, the
                        // outer loop walks through its tokens without storing anything.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness for kind, basements and typicalCount, the only
            // required properties. Their absence throws ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class BuildingLayoutDraft.", nameof(kind));

            if (!basements.IsSet)
                throw new ArgumentException("Property is required for class BuildingLayoutDraft.", nameof(basements));

            if (!typicalCount.IsSet)
                throw new ArgumentException("Property is required for class BuildingLayoutDraft.", nameof(typicalCount));

            // From here on, a property that arrived as explicit JSON null is rejected. An optional
            // property that never appeared passes, because its IsSet stays false.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class BuildingLayoutDraft.");

            if (basements.IsSet && basements.Value == null)
                throw new ArgumentNullException(nameof(basements), "Property is not nullable for class BuildingLayoutDraft.");

            if (typicalCount.IsSet && typicalCount.Value == null)
                throw new ArgumentNullException(nameof(typicalCount), "Property is not nullable for class BuildingLayoutDraft.");

            if (basementUse.IsSet && basementUse.Value == null)
                throw new ArgumentNullException(nameof(basementUse), "Property is not nullable for class BuildingLayoutDraft.");

            if (groundUse.IsSet && groundUse.Value == null)
                throw new ArgumentNullException(nameof(groundUse), "Property is not nullable for class BuildingLayoutDraft.");

            if (mezzanine.IsSet && mezzanine.Value == null)
                throw new ArgumentNullException(nameof(mezzanine), "Property is not nullable for class BuildingLayoutDraft.");

            if (mezzanineUse.IsSet && mezzanineUse.Value == null)
                throw new ArgumentNullException(nameof(mezzanineUse), "Property is not nullable for class BuildingLayoutDraft.");

            if (typicalUse.IsSet && typicalUse.Value == null)
                throw new ArgumentNullException(nameof(typicalUse), "Property is not nullable for class BuildingLayoutDraft.");

            if (typicalAreaM2.IsSet && typicalAreaM2.Value == null)
                throw new ArgumentNullException(nameof(typicalAreaM2), "Property is not nullable for class BuildingLayoutDraft.");

            if (basementAreaM2.IsSet && basementAreaM2.Value == null)
                throw new ArgumentNullException(nameof(basementAreaM2), "Property is not nullable for class BuildingLayoutDraft.");

            if (groundAreaM2.IsSet && groundAreaM2.Value == null)
                throw new ArgumentNullException(nameof(groundAreaM2), "Property is not nullable for class BuildingLayoutDraft.");

            if (mezzanineAreaM2.IsSet && mezzanineAreaM2.Value == null)
                throw new ArgumentNullException(nameof(mezzanineAreaM2), "Property is not nullable for class BuildingLayoutDraft.");

            // An empty array is set and not null, so it passes. Only "floorAreas": null fails
            // here.
            if (floorAreas.IsSet && floorAreas.Value == null)
                throw new ArgumentNullException(nameof(floorAreas), "Property is not nullable for class BuildingLayoutDraft.");

            if (structuralSystem.IsSet && structuralSystem.Value == null)
                throw new ArgumentNullException(nameof(structuralSystem), "Property is not nullable for class BuildingLayoutDraft.");

            if (roofUse.IsSet && roofUse.Value == null)
                throw new ArgumentNullException(nameof(roofUse), "Property is not nullable for class BuildingLayoutDraft.");

            if (elementGroups.IsSet && elementGroups.Value == null)
                throw new ArgumentNullException(nameof(elementGroups), "Property is not nullable for class BuildingLayoutDraft.");

            // The required values are unwrapped to plain values. The optional ones are passed as
            // Options so the model keeps which were present, and Write later emits only those.
            return new BuildingLayoutDraft(kind.Value!.Value, basements.Value!.Value, typicalCount.Value!.Value, basementUse, groundUse, mezzanine, mezzanineUse, typicalUse, typicalAreaM2, basementAreaM2, groundAreaM2, mezzanineAreaM2, floorAreas, structuralSystem, roofUse, elementGroups);
        }

        /// <summary>
        /// Serializes a <see cref="BuildingLayoutDraft"/>
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/> to write to.</param>
        /// <param name="buildingLayoutDraft">The <see cref="BuildingLayoutDraft"/> to serialize.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> to use.</param>
        public override void Write(Utf8JsonWriter writer, BuildingLayoutDraft buildingLayoutDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name/value pairs, so the object's opening and closing
            // braces are written here around it.
            writer.WriteStartObject();
            WriteProperties(writer, buildingLayoutDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BuildingLayoutDraft"/>
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/> to write to.</param>
        /// <param name="buildingLayoutDraft">The <see cref="BuildingLayoutDraft"/> to serialize.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> to use.</param>
        public void WriteProperties(Utf8JsonWriter writer, BuildingLayoutDraft buildingLayoutDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every set-but-null check runs before anything is written, so a failing model throws
            // before a single property reaches the writer.
            if (buildingLayoutDraft.BasementUseOption.IsSet && buildingLayoutDraft.BasementUse == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.BasementUse), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.GroundUseOption.IsSet && buildingLayoutDraft.GroundUse == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.GroundUse), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.MezzanineUseOption.IsSet && buildingLayoutDraft.MezzanineUse == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.MezzanineUse), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.TypicalUseOption.IsSet && buildingLayoutDraft.TypicalUse == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.TypicalUse), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.TypicalAreaM2Option.IsSet && buildingLayoutDraft.TypicalAreaM2 == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.TypicalAreaM2), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.BasementAreaM2Option.IsSet && buildingLayoutDraft.BasementAreaM2 == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.BasementAreaM2), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.GroundAreaM2Option.IsSet && buildingLayoutDraft.GroundAreaM2 == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.GroundAreaM2), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.MezzanineAreaM2Option.IsSet && buildingLayoutDraft.MezzanineAreaM2 == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.MezzanineAreaM2), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.FloorAreasOption.IsSet && buildingLayoutDraft.FloorAreas == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.FloorAreas), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.RoofUseOption.IsSet && buildingLayoutDraft.RoofUse == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.RoofUse), "Property is required for class BuildingLayoutDraft.");

            if (buildingLayoutDraft.ElementGroupsOption.IsSet && buildingLayoutDraft.ElementGroups == null)
                throw new ArgumentNullException(nameof(buildingLayoutDraft.ElementGroups), "Property is required for class BuildingLayoutDraft.");

            // The three required members are always written. The enum goes out as the string
            // returned by KindEnumToJsonValue, and the two counts go out as JSON numbers.
            var kindRawValue = BuildingLayoutDraft.KindEnumToJsonValue(buildingLayoutDraft.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteNumber("basements", buildingLayoutDraft.Basements);
            writer.WriteNumber("typicalCount", buildingLayoutDraft.TypicalCount);

            // Each optional member is written only when its Option is set. A property absent on
            // read therefore stays absent on write, instead of showing up as null.
            if (buildingLayoutDraft.BasementUseOption.IsSet)
                writer.WriteString("basementUse", buildingLayoutDraft.BasementUse);

            if (buildingLayoutDraft.GroundUseOption.IsSet)
                writer.WriteString("groundUse", buildingLayoutDraft.GroundUse);

            // The nullable bool is unwrapped and written as a JSON true or false literal.
            if (buildingLayoutDraft.MezzanineOption.IsSet)
                writer.WriteBoolean("mezzanine", buildingLayoutDraft.MezzanineOption.Value!.Value);

            if (buildingLayoutDraft.MezzanineUseOption.IsSet)
                writer.WriteString("mezzanineUse", buildingLayoutDraft.MezzanineUse);

            if (buildingLayoutDraft.TypicalUseOption.IsSet)
                writer.WriteString("typicalUse", buildingLayoutDraft.TypicalUse);

            if (buildingLayoutDraft.TypicalAreaM2Option.IsSet)
                writer.WriteString("typicalAreaM2", buildingLayoutDraft.TypicalAreaM2);

            if (buildingLayoutDraft.BasementAreaM2Option.IsSet)
                writer.WriteString("basementAreaM2", buildingLayoutDraft.BasementAreaM2);

            if (buildingLayoutDraft.GroundAreaM2Option.IsSet)
                writer.WriteString("groundAreaM2", buildingLayoutDraft.GroundAreaM2);

            if (buildingLayoutDraft.MezzanineAreaM2Option.IsSet)
                writer.WriteString("mezzanineAreaM2", buildingLayoutDraft.MezzanineAreaM2);

            if (buildingLayoutDraft.FloorAreasOption.IsSet)
            {
                // The property name is written first, then JsonSerializer writes the list as its
                // value with the caller's options, so BuildingFloorArea is serialized by whatever
                // those options resolve for it.
                writer.WritePropertyName("floorAreas");
                JsonSerializer.Serialize(writer, buildingLayoutDraft.FloorAreas, jsonSerializerOptions);
            }
            if (buildingLayoutDraft.StructuralSystemOption.IsSet)
            {
                // The enum is mapped to its wire string with StructuralSystemEnumToJsonValue and
                // written as a string, not as its numeric value.
                var structuralSystemRawValue = BuildingLayoutDraft.StructuralSystemEnumToJsonValue(buildingLayoutDraft.StructuralSystemOption.Value!.Value);
                writer.WriteString("structuralSystem", structuralSystemRawValue);
            }

            if (buildingLayoutDraft.RoofUseOption.IsSet)
                writer.WriteString("roofUse", buildingLayoutDraft.RoofUse);

            if (buildingLayoutDraft.ElementGroupsOption.IsSet)
            {
                // The string list is written the same way as floorAreas, with the name first and
                // then the serialized array.
                writer.WritePropertyName("elementGroups");
                JsonSerializer.Serialize(writer, buildingLayoutDraft.ElementGroups, jsonSerializerOptions);
            }
        }
    }
}
