/*
 * Converts Denial values to and from JSON objects with four string properties: region, who,
 * whoShort and keep. Read collects each top-level key into an Option. It then throws
 * ArgumentException for an absent key and ArgumentNullException for a null one before calling the
 * Denial constructor. Write opens an object around WriteProperties, which rejects null properties
 * before writing any of the four strings.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type Denial
    /// </summary>
    public class DenialJsonConverter : JsonConverter<Denial>
    {
        /// <summary>
        /// Deserializes json to <see cref="Denial"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override Denial Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Property names of this object sit exactly one level
            // deeper, and its closing token sits at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a string or null value fails here with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Lets the loop stop at the closing token matching the opening kind. For an array of
            // objects, the inner property names are two levels down and never match, so the
            // presence checks later throw for region.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // An Option left at its default counts as an absent key in the IsSet checks after the
            // loop.
            Option<string?> region = default;
            Option<string?> who = default;
            Option<string?> whoShort = default;
            Option<string?> keep = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct keys of this object are handled. Tokens of nested values under
                // unknown keys are read and ignored because their depth is greater.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "region":
                            // A JSON null yields a set Option holding null, which is rejected
                            // after the loop. A non-string token makes GetString throw
                            // InvalidOperationException.
                            region = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "who":
                            who = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "whoShort":
                            whoShort = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "keep":
                            keep = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored rather than rejected.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all four keys before nulls. For example, with region null
            // and keep missing, the error names keep.
            if (!region.IsSet)
                throw new ArgumentException("Property is required for class Denial.", nameof(region));

            if (!who.IsSet)
                throw new ArgumentException("Property is required for class Denial.", nameof(who));

            if (!whoShort.IsSet)
                throw new ArgumentException("Property is required for class Denial.", nameof(whoShort));

            if (!keep.IsSet)
                throw new ArgumentException("Property is required for class Denial.", nameof(keep));

            // Separates a present null value (ArgumentNullException) from a missing key
            // (ArgumentException).
            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region), "Property is not nullable for class Denial.");

            if (who.IsSet && who.Value == null)
                throw new ArgumentNullException(nameof(who), "Property is not nullable for class Denial.");

            if (whoShort.IsSet && whoShort.Value == null)
                throw new ArgumentNullException(nameof(whoShort), "Property is not nullable for class Denial.");

            if (keep.IsSet && keep.Value == null)
                throw new ArgumentNullException(nameof(keep), "Property is not nullable for class Denial.");

            // Safe to unwrap, because the checks above ensure all four values are set and
            // non-null.
            return new Denial(region.Value!, who.Value!, whoShort.Value!, keep.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Denial"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="denial"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Denial denial,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes bare name/value pairs and needs this object to be open first.
            writer.WriteStartObject();

            WriteProperties(writer, denial, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="Denial"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="denial"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, Denial denial, JsonSerializerOptions jsonSerializerOptions)
        {
            // All four null checks run before anything is written, so a failing Denial adds no
            // partial properties from this method.
            if (denial.Region == null)
                throw new ArgumentNullException(nameof(denial.Region), "Property is required for class Denial.");

            if (denial.Who == null)
                throw new ArgumentNullException(nameof(denial.Who), "Property is required for class Denial.");

            if (denial.WhoShort == null)
                throw new ArgumentNullException(nameof(denial.WhoShort), "Property is required for class Denial.");

            if (denial.Keep == null)
                throw new ArgumentNullException(nameof(denial.Keep), "Property is required for class Denial.");

            // Keys are written in a fixed order. Read does not depend on that order, since it
            // dispatches on the property name.
            writer.WriteString("region", denial.Region);

            writer.WriteString("who", denial.Who);

            writer.WriteString("whoShort", denial.WhoShort);

            writer.WriteString("keep", denial.Keep);
        }
    }
}
