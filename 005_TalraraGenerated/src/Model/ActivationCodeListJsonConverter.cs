/*
 * Converts ActivationCodeList to and from JSON, and its single codes array is required. Read scans
 * the top-level keys of one object and hands the codes value to JsonSerializer, so each element is
 * converted as the options' ActivationCode handling dictates. It then rejects a missing or null
 * codes. Write opens an object, and WriteProperties emits codes after checking that it is not
 * null.
 */
using System;
using Polly;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Web;

using System.Text;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="ActivationCodeList" />
    /// </summary>
    public class ActivationCodeListJsonConverter : JsonConverter<ActivationCodeList>
    {
        /// <summary>
        /// Returns the <see cref="ActivationCodeList"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ActivationCodeList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Keys exactly one level below this depth belong to the list object itself, and
            // anything deeper belongs to nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<ActivationCode>> codes = default;

            // The loop ends at the closing token matching the opening one. Unknown keys fall to
            // default, and tokens inside their nested values fail the depth test.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // This advances from the key to its value, so Deserialize starts on the array
                    // token.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "codes":
                            // An empty array gives an empty list, which passes both checks below,
                            // while a JSON null gives a set Option holding null.
                            codes = new Option<List<ActivationCode>>(JsonSerializer.Deserialize<List<ActivationCode>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing codes key throws ArgumentException, and "codes": null throws
            // ArgumentNullException, so the two failures can be told apart by exception type.
            if (!codes.IsSet)
                throw new ArgumentException("Property is required for class ActivationCodeList.", nameof(codes));

            if (codes.IsSet && codes.Value == null)
                throw new ArgumentNullException(nameof(codes), "Property is not nullable for class ActivationCodeList.");

            return new ActivationCodeList(codes.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ActivationCodeList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="activationCodeList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ActivationCodeList activationCodeList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, activationCodeList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ActivationCodeList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="activationCodeList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ActivationCodeList activationCodeList, JsonSerializerOptions jsonSerializerOptions)
        {
            // The check runs before the key is written, so a null list never leaves a property
            // name without a value.
            if (activationCodeList.Codes == null)
                throw new ArgumentNullException(nameof(activationCodeList.Codes), "Property is required for class ActivationCodeList.");

            writer.WritePropertyName("codes");
            JsonSerializer.Serialize(writer, activationCodeList.Codes, jsonSerializerOptions);
        }
    }
}
