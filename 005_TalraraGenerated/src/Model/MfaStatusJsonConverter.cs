/*
 * Converts MfaStatus to and from JSON by hand. Read scans the tokens of one object and stores the
 * five known keys found directly inside it in Client.Option locals. It requires all five keys to
 * be present and the four boolean and integer values to be non-null, then builds the model, so
 * only enrolledAt may be null. Write always emits all five keys, with enrolledAt formatted by
 * EnrolledAtFormat or written as an explicit null, so its output carries every key Read requires.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    public class MfaStatusJsonConverter : JsonConverter<MfaStatus>
    {
        /// <summary>
        /// The format to use to serialize EnrolledAt
        /// </summary>
        public string EnrolledAtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        public MfaStatusJsonConverter()
        {
        }

        public override MfaStatus Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
        int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<bool?> enabled = default;
            Client.Option<bool?> pending = default;
            Client.Option<int?> recoveryCodesLeft = default;
            Client.Option<bool?> orgRequiresMfa = default;
            Client.Option<DateTimeOffset?> enrolledAt = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the starting token are handled; keys inside
                // nested values are passed over, and unknown keys hit the default case.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "enabled":
                            // A JSON null becomes a set Option holding null, which is rejected
                            // after the loop; GetBoolean throws on any other non-boolean token.
                            enabled = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "pending":
                            pending = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "recoveryCodesLeft":
                            // GetInt32 throws when the token is not a number or does not fit in an
                            // Int32. Read applies no range check, so 15 is accepted even though
                            // MfaStatus's Validate allows only 0 to 10.
                            recoveryCodesLeft = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "orgRequiresMfa":
                            orgRequiresMfa = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "enrolledAt":
                            // The serializer reads this value with the caller's options, so the
                            // accepted date text depends on those options rather than on
                            // EnrolledAtFormat.
                            enrolledAt = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (enabled.IsSet == false)
                throw new ArgumentException("Property is required for class MfaStatus.", "enabled");

            if (pending.IsSet == false)
                throw new ArgumentException("Property is required for class MfaStatus.", "pending");

            if (recoveryCodesLeft.IsSet == false)
                throw new ArgumentException("Property is required for class MfaStatus.", "recoveryCodesLeft");

            if (orgRequiresMfa.IsSet == false)
                throw new ArgumentException("Property is required for class MfaStatus.", "orgRequiresMfa");

            // enrolledAt must be present, but unlike the other four it has no null check below, so
            // "enrolledAt": null is accepted while a missing key is not.
            if (enrolledAt.IsSet == false)
                throw new ArgumentException("Property is required for class MfaStatus.", "enrolledAt");

            if (enabled.IsSet && enabled.Value == null)
                throw new ArgumentNullException("enabled", "Property is not nullable for class MfaStatus.");

            if (pending.IsSet && pending.Value == null)
                throw new ArgumentNullException("pending", "Property is not nullable for class MfaStatus.");

            if (recoveryCodesLeft.IsSet && recoveryCodesLeft.Value == null)
                throw new ArgumentNullException("recoveryCodesLeft", "Property is not nullable for class MfaStatus.");

            if (orgRequiresMfa.IsSet && orgRequiresMfa.Value == null)
                throw new ArgumentNullException("orgRequiresMfa", "Property is not nullable for class MfaStatus.");

            // Each value is unwrapped twice, first from the Option and then from the Nullable.
            // This is reached only after every null check above has passed.
            return new MfaStatus(enabled.Value!.Value!, pending.Value!.Value!, recoveryCodesLeft.Value!.Value!, orgRequiresMfa.Value!.Value!, enrolledAt.Value);
        }

        public override void Write(Utf8JsonWriter writer, MfaStatus mfaStatus, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, mfaStatus, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        public void WriteProperties(Utf8JsonWriter writer, MfaStatus mfaStatus, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteBoolean("enabled", mfaStatus.Enabled);

            writer.WriteBoolean("pending", mfaStatus.Pending);

            writer.WriteNumber("recoveryCodesLeft", mfaStatus.RecoveryCodesLeft);

            writer.WriteBoolean("orgRequiresMfa", mfaStatus.OrgRequiresMfa);

            // Writing null instead of dropping the key keeps the output readable by Read, which
            // requires enrolledAt to be present.
            if (mfaStatus.EnrolledAt != null)
                writer.WriteString("enrolledAt", mfaStatus.EnrolledAt.Value.ToString(EnrolledAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("enrolledAt");
        }
    }
}
