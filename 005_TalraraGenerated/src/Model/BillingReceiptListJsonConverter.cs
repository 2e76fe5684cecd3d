/*
 * Reads and writes a BillingReceiptList as a JSON object with one required "items" array of
 * BillingReceipt. Read walks the tokens below the starting token, keeps only property names one
 * level deeper, hands the "items" value to JsonSerializer, and after the loop rejects a missing or
 * null list before calling the constructor. Write emits the braces and leaves the name/value pair
 * to WriteProperties, which refuses a null Items.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BillingReceiptList" />
    /// </summary>
    public class BillingReceiptListJsonConverter : JsonConverter<BillingReceiptList>
        {
/// <summary>
/// Deserializes json to <see cref="BillingReceiptList" />
/// </summary>
/// <param name="utf8JsonReader"></param>
/// <param name="typeToConvert"></param>
/// <param name="jsonSerializerOptions"></param>
/// <returns></returns>
/// <exception cref="JsonException"></exception>
        public override BillingReceiptList Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; this object's property names sit one level deeper, and
            // its closing token comes back to this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the value's first token; a string, number or null here
            // is a JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<BillingReceipt>?> items = default;

            while (utf8JsonReader.Read())
            {
                // The depth test keeps the EndObject of a nested value, such as a receipt inside
                // items, from ending the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Unknown properties are not skipped, so the loop walks into their nested tokens;
                // the depth test stops a nested key named "items" from being taken for this one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing token, so the loop's next Read lands after it. A JSON null
                            // stores a set Option holding null, rejected below.
                            items = new Option<List<BillingReceipt>?>(JsonSerializer.Deserialize<List<BillingReceipt>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // IsSet is false only when no "items" key appeared at this level; an explicit null
            // passes here and fails the next check.
            if (!items.IsSet)
                throw new ArgumentException("Property is required for class BillingReceiptList.", nameof(items));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class BillingReceiptList.");

            return new BillingReceiptList(items.Value!);
        }

/// <summary>
/// Serializes a <see cref="BillingReceiptList" />
/// </summary>
/// <param name="writer"></param>
/// <param name="billingReceiptList"></param>
/// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            BillingReceiptList billingReceiptList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the name/value pair, so it must run between
            // WriteStartObject and WriteEndObject as here.
            WriteProperties(writer, billingReceiptList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

/// <summary>
/// Serializes a <see cref="BillingReceiptList" />
/// </summary>
/// <param name="writer"></param>
/// <param name="billingReceiptList"></param>
/// <param name="jsonSerializerOptions"></param>
/// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            BillingReceiptList billingReceiptList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            if (billingReceiptList.Items == null)
                throw new ArgumentNullException(nameof(billingReceiptList.Items), "Property is required for class BillingReceiptList.");

            
                writer.WritePropertyName("items");
                JsonSerializer.Serialize(writer, billingReceiptList.Items, jsonSerializerOptions);
            }
        }
    }
