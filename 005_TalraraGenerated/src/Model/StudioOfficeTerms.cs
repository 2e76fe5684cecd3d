/*
 * Converts StudioOfficeTerms to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and captures each known top-level property into an Option, so a missing property can be
 * told apart from one sent as JSON null. It then rejects missing properties, and nulls in the
 * non-nullable ones, before calling the twelve-argument constructor. Write opens an object and
 * hands off to WriteProperties, which null-checks the reference-typed members and then writes
 * every property, with explicit nulls for the three price strings and updatedAt. Nested allowance,
 * price and option values go through JsonSerializer with the same options, so their own converters
 * apply.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioOfficeTermsJsonConverter
    /// </summary>
    public class StudioOfficeTermsJsonConverter : JsonConverter<StudioOfficeTerms>
    {
        /// <summary>
        /// A round-trip style pattern with seven fractional-second digits and the K offset; the
        /// quoted separators stay literal whatever the culture. Only WriteProperties uses it, and
        /// Read parses updatedAt through JsonSerializer instead. The setter is private and nothing
        /// here changes it, so every instance writes the same shape.
        /// </summary>
        public string UpdatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// StudioOfficeTermsJsonConverter
        /// </summary>
        public StudioOfficeTermsJsonConverter()
            : base()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="StudioOfficeTerms"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioOfficeTerms Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. Property names of this object sit exactly
            // one level deeper, and the closing token returns to this depth, which is how the loop
            // stops at the matching brace.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string, number or null, is rejected at once
            // with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted, but an array holds no property names at depth + 1.
            // Nothing gets set, so the first required check, for orgId, throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot stays at its default until its name is read. The checks after the loop use
            // IsSet to tell an absent property from one read as JSON null.
            Option<Guid?> orgId = default;
            Option<int?> extra = default;
            Option<bool?> unlimited = default;
            Option<string> note = default;
            Option<ProjectAllowance> usage = default;
            Option<OfficePrices> list = default;
            Option<OfficePrices> effective = default;
            Option<List<ProjectOption>> options = default;
            Option<string?> seatPrice = default;
            Option<string?> packPrice = default;
            Option<string?> singlePrice = default;
            Option<DateTimeOffset?> updatedAt = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are matched. When an unknown property's
                // value is an object or array, the loop keeps walking its tokens, and this depth
                // test stops a nested name such as a child's orgId from overwriting the top-level
                // slots.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value token, so each case below reads the value
                    // directly.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "orgId":
                            // A JSON null becomes an explicit null, rejected later, instead of
                            // reaching GetGuid, which throws on a non-string token.
                            orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "extra":
                            extra = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "unlimited":
                            unlimited = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "note":
                            // GetString returns null for a JSON null token, so the ! does not stop
                            // a null note. The null check after the loop catches it.
                            note = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "usage":
                            // JsonSerializer consumes the whole nested value and leaves the reader
                            // on its last token, so the outer loop resumes at the next property.
                            usage = new Option<ProjectAllowance>(JsonSerializer.Deserialize<ProjectAllowance>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "list":
                            list = new Option<OfficePrices>(JsonSerializer.Deserialize<OfficePrices>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "effective":
                            effective = new Option<OfficePrices>(JsonSerializer.Deserialize<OfficePrices>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "options":
                            options = new Option<List<ProjectOption>>(JsonSerializer.Deserialize<List<ProjectOption>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "seatPrice":
                            // Null is a valid value for the three price strings. They are never
                            // null-checked below, so a price that is present but null passes
                            // through.
                            seatPrice = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "packPrice":
                            packPrice = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "singlePrice":
                            singlePrice = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "updatedAt":
                            // Deserializing as DateTimeOffset? turns a JSON null into null and
                            // parses a string with the options' date handling.
                            updatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are skipped, and the outer loop passes over their values
                        // token by token.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run in field order, before any null check, so with several problems
            // the error names the first missing property. For example, a body lacking both orgId
            // and note reports orgId.
            if (!orgId.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(orgId));

            if (!extra.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(extra));

            if (!unlimited.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(unlimited));

            if (!note.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(note));

            if (!usage.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(usage));

            if (!list.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(list));

            if (!effective.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(effective));

            if (!options.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(options));

            if (!seatPrice.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(seatPrice));

            if (!packPrice.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(packPrice));

            if (!singlePrice.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(singlePrice));

            if (!updatedAt.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTerms.", nameof(updatedAt));

            // Only the first eight properties are non-nullable. seatPrice, packPrice, singlePrice
            // and updatedAt may be present as null.
            if (orgId.IsSet && orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class StudioOfficeTerms.");

            if (extra.IsSet && extra.Value == null)
                throw new ArgumentNullException(nameof(extra), "Property is not nullable for class StudioOfficeTerms.");

            if (unlimited.IsSet && unlimited.Value == null)
                throw new ArgumentNullException(nameof(unlimited), "Property is not nullable for class StudioOfficeTerms.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class StudioOfficeTerms.");

            if (usage.IsSet && usage.Value == null)
                throw new ArgumentNullException(nameof(usage), "Property is not nullable for class StudioOfficeTerms.");

            if (list.IsSet && list.Value == null)
                throw new ArgumentNullException(nameof(list), "Property is not nullable for class StudioOfficeTerms.");

            if (effective.IsSet && effective.Value == null)
                throw new ArgumentNullException(nameof(effective), "Property is not nullable for class StudioOfficeTerms.");

            if (options.IsSet && options.Value == null)
                throw new ArgumentNullException(nameof(options), "Property is not nullable for class StudioOfficeTerms.");

            // The first ! unwraps the Option and the second the Nullable. The checks above
            // guarantee a non-null value for orgId, extra and unlimited.
            return new StudioOfficeTerms(orgId.Value!.Value!, extra.Value!.Value!, unlimited.Value!.Value!, note.Value!, usage.Value!, list.Value!, effective.Value!, options.Value!, seatPrice.Value, packPrice.Value, singlePrice.Value, updatedAt.Value);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOfficeTerms"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOfficeTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            StudioOfficeTerms studioOfficeTerms,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties adds the members without opening or closing an object, so it can
            // also write them into an object opened elsewhere.
            WriteProperties(writer, studioOfficeTerms, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioOfficeTerms"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOfficeTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            StudioOfficeTerms studioOfficeTerms,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // These five are checked before this method writes anything. A null among them throws
            // ArgumentNullException carrying the property name.
            if (studioOfficeTerms.Note == null)
                throw new ArgumentNullException(nameof(studioOfficeTerms.Note), "Property is required for class StudioOfficeTerms.");

            if (studioOfficeTerms.Usage == null)
                throw new ArgumentNullException(nameof(studioOfficeTerms.Usage), "Property is required for class StudioOfficeTerms.");

            if (studioOfficeTerms.List == null)
                throw new ArgumentNullException(nameof(studioOfficeTerms.List), "Property is required for class StudioOfficeTerms.");

            if (studioOfficeTerms.Effective == null)
                throw new ArgumentNullException(nameof(studioOfficeTerms.Effective), "Property is required for class StudioOfficeTerms.");

            if (studioOfficeTerms.Options == null)
                throw new ArgumentNullException(nameof(studioOfficeTerms.Options), "Property is required for class StudioOfficeTerms.");

            // OrgId, Extra and Unlimited are written with no null check.
            writer.WriteString("orgId", studioOfficeTerms.OrgId);

            writer.WriteNumber("extra", studioOfficeTerms.Extra);

            writer.WriteBoolean("unlimited", studioOfficeTerms.Unlimited);

            writer.WriteString("note", studioOfficeTerms.Note);

            // Nested values go through JsonSerializer with the caller's options, so their own
            // converters and naming settings are used.
            writer.WritePropertyName("usage");
            JsonSerializer.Serialize(writer, studioOfficeTerms.Usage, jsonSerializerOptions);

            writer.WritePropertyName("list");
            JsonSerializer.Serialize(writer, studioOfficeTerms.List, jsonSerializerOptions);

            writer.WritePropertyName("effective");
            JsonSerializer.Serialize(writer, studioOfficeTerms.Effective, jsonSerializerOptions);

            writer.WritePropertyName("options");
            JsonSerializer.Serialize(writer, studioOfficeTerms.Options, jsonSerializerOptions);

            // The four nullable properties are always emitted, as null when empty. The output
            // therefore carries all twelve names, which Read's presence checks require.
            if (studioOfficeTerms.SeatPrice != null)
                writer.WriteString("seatPrice", studioOfficeTerms.SeatPrice);
            else
                writer.WriteNull("seatPrice");

            if (studioOfficeTerms.PackPrice != null)
                writer.WriteString("packPrice", studioOfficeTerms.PackPrice);
            else
                writer.WriteNull("packPrice");

            if (studioOfficeTerms.SinglePrice != null)
                writer.WriteString("singlePrice", studioOfficeTerms.SinglePrice);
            else
                writer.WriteNull("singlePrice");

            // Formats with UpdatedAtFormat under the invariant culture rather than the
            // serializer's own date handling.
            if (studioOfficeTerms.UpdatedAt.HasValue)
                writer.WriteString("updatedAt", studioOfficeTerms.UpdatedAt.Value.ToString(UpdatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("updatedAt");
        }
    }
}
