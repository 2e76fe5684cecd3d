/*
 * Converts BuildupLine to and from JSON with System.Text.Json. Read walks the tokens one level
 * below the opening token and stores each known property in an Option, so it can tell a property
 * that was left out from one sent as null. After the loop it checks that the four required fields
 * are present and that nothing present is null, then builds the BuildupLine. Optional fields are
 * passed on as Options. Write opens an object and calls WriteProperties, which checks for nulls,
 * writes the required fields, and writes each optional field only when its Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Linq;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BuildupLine" />
    /// </summary>
    public class BuildupLineJsonConverter : JsonConverter<BuildupLine>
    {
        /// <summary>
        /// Deserializes json to <see cref="BuildupLine" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns></returns>
        public override BuildupLine Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token lets the loop find its matching end token and pick
            // out only this object's own property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted, so a JSON null or a scalar in place of a
            // BuildupLine throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays unset unless its property is read, and the IsSet checks after the
            // loop depend on that.
            Option<string?> name = new Option<string?>();
            Option<Unit?> unit = new Option<Unit?>();
            Option<string?> qty = new Option<string?>();
            Option<string?> rate = new Option<string?>();
            Option<Guid?> priceId = new Option<Guid?>();
            Option<string?> region = new Option<string?>();
            Option<string?> count = new Option<string?>();
            Option<string?> duration = new Option<string?>();
            Option<string?> productivity = new Option<string?>();
            Option<string?> basis = new Option<string?>();
            Option<bool?> missingPrice = new Option<bool?>();
            Option<bool?> noWaste = new Option<bool?>();
            Option<string?> unitLabel = new Option<string?>();

            while (utf8JsonReader.Read())
            {
                // With the start at depth 0, the top-level properties sit at depth 1 and an end
                // inside a nested value sits at depth 2 or more, so only the matching end token
                // stops the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A property counts only at exactly one level deeper than the start, so names
                // inside nested values are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves to the value token. For string fields GetString returns null on a
                    // JSON null but throws InvalidOperationException on other types, so "qty": 5
                    // fails while "qty": "5" is accepted.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "name":
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "unit":
                            // The unit is read through JsonSerializer with the caller's options,
                            // so any Unit converter registered there is applied. This also
                            // consumes the whole value.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "qty":
                            qty = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "rate":
                            rate = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "priceId":
                            // A JSON null is turned into a null Guid here because GetGuid would
                            // throw on it. The nullable check after the loop then rejects that
                            // null.
                            priceId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "region":
                            region = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "count":
                            count = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "duration":
                            duration = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "productivity":
                            productivity = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "basis":
                            basis = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "missingPrice":
                            // Booleans get the same null handling as priceId; a string such as
                            // "true" makes GetBoolean throw.
                            missingPrice = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "noWaste":
                            noWaste = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "unitLabel":
                            unitLabel = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // The value of an unknown property is not skipped. If it is an object or
                        // array, the loop steps through it, and the depth checks keep its inner
                        // names and end tokens from being taken as this object's.
                        default:
                            break;
                    }
                }
            }

            // A missing required property raises ArgumentException rather than JsonException, so
            // callers that catch only JsonException will not see it.
            if (!name.IsSet)
                throw new ArgumentException("Property is required for class BuildupLine.", nameof(name));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class BuildupLine.", nameof(unit));

            if (!qty.IsSet)
                throw new ArgumentException("Property is required for class BuildupLine.", nameof(qty));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class BuildupLine.", nameof(rate));

            // Presence and nullability are separate rules: "name": null passes the check above but
            // fails here with ArgumentNullException.
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class BuildupLine.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class BuildupLine.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class BuildupLine.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class BuildupLine.");

            // Optional properties may be left out, but one that is present must not be null. A
            // JSON null is rejected, not treated as absent.
            if (priceId.IsSet && priceId.Value == null)
                throw new ArgumentNullException(nameof(priceId), "Property is not nullable for class BuildupLine.");

            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region), "Property is not nullable for class BuildupLine.");

            if (count.IsSet && count.Value == null)
                throw new ArgumentNullException(nameof(count), "Property is not nullable for class BuildupLine.");

            if (duration.IsSet && duration.Value == null)
                throw new ArgumentNullException(nameof(duration), "Property is not nullable for class BuildupLine.");

            if (productivity.IsSet && productivity.Value == null)
                throw new ArgumentNullException(nameof(productivity), "Property is not nullable for class BuildupLine.");

            if (basis.IsSet && basis.Value == null)
                throw new ArgumentNullException(nameof(basis), "Property is not nullable for class BuildupLine.");

            if (missingPrice.IsSet && missingPrice.Value == null)
                throw new ArgumentNullException(nameof(missingPrice), "Property is not nullable for class BuildupLine.");

            if (noWaste.IsSet && noWaste.Value == null)
                throw new ArgumentNullException(nameof(noWaste), "Property is not nullable for class BuildupLine.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class BuildupLine.");

            // unit.Value!.Value! unwraps the Option and then the nullable Unit. The optional
            // fields stay as Options, so the object keeps which ones were present and Write can
            // reproduce that.
            return new BuildupLine(name.Value!, unit.Value!.Value!, qty.Value!, rate.Value!, priceId, region, count, duration, productivity, basis, missingPrice, noWaste, unitLabel);
        }

        /// <summary>
        /// Serializes a <see cref="BuildupLine" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="buildupLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BuildupLine buildupLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object is opened before WriteProperties runs, so a failed null check there
            // leaves the writer with an unclosed object.
            writer.WriteStartObject();

            // WriteProperties is public, so the same fields can be written into an object that
            // another caller opened.
            WriteProperties(writer, buildupLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BuildupLine" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="buildupLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, BuildupLine buildupLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required strings are checked before any property is written, so a null Name, Qty or
            // Rate produces no partial property output.
            if (buildupLine.Name == null)
                throw new ArgumentNullException(nameof(buildupLine.Name), "Property is required for class BuildupLine.");

            if (buildupLine.Qty == null)
                throw new ArgumentNullException(nameof(buildupLine.Qty), "Property is required for class BuildupLine.");

            if (buildupLine.Rate == null)
                throw new ArgumentNullException(nameof(buildupLine.Rate), "Property is required for class BuildupLine.");

            // An unset optional field is allowed and simply skipped. A set one holding null
            // throws, matching the non-null rule Read applies.
            if (buildupLine.RegionOption.IsSet && buildupLine.Region == null)
                throw new ArgumentNullException(nameof(buildupLine.Region), "Property is required for class BuildupLine.");

            if (buildupLine.CountOption.IsSet && buildupLine.Count == null)
                throw new ArgumentNullException(nameof(buildupLine.Count), "Property is required for class BuildupLine.");

            if (buildupLine.DurationOption.IsSet && buildupLine.Duration == null)
                throw new ArgumentNullException(nameof(buildupLine.Duration), "Property is required for class BuildupLine.");

            if (buildupLine.ProductivityOption.IsSet && buildupLine.Productivity == null)
                throw new ArgumentNullException(nameof(buildupLine.Productivity), "Property is required for class BuildupLine.");

            if (buildupLine.BasisOption.IsSet && buildupLine.Basis == null)
                throw new ArgumentNullException(nameof(buildupLine.Basis), "Property is required for class BuildupLine.");

            if (buildupLine.UnitLabelOption.IsSet && buildupLine.UnitLabel == null)
                throw new ArgumentNullException(nameof(buildupLine.UnitLabel), "Property is required for class BuildupLine.");

            writer.WriteString("name", buildupLine.Name);
            // Writing uses UnitValueConverter directly, while Read goes through JsonSerializer and
            // the options. Both sides must agree on the string form of a Unit.
            var unitRawValue = UnitValueConverter.ToJsonValue(buildupLine.Unit);
            writer.WriteString("unit", unitRawValue);
            // Qty and Rate are always written as JSON strings, the same form Read expects from
            // GetString.
            writer.WriteString("qty", buildupLine.Qty);
            writer.WriteString("rate", buildupLine.Rate);

            // A set PriceIdOption is unwrapped to its Guid and written with the Guid overload of
            // WriteString, which produces the string form GetGuid reads back.
            if (buildupLine.PriceIdOption.IsSet)
                writer.WriteString("priceId", buildupLine.PriceIdOption.Value!.Value);
            
            if (buildupLine.RegionOption.IsSet)
                writer.WriteString("region", buildupLine.Region);
            
            if (buildupLine.CountOption.IsSet)
                writer.WriteString("count", buildupLine.Count);
            
            if (buildupLine.DurationOption.IsSet)
                writer.WriteString("duration", buildupLine.Duration);
            
            if (buildupLine.ProductivityOption.IsSet)
                writer.WriteString("productivity", buildupLine.Productivity);
            
            if (buildupLine.BasisOption.IsSet)
                writer.WriteString("basis", buildupLine.Basis);
            
            // Booleans are written as JSON true or false literals, which GetBoolean in Read
            // accepts.
            if (buildupLine.MissingPriceOption.IsSet)
                writer.WriteBoolean("missingPrice", buildupLine.MissingPriceOption.Value!.Value);
            
            if (buildupLine.NoWasteOption.IsSet)
                writer.WriteBoolean("noWaste", buildupLine.NoWasteOption.Value!.Value);
            
            // Properties are written in a fixed order: the required fields first, then the set
            // optional fields in declaration order. Read accepts them in any order.
            if (buildupLine.UnitLabelOption.IsSet)
                writer.WriteString("unitLabel", buildupLine.UnitLabel);
        }
    }
}
