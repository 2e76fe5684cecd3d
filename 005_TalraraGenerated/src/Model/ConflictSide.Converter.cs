/*
 * Converts a ConflictSide to and from JSON. Read scans the object's top-level properties and keeps
 * display, by and at in Options. It then requires all three to be present and not null before
 * building the instance. Write wraps WriteProperties in an object, and WriteProperties checks the
 * two strings and writes all three properties as JSON strings. It formats at with AtFormat in the
 * invariant culture.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// Custom JSON converter for <see cref="ConflictSide"/>
    /// </summary>
    public class ConflictSideJsonConverter : JsonConverter<ConflictSide>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="ConflictSide"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ConflictSide Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth finds the matching end token and marks this object's property
            // names as those exactly one level deeper.
            var currentDepth = utf8JsonReader.CurrentDepth;

            // Only the start of an object or array is accepted; any other first token is rejected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> display = default;
            Option<string> by = default;
            Option<DateTimeOffset?> at = default;
            
            // Consumes tokens through the matching end, including those of any unknown values.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names nested inside other values are deeper than one level and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Steps from the property name onto its value before the cases read it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "display":
                            // GetString returns null for a JSON null, so the Option is set with
                            // null and the check after the loop rejects it; a non-string token
                            // makes GetString throw.
                            display = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "by":
                            by = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // at is read by the serializer with the current options, so the text
                            // it accepts is decided by the DateTimeOffset handling in those
                            // options rather than by AtFormat.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // All three properties are required; any that is missing raises an ArgumentException
            // naming it.
            if (!display.IsSet)
                throw new ArgumentException("Property is required for class ConflictSide.", nameof(display));

            if (!by.IsSet)
                throw new ArgumentException("Property is required for class ConflictSide.", nameof(by));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class ConflictSide.", nameof(at));

            // A property that is present but null raises an ArgumentNullException instead.
            if (display.IsSet && display.Value == null)
                throw new ArgumentNullException(nameof(display), "Property is not nullable for class ConflictSide.");

            if (by.IsSet && by.Value == null)
                throw new ArgumentNullException(nameof(by), "Property is not nullable for class ConflictSide.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class ConflictSide.");

            // at.Value.Value unwraps the nullable to the DateTimeOffset the constructor takes.
            return new ConflictSide(display.Value!, by.Value!, at.Value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ConflictSide"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="conflictSide"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ConflictSide conflictSide, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, conflictSide, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ConflictSide"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="conflictSide"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ConflictSide conflictSide, JsonSerializerOptions jsonSerializerOptions)
        {
            // The two strings are checked before any property is written; At is a value type and
            // needs no check.
            if (conflictSide.Display == null)
                throw new ArgumentNullException(nameof(conflictSide.Display), "Property is required for class ConflictSide.");

            if (conflictSide.By == null)
                throw new ArgumentNullException(nameof(conflictSide.By), "Property is required for class ConflictSide.");

            writer.WriteString("display", conflictSide.Display);
            writer.WriteString("by", conflictSide.By);
            // AtFormat gives a four-digit year, seven fractional-second digits and the offset, so
            // an offset of two hours ends the text with +02:00; the invariant culture keeps the
            // output independent of the machine's culture.
            writer.WriteString("at", conflictSide.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
