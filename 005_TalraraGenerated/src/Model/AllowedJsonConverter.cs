/*
 * Converts Allowed to and from JSON by handing each nested value to JsonSerializer with the same
 * options. This means whatever converters those options hold for Gate and CorrectionGate are
 * applied. Read requires edit, archive, restore and correct, while convert is optional and passed
 * as its Option so the object keeps whether it appeared. WriteProperties rejects null required
 * values before writing anything. It then writes the four required properties and emits convert
 * only when ConvertOption is set, so absence survives a round trip.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type `Allowed`
    /// </summary>
    public class AllowedJsonConverter : JsonConverter<Allowed>
    {
        /// <summary>
        /// Deserializes json to <see cref="Allowed"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Allowed Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Direct property names sit one level deeper, and the
            // closing token returns here.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Arrays are accepted here, but no name inside one sits at the property depth, so
            // array input fails on the first required check.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All five holders start at their defaults. Only a property actually read sets one,
            // which the IsSet checks below depend on.
            Option<Gate?> edit = default;
            Option<Gate?> archive = default;
            Option<Gate?> restore = default;
            Option<CorrectionGate?> correct = default;
            Option<Gate?> convert = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test matters because JsonSerializer leaves the reader on a nested
                // value's end token. Any inner names of unknown properties are deeper and ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, which is where JsonSerializer.Deserialize
                    // expects the reader to start.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "edit":
                            // The null-forgiving mark only silences the compiler. A null result is
                            // still stored as set and is caught by the null checks below. A
                            // repeated name overwrites the earlier value.
                            edit = new Option<Gate?>(JsonSerializer.Deserialize<Gate>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "archive":
                            archive = new Option<Gate?>(JsonSerializer.Deserialize<Gate>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "restore":
                            restore = new Option<Gate?>(JsonSerializer.Deserialize<Gate>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "correct":
                            correct = new Option<CorrectionGate?>(JsonSerializer.Deserialize<CorrectionGate>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "convert":
                            // Convert is the only property absent from the required checks.
                            convert = new Option<Gate?>(JsonSerializer.Deserialize<Gate>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing required properties raise ArgumentException in the order edit, archive,
            // restore, correct. This happens before any null check runs.
            if (!edit.IsSet)
                throw new ArgumentException("Property is required for class Allowed.", nameof(edit));

            if (!archive.IsSet)
                throw new ArgumentException("Property is required for class Allowed.", nameof(archive));

            if (!restore.IsSet)
                throw new ArgumentException("Property is required for class Allowed.", nameof(restore));

            if (!correct.IsSet)
                throw new ArgumentException("Property is required for class Allowed.", nameof(correct));

            if (edit.IsSet && edit.Value == null)
                throw new ArgumentNullException(nameof(edit), "Property is not nullable for class Allowed.");

            if (archive.IsSet && archive.Value == null)
                throw new ArgumentNullException(nameof(archive), "Property is not nullable for class Allowed.");

            if (restore.IsSet && restore.Value == null)
                throw new ArgumentNullException(nameof(restore), "Property is not nullable for class Allowed.");

            if (correct.IsSet && correct.Value == null)
                throw new ArgumentNullException(nameof(correct), "Property is not nullable for class Allowed.");

            // An absent convert is allowed, but an explicit JSON null for it is not.
            if (convert.IsSet && convert.Value == null)
                throw new ArgumentNullException(nameof(convert), "Property is not nullable for class Allowed.");

            // Convert is passed as the Option itself, keeping the set-or-absent state for
            // ConvertOption.
            return new Allowed(edit.Value!, archive.Value!, restore.Value!, correct.Value!, convert);
        }

        /// <summary>
        /// Serializes a <see cref="Allowed"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="allowed"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Allowed allowed,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, allowed, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="Allowed"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="allowed"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Allowed allowed, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before the first property is written, so a failure here adds no
            // partial properties. The start token written by Write is already out.
            if (allowed.Edit == null)
                throw new ArgumentNullException(nameof(allowed.Edit), "Property is required for class Allowed.");

            if (allowed.Archive == null)
                throw new ArgumentNullException(nameof(allowed.Archive), "Property is required for class Allowed.");

            if (allowed.Restore == null)
                throw new ArgumentNullException(nameof(allowed.Restore), "Property is required for class Allowed.");

            if (allowed.Correct == null)
                throw new ArgumentNullException(nameof(allowed.Correct), "Property is required for class Allowed.");

            // Convert is checked only when set, matching the conditional write below.
            if (allowed.ConvertOption.IsSet && allowed.Convert == null)
                throw new ArgumentNullException(nameof(allowed.Convert), "Property is required for class Allowed.");

            // Each property name is written first, and JsonSerializer then writes its value with
            // the same options.
            writer.WritePropertyName("edit");
            JsonSerializer.Serialize(writer, allowed.Edit, jsonSerializerOptions);
            writer.WritePropertyName("archive");
            JsonSerializer.Serialize(writer, allowed.Archive, jsonSerializerOptions);
            writer.WritePropertyName("restore");
            JsonSerializer.Serialize(writer, allowed.Restore, jsonSerializerOptions);
            writer.WritePropertyName("correct");
            JsonSerializer.Serialize(writer, allowed.Correct, jsonSerializerOptions);
            // When ConvertOption is not set, the "convert" name is left out entirely rather than
            // written as null.
            if (allowed.ConvertOption.IsSet)
            {
                writer.WritePropertyName("convert");
                JsonSerializer.Serialize(writer, allowed.Convert, jsonSerializerOptions);
            }
        }
    }
}
