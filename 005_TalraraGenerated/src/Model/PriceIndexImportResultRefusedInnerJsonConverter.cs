/*
 * Converts PriceIndexImportResultRefusedInner, a row number paired with a reason, to and from
 * JSON, with both members required. Read takes the two properties from this object's own level. It
 * throws ArgumentException if either is missing and ArgumentNullException if either is null, and
 * only then builds the object. Write checks reason for null and emits row and then reason.
 */
#pragma warning disable 1591

namespace Talrara.Generated.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    using Talrara.Generated.Client;
    using Talrara.Generated.Model;

    /// <summary>
    /// A converter for <seealso cref="PriceIndexImportResultRefusedInner"/>
    /// </summary>
    public class PriceIndexImportResultRefusedInnerJsonConverter : JsonConverter<PriceIndexImportResultRefusedInner>
    {
        /// <summary>
        /// Deserializes json to <seealso cref="PriceIndexImportResultRefusedInner"/>
        /// </summary>
        public override PriceIndexImportResultRefusedInner Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: row and reason are accepted only one level below it, and
            // the loop ends at the closing token back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A token other than an object or array start fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<int?> row = default;
            Option<string> reason = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Steps from the property name to its value so the case can read it.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "row":
                            // Example: "row": 7 stores 7; "row": null stores a set Option holding
                            // null, rejected after the loop; "row": "7" makes GetInt32 throw
                            // because the token is a string.
                            row = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "reason":
                            // GetString returns null for a JSON null token and throws for a token
                            // that is neither a string nor null.
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked first: a missing row gives ArgumentException, while "row": null
            // passes here and fails in the null check below.
            if (!row.IsSet)
                throw new ArgumentException("Property is required for class PriceIndexImportResultRefusedInner.", nameof(row));

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class PriceIndexImportResultRefusedInner.", nameof(reason));

            if (row.IsSet && row.Value == null)
                throw new ArgumentNullException(nameof(row), "Property is not nullable for class PriceIndexImportResultRefusedInner.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class PriceIndexImportResultRefusedInner.");

            // Both Options are known to hold values at this point, so the int can be unwrapped.
            return new PriceIndexImportResultRefusedInner(row.Value!.Value, reason.Value!);
        }

        /// <summary>
        /// Serializes a <seealso cref="PriceIndexImportResultRefusedInner"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PriceIndexImportResultRefusedInner priceIndexImportResultRefusedInner, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, priceIndexImportResultRefusedInner, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <seealso cref="PriceIndexImportResultRefusedInner"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PriceIndexImportResultRefusedInner priceIndexImportResultRefusedInner, JsonSerializerOptions jsonSerializerOptions)
        {
            // row is an int and always has a value, so only reason is checked before writing.
            if (priceIndexImportResultRefusedInner.Reason == null)
                throw new ArgumentNullException(nameof(priceIndexImportResultRefusedInner.Reason), "Property is required for class PriceIndexImportResultRefusedInner.");

            // Members are written in a fixed order, row then reason, whatever order they had when
            // read.
            writer.WriteNumber("row", priceIndexImportResultRefusedInner.Row);
            writer.WriteString("reason", priceIndexImportResultRefusedInner.Reason);
        }
    }
}
