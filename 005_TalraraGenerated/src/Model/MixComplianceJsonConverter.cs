/*
 * Converts MixCompliance, a set of four required booleans, to and from JSON by hand. Read takes
 * wc, cement, strength and compliant from the keys directly inside one object and ignores all
 * other keys. It throws ArgumentException when a key is missing and ArgumentNullException when a
 * value is JSON null, then builds the model. Write always emits all four as booleans, so its
 * output passes Read's checks.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    public class MixComplianceJsonConverter : JsonConverter<MixCompliance>
    {
        public override MixCompliance Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
        // The start depth lets the loop stop at its own matching close token, not at the end of a
        // nested object or array.
        int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<bool?> wc = default;
            Client.Option<bool?> cement = default;
            Client.Option<bool?> strength = default;
            Client.Option<bool?> compliant = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With the object at depth 0, a key such as "wc" sits at depth 1 and is handled,
                // while any key inside a nested value sits deeper and is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "wc":
                            // A JSON null is stored as a set Option holding null and rejected
                            // after the loop; GetBoolean throws for strings such as "true" and for
                            // numbers.
                            wc = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "cement":
                            cement = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "strength":
                            strength = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "compliant":
                            compliant = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. For example, {"wc": null} alone fails
            // on the missing cement key, not on the null wc.
            if (wc.IsSet == false)
                throw new ArgumentException("Property is required for class MixCompliance.", "wc");

            if (cement.IsSet == false)
                throw new ArgumentException("Property is required for class MixCompliance.", "cement");

            if (strength.IsSet == false)
                throw new ArgumentException("Property is required for class MixCompliance.", "strength");

            if (compliant.IsSet == false)
                throw new ArgumentException("Property is required for class MixCompliance.", "compliant");

            if (wc.IsSet && wc.Value == null)
                throw new ArgumentNullException("wc", "Property is not nullable for class MixCompliance.");

            if (cement.IsSet && cement.Value == null)
                throw new ArgumentNullException("cement", "Property is not nullable for class MixCompliance.");

            if (strength.IsSet && strength.Value == null)
                throw new ArgumentNullException("strength", "Property is not nullable for class MixCompliance.");

            if (compliant.IsSet && compliant.Value == null)
                throw new ArgumentNullException("compliant", "Property is not nullable for class MixCompliance.");

            // The unwrap is reached only after every null check above has passed.
            return new MixCompliance(wc.Value!.Value!, cement.Value!.Value!, strength.Value!.Value!, compliant.Value!.Value!);
        }

        public override void Write(Utf8JsonWriter writer, MixCompliance mixCompliance, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, mixCompliance, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        public void WriteProperties(Utf8JsonWriter writer, MixCompliance mixCompliance, JsonSerializerOptions jsonSerializerOptions)
        {
            // All four properties are non-nullable bools, so no checks are needed. Each flag is
            // written as stored, with compliant not recomputed from the other three.
            writer.WriteBoolean("wc", mixCompliance.Wc);

            writer.WriteBoolean("cement", mixCompliance.Cement);

            writer.WriteBoolean("strength", mixCompliance.Strength);

            writer.WriteBoolean("compliant", mixCompliance.Compliant);
        }
    }
}
