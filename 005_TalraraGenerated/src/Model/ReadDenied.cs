/*
 * Holds a kind whose enum has the single member Denied, together with a Denial object, and
 * converts them to and from JSON. The static helpers map between the enum and its JSON string
 * "denied", both when reading and when writing. Read maps the kind string through the helper that
 * returns null on no match, turns a miss into JsonException, and requires both keys.
 * WriteProperties writes kind through KindEnumToJsonValue and serializes denial with the given
 * options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadDenied
    /// </summary>
    public class ReadDenied : IValidatableObject
    {
        /// <summary>
        /// Both arguments are stored as given; Read supplies only values that have passed its
        /// checks.
        /// </summary>
        [JsonConstructor]
        public ReadDenied(KindEnum kind, Denial denial)
        {
            Kind = kind;
            Denial = denial;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so "Denied" does not match. Any mismatch
        /// throws NotImplementedException.
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            if (value.Equals("denied"))
                return KindEnum.Denied;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// This variant returns null instead of throwing, which lets Read choose its own exception.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }

        /// <summary>
        /// Denied is the only member that maps. Any other value, such as (KindEnum)0, throws
        /// NotImplementedException.
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Denial
        /// </summary>
        [JsonPropertyName("denial")]
        public Denial Denial { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadDenied {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Denial: ").Append(Denial).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// There are no constraints, so validation yields no results.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadDenied" />
    /// </summary>
    public class ReadDeniedJsonConverter : JsonConverter<ReadDenied>
    {
        /// <summary>
        /// The method to deserialize JSON to <see cref="ReadDenied" />
        /// </summary>
        public override ReadDenied Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Top-level keys sit one level below this depth; names inside denial or inside unknown
            // values lie deeper and are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadDenied.KindEnum?> kind = default;
            Option<Denial> denial = default;

            while (utf8JsonReader.Read())
            {
                // Only the closing token at the starting depth ends the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token for the switch.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // A JSON null gives null here and leaves kind unset, so it ends in the
                            // required-key ArgumentException rather than the null check. A
                            // non-string token makes GetString throw.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                                kind = new Option<ReadDenied.KindEnum?>(ReadDenied.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        case "denial":
                            // Deserialize consumes the whole denial value, leaving the reader on
                            // its last token for the next Read.
                            denial = new Option<Denial>(JsonSerializer.Deserialize<Denial>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Both keys must be present; an absent one throws ArgumentException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadDenied.", nameof(kind));

            if (!denial.IsSet)
                throw new ArgumentException("Property is required for class ReadDenied.", nameof(denial));

            // The null checks that follow apply only to keys that were set.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadDenied.");

            if (denial.IsSet && denial.Value == null)
                throw new ArgumentNullException(nameof(denial), "Property is not nullable for class ReadDenied.");

            // The checks above back both unwraps.
            return new ReadDenied(kind.Value!.Value!, denial.Value!);
        }

        /// <summary>
        /// The method to serialize from <see cref="ReadDenied" /> to JSON
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadDenied readDenied, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits only the pairs, so it depends on this object being opened
            // first.
            WriteProperties(writer, readDenied, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method to serialize from <see cref="ReadDenied" /> to JSON
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ReadDenied readDenied, JsonSerializerOptions jsonSerializerOptions)
        {
            // Kind is an enum and is not null-checked, but KindEnumToJsonValue below throws for
            // any value other than Denied.
            if (readDenied.Denial == null)
                throw new ArgumentNullException(nameof(readDenied.Denial), "Property is required for class ReadDenied.");

            string kindRawValue = ReadDenied.KindEnumToJsonValue(readDenied.Kind);
            writer.WriteString("kind", kindRawValue);

            // Denial is written through the serializer with the same options, so it follows
            // whatever converter is registered for it.
            writer.WritePropertyName("denial");
            JsonSerializer.Serialize(writer, readDenied.Denial, jsonSerializerOptions);
        }
    }
}
