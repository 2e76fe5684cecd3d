/*
 * Converts PriceIndexImportResult to and from JSON, where accepted, dryRun and refused are all
 * required. Read gathers them into nullable Options, rejects a missing one with ArgumentException
 * and an explicit null with ArgumentNullException, then unwraps the values into the constructor.
 * Write emits the three members in a fixed order. Other property names are skipped, and Write
 * emits only the three, so this converter neither fills nor writes AdditionalProperties.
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
    /// A converter for <seealso cref="PriceIndexImportResult"/>
    /// </summary>
    public class PriceIndexImportResultJsonConverter : JsonConverter<PriceIndexImportResult>
    {
        /// <summary>
        /// Deserializes json to <seealso cref="PriceIndexImportResult"/>
        /// </summary>
        public override PriceIndexImportResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's own property names are the ones exactly one level deeper than this
            // depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // The locals are nullable even for the int and bool, so that a JSON null can be stored
            // and then rejected with a specific error after the loop.
            Option<int?> accepted = default;
            Option<bool?> dryRun = default;
            Option<List<PriceIndexImportResultRefusedInner>?> refused = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "accepted":
                            // A JSON null is stored as a set Option holding null. A number with a
                            // fraction or outside the Int32 range makes GetInt32 throw, so a count
                            // such as 3 is read but 3.5 is not.
                            accepted = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "dryRun":
                            dryRun = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "refused":
                            // refused is read through the serializer options, which consume the
                            // whole array, including each entry's object.
                            refused = new Option<List<PriceIndexImportResultRefusedInner>?>(JsonSerializer.Deserialize<List<PriceIndexImportResultRefusedInner>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unlisted names fall here, and the tokens of their values are stepped
                        // over by the depth test.
                        default:
                            break;
                    }
                }
            }

            // The presence checks come first, so an absent member reports ArgumentException and
            // only a present null reaches the ArgumentNullException checks.
            if (!accepted.IsSet)
                throw new ArgumentException("Property is required for class PriceIndexImportResult.", nameof(accepted));

            if (!dryRun.IsSet)
                throw new ArgumentException("Property is required for class PriceIndexImportResult.", nameof(dryRun));

            if (!refused.IsSet)
                throw new ArgumentException("Property is required for class PriceIndexImportResult.", nameof(refused));

            if (accepted.IsSet && accepted.Value == null)
                throw new ArgumentNullException(nameof(accepted), "Property is not nullable for class PriceIndexImportResult.");

            if (dryRun.IsSet && dryRun.Value == null)
                throw new ArgumentNullException(nameof(dryRun), "Property is not nullable for class PriceIndexImportResult.");

            if (refused.IsSet && refused.Value == null)
                throw new ArgumentNullException(nameof(refused), "Property is not nullable for class PriceIndexImportResult.");

            // The checks above guarantee that all three Options hold values, so the nullable int
            // and bool can be unwrapped.
            return new PriceIndexImportResult(accepted.Value!.Value, dryRun.Value!.Value, refused.Value!);
        }

        /// <summary>
        /// Serializes a <seealso cref="PriceIndexImportResult"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PriceIndexImportResult priceIndexImportResult, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, priceIndexImportResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <seealso cref="PriceIndexImportResult"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PriceIndexImportResult priceIndexImportResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // accepted and dryRun are value types and cannot be null, so only refused needs this
            // check.
            if (priceIndexImportResult.Refused == null)
                throw new ArgumentNullException(nameof(priceIndexImportResult.Refused), "Property is required for class PriceIndexImportResult.");

            // All three members are written unconditionally, so a count of 0 is written as
            // "accepted": 0 rather than left out.
            writer.WriteNumber("accepted", priceIndexImportResult.Accepted);
            writer.WriteBoolean("dryRun", priceIndexImportResult.DryRun);
            writer.WritePropertyName("refused");
            // Each entry is serialized through the options, so its shape depends on how they
            // handle PriceIndexImportResultRefusedInner.
            JsonSerializer.Serialize(writer, priceIndexImportResult.Refused, jsonSerializerOptions);
        }
    }
}
