/*
 * Converts PriceIndexImport to and from JSON, where reason and rows are required and dryRun is
 * optional. Read collects the three properties into Options. It then rejects a missing required
 * property with ArgumentException and any explicit null with ArgumentNullException before building
 * the object. Write emits reason and rows each time and emits dryRun only when its Option is set,
 * so a dryRun that was absent on read stays absent on write.
 */
#pragma warning disable 1591

namespace Talrara.Generated.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    using Talrara.Generated.Client;
    using Talrara.Generated.Model;

    /// <summary>
    /// A converter for <seealso cref="PriceIndexImport"/>
    /// </summary>
    public class PriceIndexImportJsonConverter : JsonConverter<PriceIndexImport>
    {
        /// <summary>
        /// Deserializes json to <seealso cref="PriceIndexImport"/>
        /// </summary>
        public override PriceIndexImport Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Properties of this object are read only one level below this depth, and the loop
            // stops at the closing token back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<string?> reason = default;
            Option<List<PriceIndexRow>?> rows = default;
            Option<bool?> dryRun = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names nested inside the values of unlisted properties sit deeper and
                // are skipped here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "reason":
                            reason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rows":
                            // The rows are read through the serializer options, which also
                            // advances the reader past the whole array.
                            rows = new Option<List<PriceIndexRow>?>(JsonSerializer.Deserialize<List<PriceIndexRow>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "dryRun":
                            // A JSON null is stored as a set Option holding null, which the check
                            // after the loop rejects; any other non-boolean token makes GetBoolean
                            // throw.
                            dryRun = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, so an absent reason gives ArgumentException
            // while "reason": null gives ArgumentNullException.
            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class PriceIndexImport.", nameof(reason));

            if (!rows.IsSet)
                throw new ArgumentException("Property is required for class PriceIndexImport.", nameof(rows));

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class PriceIndexImport.");

            if (rows.IsSet && rows.Value == null)
                throw new ArgumentNullException(nameof(rows), "Property is not nullable for class PriceIndexImport.");

            // dryRun may be left out, but once present it must be true or false.
            if (dryRun.IsSet && dryRun.Value == null)
                throw new ArgumentNullException(nameof(dryRun), "Property is not nullable for class PriceIndexImport.");

            // dryRun is passed as the Option, keeping whether it was present; reason and rows are
            // unwrapped, since the checks above ensure both hold values.
            return new PriceIndexImport(reason.Value!, rows.Value!, dryRun);
        }

        /// <summary>
        /// Serializes a <seealso cref="PriceIndexImport"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PriceIndexImport priceIndexImport, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, priceIndexImport, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <seealso cref="PriceIndexImport"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PriceIndexImport priceIndexImport, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both required members are checked before any member is written.
            if (priceIndexImport.Reason == null)
                throw new ArgumentNullException(nameof(priceIndexImport.Reason), "Property is required for class PriceIndexImport.");

            if (priceIndexImport.Rows == null)
                throw new ArgumentNullException(nameof(priceIndexImport.Rows), "Property is required for class PriceIndexImport.");

            writer.WriteString("reason", priceIndexImport.Reason);

            writer.WritePropertyName("rows");
            // The list goes through the serializer options, so each row's output depends on how
            // they handle PriceIndexRow.
            JsonSerializer.Serialize(writer, priceIndexImport.Rows, jsonSerializerOptions);
            if (priceIndexImport.DryRunOption.IsSet)
                writer.WriteBoolean("dryRun", priceIndexImport.DryRunOption.Value!.Value);
        }
    }
}
