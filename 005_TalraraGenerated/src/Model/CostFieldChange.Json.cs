/*
 * Converts CostFieldChange, a field name with before and after strings, to and from JSON. Read
 * requires all three keys to appear, lets before and after be null but not field, and builds the
 * object from the three values. Write always emits all three keys, writing null for a missing
 * before or after, which keeps the output in the shape Read requires.
 */
namespace Talrara.Generated.Model {
    /// <summary>
    /// Single field diff line. SystemJson serialised ↓ string and rendered verbatim in the panel.
    /// </summary>
    public class CostFieldChangeJsonConverter : System.Text.Json.Serialization.JsonConverter<global::Talrara.Generated.Model.CostFieldChange> {
        /// <summary>
        /// Returns a CostFieldChange from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="global::System.Text.Json.JsonException"></exception>
        public override global::Talrara.Generated.Model.CostFieldChange Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            // Keys are taken only one level below this depth. Tokens of unknown or nested values
            // are passed over until the closing token at this same depth ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray) {
                throw new System.Text.Json.JsonException();
            }

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            global::Talrara.Generated.Client.Option<string?> field = default;
            global::Talrara.Generated.Client.Option<string?> before = default;
            global::Talrara.Generated.Client.Option<string?> after = default;

            while (utf8JsonReader.Read()) {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) {
                    break;
                }

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth) {
                    break;
                }

                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances to the value token before the switch reads it.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName) {
                        case "field":
                            // All three values are read with GetString, which returns null for a
                            // JSON null and throws for numbers, booleans, objects or arrays. A
                            // before value sent as the number 5 therefore fails, while the string
                            // "5" is accepted.
                            field = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "before":
                            before = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "after":
                            after = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Each key must be present, even before and after. For example, {"field":"x"} alone
            // throws ArgumentException naming before.
            if (!field.IsSet)
                throw new System.ArgumentException("Property is required for class CostFieldChange.", nameof(field));

            if (!before.IsSet)
                throw new System.ArgumentException("Property is required for class CostFieldChange.", nameof(before));

            if (!after.IsSet)
                throw new System.ArgumentException("Property is required for class CostFieldChange.", nameof(after));

            // Only field must be non-null; {"field":"x","before":null,"after":"y"} is accepted
            // with Before null.
            if (field.IsSet && field.Value == null)
                throw new System.ArgumentNullException(nameof(field), "Property is not nullable for class CostFieldChange.");

            return new CostFieldChange(field.Value!, before.Value!, after.Value!);
        }


        /// <summary>
        /// Serializes a CostFieldChange
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costFieldChange"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CostFieldChange costFieldChange, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();

            WriteProperties(writer, costFieldChange, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of CostFieldChange
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costFieldChange"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="global::System.ArgumentNullException"></exception>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CostFieldChange costFieldChange, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            // field is checked first, so a null Field throws ArgumentNullException before any of
            // this object's keys are written.
            if (costFieldChange.Field == null)
                throw new System.ArgumentNullException(nameof(costFieldChange.Field), "Property is required for class CostFieldChange.");

            writer.WriteString("field", costFieldChange.Field);

            // Null Before or After values are written as explicit nulls rather than omitted,
            // because Read rejects an object missing either key.
            if (costFieldChange.Before != null)
                writer.WriteString("before", costFieldChange.Before);
            else
                writer.WriteNull("before");

            if (costFieldChange.After != null)
                writer.WriteString("after", costFieldChange.After);
            else
                writer.WriteNull("after");
        }
    }
}
