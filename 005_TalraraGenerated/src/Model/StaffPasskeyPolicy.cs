/*
 * Holds a policy state made of a required flag, an integer staffWithoutPasskey count that must not
 * be negative, and an optional updatedAt time, and converts it to and from JSON. Read collects the
 * three direct properties of one object and requires all three to be present, but only required
 * and staffWithoutPasskey must be non-null, so updatedAt may be JSON null. WriteProperties mirrors
 * this by always writing updatedAt, as an explicit null when it has no value, so its output passes
 * Read's presence check. Validate flags a negative count; the converter does not call it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffPasskeyPolicy
    /// </summary>
    public class StaffPasskeyPolicy : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Required
        /// </summary>
        [JsonPropertyName("required")]
        public bool Required { get; set; }

        /// <summary>
        /// Gets or Sets StaffWithoutPasskey
        /// </summary>
        [JsonPropertyName("staffWithoutPasskey")]
        public int StaffWithoutPasskey { get; set; }

        /// <summary>
        /// Gets or Sets UpdatedAt
        /// </summary>
        [JsonPropertyName("updatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffPasskeyPolicy" /> class.
        /// </summary>
        /// <param name="required">required.</param>
        /// <param name="staffWithoutPasskey">staffWithoutPasskey.</param>
        /// <param name="updatedAt">updatedAt.</param>
        [JsonConstructor]
        public StaffPasskeyPolicy(bool required, int staffWithoutPasskey, DateTimeOffset? updatedAt = default)
        {
            // An omitted updatedAt argument leaves the property null.
            Required = required;
            StaffWithoutPasskey = staffWithoutPasskey;
            UpdatedAt = updatedAt;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StaffPasskeyPolicy {\n");
            sb.Append("  Required: ").Append(Required).Append("\n");
            sb.Append("  StaffWithoutPasskey: ").Append(StaffWithoutPasskey).Append("\n");
            // A null UpdatedAt appends nothing, so the label is followed directly by the line
            // break.
            sb.Append("  UpdatedAt: ").Append(UpdatedAt).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Zero passes; only values below zero, such as -1, produce a result.
            if (StaffWithoutPasskey < 0)
            {
                yield return new ValidationResult($"Invalid value for StaffWithoutPasskey, must be a value greater than or equal to 0.", new [] { "StaffWithoutPasskey" });
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StaffPasskeyPolicy" />
    /// </summary>
    public class StaffPasskeyPolicyJsonConverter : JsonConverter<StaffPasskeyPolicy>
    {
        /// <summary>
        /// The format to use to serialize UpdatedAt
        /// </summary>
        public string UpdatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a StaffPasskeyPolicy from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StaffPasskeyPolicy Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It is used to stop at the matching end token and to
            // match only names exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // With an array start no name sits one level deeper, so nothing is collected and the
            // required check throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset holders mark absent properties, while a set holder with a null value marks a
            // JSON null.
            Option<bool?> required = default;
            Option<int?> staffWithoutPasskey = default;
            Option<DateTimeOffset?> updatedAt = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value. The values of unknown properties are walked token by
                    // token by the loop, and any names nested inside them fail the depth test.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "required":
                            required = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "staffWithoutPasskey":
                            // GetInt32 throws if the token is not a number that fits in an int.
                            // Negative numbers are read as they are.
                            staffWithoutPasskey = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "updatedAt":
                            // Parsed through the options rather than through UpdatedAtFormat, so
                            // the accepted text form depends on the options' DateTimeOffset
                            // handling. A JSON null gives a set holder with a null value.
                            updatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!required.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyPolicy.", nameof(required));

            if (!staffWithoutPasskey.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyPolicy.", nameof(staffWithoutPasskey));

            // updatedAt must appear but is not checked for null below, so an explicit null value
            // is accepted while omitting the key throws.
            if (!updatedAt.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyPolicy.", nameof(updatedAt));

            if (required.IsSet && required.Value is null)
                throw new ArgumentNullException(nameof(required), "Property is not nullable for class StaffPasskeyPolicy.");

            if (staffWithoutPasskey.IsSet && staffWithoutPasskey.Value is null)
                throw new ArgumentNullException(nameof(staffWithoutPasskey), "Property is not nullable for class StaffPasskeyPolicy.");

            // updatedAt.Value is passed on as is and may be null; the other two values are known
            // to be non-null here.
            return new StaffPasskeyPolicy(required.Value!.Value, staffWithoutPasskey.Value!.Value, updatedAt.Value);
        }

        /// <summary>
        /// Serializes a StaffPasskeyPolicy
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyPolicy"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StaffPasskeyPolicy staffPasskeyPolicy, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, staffPasskeyPolicy, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StaffPasskeyPolicy
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyPolicy"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StaffPasskeyPolicy staffPasskeyPolicy, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteBoolean("required", staffPasskeyPolicy.Required);
            writer.WriteNumber("staffWithoutPasskey", staffPasskeyPolicy.StaffWithoutPasskey);
            if (staffPasskeyPolicy.UpdatedAt != null)
            {
                // Formatted with the invariant culture so the output does not vary with the
                // machine's culture. The format writes the date and time with seven
                // fractional-second digits, and K appends the offset.
                writer.WriteString("updatedAt", staffPasskeyPolicy.UpdatedAt.Value.ToString(UpdatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                // Writing null rather than omitting the key keeps the output readable by Read,
                // which throws when updatedAt is absent.
                writer.WriteNull("updatedAt");
            }
        }
    }
}
