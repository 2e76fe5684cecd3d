/*
 * Converts SpecSpacing to and from JSON objects shaped as {"kind":"spacing","dia":…,"spacing":…}
 * with System.Text.Json. Read collects each known top-level property into an Option. It then
 * checks that all three were present and non-null before calling the constructor. Write opens an
 * object and delegates to WriteProperties, which turns the enum back into its string and writes
 * both decimals as numbers. Unknown properties are skipped, and when a property repeats, the last
 * occurrence wins.
 */
using Talrara.Generated.Client;

#pragma warning disable CS8618
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SpecSpacing" />
    /// </summary>
    public class SpecSpacingJsonConverter : System.Text.Json.Serialization.JsonConverter<SpecSpacing>
    {
        /// <summary>
        /// Deserializes json to <see cref="SpecSpacing" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SpecSpacing Read(
            ref System.Text.Json.Utf8JsonReader utf8JsonReader,
            System.Type typeToConvert,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks both the level whose closing token ends the loop and the
            // level just above this object's own property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<SpecSpacing.KindEnum?> kind = default;
            Option<decimal?> dia = default;
            Option<decimal?> spacing = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start belong to this object; tokens inside a
                // nested value of an unknown property fail this test and are passed over by later
                // iterations.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the name onto its value, so each case below reads the value
                    // token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves kind unset, so it fails the required check below
                            // rather than the nullability check. GetString throws
                            // InvalidOperationException for a number or other non-string token.
                            if (kindRawValue == null)
                                continue;

                            // Any string other than "spacing" gives null here and is rejected as a
                            // JsonException.
                            SpecSpacing.KindEnum? kindRawValueEnum = SpecSpacing.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindRawValueEnum == null)
                                throw new System.Text.Json.JsonException();

                            kind = new Option<SpecSpacing.KindEnum?>(kindRawValueEnum.Value);
                            break;
                        case "dia":
                            // A JSON null is stored as a set Option holding null, so the
                            // nullability check below reports it; a non-numeric token makes
                            // GetDecimal throw.
                            decimal? diaRawValue = utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? null : utf8JsonReader.GetDecimal();
                            dia = new Option<decimal?>(diaRawValue);
                            break;
                        case "spacing":
                            decimal? spacingRawValue = utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? null : utf8JsonReader.GetDecimal();
                            spacing = new Option<decimal?>(spacingRawValue);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks run before nullability checks, so {"dia":1,"spacing":2} fails with
            // ArgumentException naming kind, while "dia":null fails with ArgumentNullException.
            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class SpecSpacing.", nameof(kind));

            if (!dia.IsSet)
                throw new System.ArgumentException("Property is required for class SpecSpacing.", nameof(dia));

            if (!spacing.IsSet)
                throw new System.ArgumentException("Property is required for class SpecSpacing.", nameof(spacing));

            if (kind.IsSet && kind.Value == null)
                throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class SpecSpacing.");

            if (dia.IsSet && dia.Value == null)
                throw new System.ArgumentNullException(nameof(dia), "Property is not nullable for class SpecSpacing.");

            if (spacing.IsSet && spacing.Value == null)
                throw new System.ArgumentNullException(nameof(spacing), "Property is not nullable for class SpecSpacing.");

            // The checks above guarantee each Option holds a value; the first .Value unwraps the
            // Option and the second the nullable. {"kind":"spacing","dia":12,"spacing":150} builds
            // SpecSpacing(Spacing, 12, 150).
            return new SpecSpacing(kind.Value!.Value!, dia.Value!.Value!, spacing.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SpecSpacing" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="specSpacing"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            System.Text.Json.Utf8JsonWriter writer,
            SpecSpacing specSpacing,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs, so it can also fill an object a caller
            // has already opened.
            WriteProperties(writer, specSpacing, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SpecSpacing" />'s properties.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="specSpacing"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            System.Text.Json.Utf8JsonWriter writer,
            SpecSpacing specSpacing,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // KindEnumToJsonValue throws NotImplementedException for any KindEnum other than
            // Spacing, such as a value cast from an integer.
            var kindRawValue = SpecSpacing.KindEnumToJsonValue(specSpacing.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteNumber("dia", specSpacing.Dia);
            writer.WriteNumber("spacing", specSpacing.Spacing);
        }
    }
}
#pragma warning restore CS8618
