/*
 * Converts CpGmpPosition to and from JSON by hand. Read walks tokens up to the end token that
 * matches the one it started on. It collects only top-level properties into Option wrappers, so a
 * missing key can be told apart from an explicit null. It then requires all ten keys and rejects
 * null for every one except text before calling the constructor. Write emits the two enums as
 * their JSON strings through the value converters and always writes text, using null when it is
 * absent.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpGmpPosition" />
    /// </summary>
    public class CpGmpPositionJsonConverter : JsonConverter<CpGmpPosition>
    {
        /// <summary>
        /// The method called to read and parse the JSON object into it's value.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>CpGmpPosition</returns>
        public override CpGmpPosition Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is recorded so that end tokens and property names inside nested
            // values are not mistaken for this object's own.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted as well; in that case reading stops at the matching
            // EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A default Option has IsSet false, which is how the required-key checks below detect
            // keys that never appeared.
            Option<string?> gmp = default;
            Option<CpGmpScope?> scope = default;
            Option<CpOverrunRule?> overrunRule = default;
            Option<double?> usedRatio = default;
            Option<int?> warning = default;
            Option<string?> over = default;
            Option<string?> feeCut = default;
            Option<string?> nonReimbursable = default;
            Option<bool?> blocked = default;
            Option<string?> text = default;

            while (utf8JsonReader.Read())
            {
                // For example, when the reader starts at depth 0, the EndObject of a nested value
                // sits at depth 1 and does not stop the loop; breaking here leaves the reader on
                // the closing token, as a converter must.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start token are handled, so keys inside
                // nested objects are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This advances from the property name to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "gmp":
                            // A JSON null yields null, which is recorded as set-but-null; a
                            // non-string token makes GetString throw InvalidOperationException.
                            gmp = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "scope":
                            // Enum parsing is delegated to the serializer with the same options,
                            // so how null or unknown strings are handled depends on the converters
                            // registered there.
                            scope = new Option<CpGmpScope?>(JsonSerializer.Deserialize<CpGmpScope?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "overrunRule":
                            overrunRule = new Option<CpOverrunRule?>(JsonSerializer.Deserialize<CpOverrunRule?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "usedRatio":
                            // A null token is kept as null rather than passed to GetDouble, so the
                            // check below reports it as a non-nullable property.
                            usedRatio = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "warning":
                            warning = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "over":
                            over = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "feeCut":
                            feeCut = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nonReimbursable":
                            nonReimbursable = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "blocked":
                            blocked = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "text":
                            text = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are skipped; if their value is an object or array, the loop
                        // walks through it, and the depth check ignores any names inside. For a
                        // repeated key, the last value wins.
                        default:
                            break;
                    }
                }
            }

            // A missing key throws ArgumentException carrying the local name, for example "gmp".
            if (gmp.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(gmp));

            if (scope.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(scope));

            if (overrunRule.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(overrunRule));

            if (usedRatio.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(usedRatio));

            if (warning.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(warning));

            if (over.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(over));

            if (feeCut.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(feeCut));

            if (nonReimbursable.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(nonReimbursable));

            if (blocked.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(blocked));

            // Text must be present, but it is the only property with no null check below, so
            // "text": null is accepted.
            if (text.IsSet == false)
                throw new ArgumentException("Property is required for class CpGmpPosition.", nameof(text));

            // A key present with a JSON null throws ArgumentNullException instead.
            if (gmp.IsSet && gmp.Value == null)
                throw new ArgumentNullException(nameof(gmp), "Property is not nullable for class CpGmpPosition.");

            if (scope.IsSet && scope.Value == null)
                throw new ArgumentNullException(nameof(scope), "Property is not nullable for class CpGmpPosition.");

            if (overrunRule.IsSet && overrunRule.Value == null)
                throw new ArgumentNullException(nameof(overrunRule), "Property is not nullable for class CpGmpPosition.");

            if (usedRatio.IsSet && usedRatio.Value == null)
                throw new ArgumentNullException(nameof(usedRatio), "Property is not nullable for class CpGmpPosition.");

            if (warning.IsSet && warning.Value == null)
                throw new ArgumentNullException(nameof(warning), "Property is not nullable for class CpGmpPosition.");

            if (over.IsSet && over.Value == null)
                throw new ArgumentNullException(nameof(over), "Property is not nullable for class CpGmpPosition.");

            if (feeCut.IsSet && feeCut.Value == null)
                throw new ArgumentNullException(nameof(feeCut), "Property is not nullable for class CpGmpPosition.");

            if (nonReimbursable.IsSet && nonReimbursable.Value == null)
                throw new ArgumentNullException(nameof(nonReimbursable), "Property is not nullable for class CpGmpPosition.");

            if (blocked.IsSet && blocked.Value == null)
                throw new ArgumentNullException(nameof(blocked), "Property is not nullable for class CpGmpPosition.");

            // Each enum, number and bool is unwrapped twice, Option.Value and then Nullable.Value,
            // which the checks above guarantee will succeed.
            return new CpGmpPosition(gmp.Value!, scope.Value!.Value!, overrunRule.Value!.Value!, usedRatio.Value!.Value!, warning.Value!.Value!, over.Value!, feeCut.Value!, nonReimbursable.Value!, blocked.Value!.Value!, text.Value!);
        }

        /// <summary>
        /// The method called to write the JSON string of an object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpGmpPosition"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpGmpPosition cpGmpPosition, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object braces are written here, and WriteProperties fills in the members between
            // them.
            writer.WriteStartObject();

            WriteProperties(writer, cpGmpPosition, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpGmpPosition"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CpGmpPosition cpGmpPosition, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run after Write has already opened the object, so a null amount leaves
            // the writer with an unclosed object when the exception escapes.
            if (cpGmpPosition.Gmp == null)
                throw new ArgumentNullException(nameof(cpGmpPosition.Gmp), "Property is required for class CpGmpPosition.");

            if (cpGmpPosition.Over == null)
                throw new ArgumentNullException(nameof(cpGmpPosition.Over), "Property is required for class CpGmpPosition.");

            if (cpGmpPosition.FeeCut == null)
                throw new ArgumentNullException(nameof(cpGmpPosition.FeeCut), "Property is required for class CpGmpPosition.");

            if (cpGmpPosition.NonReimbursable == null)
                throw new ArgumentNullException(nameof(cpGmpPosition.NonReimbursable), "Property is required for class CpGmpPosition.");

            writer.WriteString("gmp", cpGmpPosition.Gmp);

            // ToJsonValue throws NotImplementedException for an undefined enum value such as a
            // cast integer outside the declared members.
            var scopeRawValue = CpGmpScopeValueConverter.ToJsonValue(cpGmpPosition.Scope);
            writer.WriteString("scope", scopeRawValue.ToString());

            var overrunRuleRawValue = CpOverrunRuleValueConverter.ToJsonValue(cpGmpPosition.OverrunRule);
            writer.WriteString("overrunRule", overrunRuleRawValue.ToString());

            // Utf8JsonWriter rejects NaN and infinite doubles with an ArgumentException, so
            // UsedRatio must be finite to be written.
            writer.WriteNumber("usedRatio", cpGmpPosition.UsedRatio);

            writer.WriteNumber("warning", cpGmpPosition.Warning);

            writer.WriteString("over", cpGmpPosition.Over);

            writer.WriteString("feeCut", cpGmpPosition.FeeCut);

            writer.WriteString("nonReimbursable", cpGmpPosition.NonReimbursable);

            writer.WriteBoolean("blocked", cpGmpPosition.Blocked);

            // Text is always emitted, as null when absent, so the output satisfies the
            // required-key check in Read on the way back.
            if (cpGmpPosition.Text != null)
                writer.WriteString("text", cpGmpPosition.Text);
            else
                writer.WriteNull("text");
        }
    }
}
