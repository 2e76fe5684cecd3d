/*
 * Converts MyWork to and from JSON with System.Text.Json. Read uses the same depth-tracking loop
 * as MixRemedyJsonConverter and requires six fields to be present and non-null. It treats cpItems
 * as optional and passes its Option to the constructor unchanged, so the object keeps whether the
 * key appeared. Write opens an object and calls WriteProperties, which writes cpItems only when
 * that Option is set, so an absent cpItems stays absent on output. Lists and role go through
 * JsonSerializer with the caller's options, while asOf is written with the fixed AsOfFormat.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A <see cref="JsonConverter{MyWork}"/> for serializing and deserializing a <see cref="MyWork"/>.
    /// </summary>
    public class MyWorkJsonConverter : JsonConverter<MyWork>
    {
        /// <summary>
        /// Gets the date time offset format <see cref="string" />
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="MyWork"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override MyWork Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only names exactly one level below this depth are read as MyWork fields; keys inside
            // counts, items or cpItems entries are ignored by the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<TenantRole?> role = default;
            Option<DateTimeOffset?> asOf = default;
            Option<List<WorkCount>?> counts = default;
            Option<List<WorkItem>?> items = default;
            Option<int?> measuredToday = default;
            Option<int?> linesToday = default;
            // cpItems has no presence check below. When left unassigned, its default Option
            // reaches the constructor unset, which later makes WriteProperties omit the key.
            Option<List<CpWorkItem>?> cpItems = default;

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
                        case "role":
                            // Read as nullable, so a JSON null is stored instead of failing here,
                            // and the null check below reports it.
                            role = new Option<TenantRole?>(JsonSerializer.Deserialize<TenantRole?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "asOf":
                            // Parsed by the serializer with its options, not with AsOfFormat,
                            // which governs only writing.
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "counts":
                            counts = new Option<List<WorkCount>?>(JsonSerializer.Deserialize<List<WorkCount>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "items":
                            items = new Option<List<WorkItem>?>(JsonSerializer.Deserialize<List<WorkItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "measuredToday":
                            // GetInt32 throws for non-numbers and for numbers that do not fit an
                            // int or have a fraction, such as 2.5. A null becomes a
                            // present-but-null Option that is rejected below.
                            measuredToday = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "linesToday":
                            linesToday = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "cpItems":
                            // Kept as an Option even when null, so the check below can tell an
                            // explicit null from an absent key.
                            cpItems = new Option<List<CpWorkItem>?>(JsonSerializer.Deserialize<List<CpWorkItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is required for the six fields other than cpItems, and all presence checks
            // run before any null check.
            if (!role.IsSet)
                throw new ArgumentException("Property is required for class MyWork.", nameof(role));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class MyWork.", nameof(asOf));

            if (!counts.IsSet)
                throw new ArgumentException("Property is required for class MyWork.", nameof(counts));

            if (!items.IsSet)
                throw new ArgumentException("Property is required for class MyWork.", nameof(items));

            if (!measuredToday.IsSet)
                throw new ArgumentException("Property is required for class MyWork.", nameof(measuredToday));

            if (!linesToday.IsSet)
                throw new ArgumentException("Property is required for class MyWork.", nameof(linesToday));

            if (role.IsSet && role.Value == null)
                throw new ArgumentNullException(nameof(role), "Property is not nullable for class MyWork.");

            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class MyWork.");

            if (counts.IsSet && counts.Value == null)
                throw new ArgumentNullException(nameof(counts), "Property is not nullable for class MyWork.");

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class MyWork.");

            if (measuredToday.IsSet && measuredToday.Value == null)
                throw new ArgumentNullException(nameof(measuredToday), "Property is not nullable for class MyWork.");

            if (linesToday.IsSet && linesToday.Value == null)
                throw new ArgumentNullException(nameof(linesToday), "Property is not nullable for class MyWork.");

            // An explicit null cpItems is rejected while an absent one is allowed, so only a list
            // or no key at all gets through.
            if (cpItems.IsSet && cpItems.Value == null)
                throw new ArgumentNullException(nameof(cpItems), "Property is not nullable for class MyWork.");

            // cpItems is passed as the Option itself, not its value, so the new object's
            // CpItemsOption.IsSet records whether the key was in the input.
            return new MyWork(role.Value!.Value!, asOf.Value!.Value!, counts.Value!, items.Value!, measuredToday.Value!.Value!, linesToday.Value!.Value!, cpItems);
        }

        /// <summary>
        /// Serializes a <see cref="MyWork"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="myWork"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MyWork myWork, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, myWork, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes <see cref="MyWork"/> properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="myWork"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, MyWork myWork, JsonSerializerOptions jsonSerializerOptions)
        {
            // Counts and Items must be non-null. CpItems must be non-null only when its Option is
            // set, so setting CpItems to null through the property sets the Option and then fails
            // here.
            if (myWork.Counts == null)
                throw new ArgumentNullException(nameof(myWork.Counts), "Property is required for class MyWork.");

            if (myWork.Items == null)
                throw new ArgumentNullException(nameof(myWork.Items), "Property is required for class MyWork.");

            if (myWork.CpItemsOption.IsSet && myWork.CpItems == null)
                throw new ArgumentNullException(nameof(myWork.CpItems), "Property is required for class MyWork.");

            // role is turned into its string by TenantRoleValueConverter rather than by the
            // serializer options used when reading.
            var roleRawValue = TenantRoleValueConverter.ToJsonValue(myWork.Role);
            writer.WriteString("role", roleRawValue);

            // Invariant culture keeps separators and digits fixed whatever the thread culture. The
            // seven fraction digits keep full tick precision, and K appends the offset, e.g.
            // +02:00.
            writer.WriteString("asOf", myWork.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WritePropertyName("counts");
            JsonSerializer.Serialize(writer, myWork.Counts, jsonSerializerOptions);

            writer.WritePropertyName("items");
            JsonSerializer.Serialize(writer, myWork.Items, jsonSerializerOptions);

            writer.WriteNumber("measuredToday", myWork.MeasuredToday);

            writer.WriteNumber("linesToday", myWork.LinesToday);

            // The key is left out entirely when the Option is unset, matching an input that had no
            // cpItems.
            if (myWork.CpItemsOption.IsSet)
            {
                writer.WritePropertyName("cpItems");
                JsonSerializer.Serialize(writer, myWork.CpItems, jsonSerializerOptions);
            }
        }
    }
}
