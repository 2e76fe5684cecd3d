/*
 * Reads and writes SheetEndorsement as a JSON object holding a 'by' string and an 'at' timestamp.
 * Read collects both from the object's own properties into Options, requires both, rejects a null
 * 'by' and builds the object. Write opens the object, and WriteProperties writes 'by' as it is and
 * 'at' as text in AtFormat.
 */
using Talrara.Generated.Client;
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SheetEndorsement" />
    /// </summary>
    public class SheetEndorsementJsonConverter : JsonConverter<SheetEndorsement>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a SheetEndorsement from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SheetEndorsement Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> by = default;
            Option<DateTimeOffset?> at = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the opening token belong to this object. Deeper
                // names, such as those inside an unknown property's object value, are read past
                // and ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // GetString gives null for a JSON null; that null is stored as a set
                        // Option and rejected by the null check after the loop.
                        case "by":
                            by = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // Parsed as a non-nullable DateTimeOffset through the options, not
                            // with AtFormat, so the options decide which inputs are accepted. The
                            // result is wrapped as nullable only to fit the Option.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent property throws ArgumentException rather than JsonException.
            if (!by.IsSet)
                throw new ArgumentException("Property is required for class SheetEndorsement.", nameof(by));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class SheetEndorsement.", nameof(at));

            if (by.IsSet && by.Value == null)
                throw new ArgumentNullException(nameof(by), "Property is not nullable for class SheetEndorsement.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class SheetEndorsement.");

            // at.Value!.Value! unwraps the Option and then the nullable DateTimeOffset.
            return new SheetEndorsement(by.Value!, at.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SheetEndorsement" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetEndorsement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SheetEndorsement sheetEndorsement, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, sheetEndorsement, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SheetEndorsement" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetEndorsement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SheetEndorsement sheetEndorsement, JsonSerializerOptions jsonSerializerOptions)
        {
            // At is a value type, so By is the only property that can be null here.
            if (sheetEndorsement.By == null)
                throw new ArgumentNullException(nameof(sheetEndorsement.By), "Property is required for class SheetEndorsement.");

            writer.WriteString("by", sheetEndorsement.By);
            // AtFormat writes seven digits of fractional seconds and K adds the offset, so 09:30
            // at offset +02:00 ends in 'T09:30:00.0000000+02:00'. The invariant culture and the
            // quoted separators keep the output the same whatever the current culture is.
            writer.WriteString("at", sheetEndorsement.At.ToString(AtFormat, CultureInfo.InvariantCulture));
        }
    }
}
