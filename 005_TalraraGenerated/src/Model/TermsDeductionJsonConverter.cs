/*
 * Converts TermsDeduction to and from a JSON object with two required string members, label and
 * amount. Read gathers each top-level member into an Option, then checks that both were present
 * and neither was null before building the instance. Write wraps WriteProperties in braces. Amount
 * is copied as text, so the number pattern in TermsDeduction's Validate is not applied here and
 * "abc" deserializes.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Talrara.Generated.Client;
using Polly;
using Polly.Extensions.Http;
using System;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A TermsDeductionJsonConverter for the TermsDeduction model.
    /// </summary>
    public class TermsDeductionJsonConverter : JsonConverter<TermsDeduction>
    {
        /// <summary>
        /// Returns the TermsDeduction from the Json object.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override TermsDeduction Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved so the loop stops at the matching end token and reads only members one level
            // below the start.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // Both stay default until their member appears, so IsSet distinguishes a missing
            // member from "label": null.
            Option<string?> label = default;
            Option<string?> amount = default;
            
            while (utf8JsonReader.Read())
            {
                // An EndObject from a nested value is deeper than the start and does not end the
                // loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                
                // Nested property names fail this depth test, so
                // {"label":"x","meta":{"amount":"1"}} leaves amount unset.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value; the switch then reads that value token.
                    utf8JsonReader.Read();
                    
                    switch (propertyName)
                    {
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "amount":
                            // amount must be a JSON string; a bare number such as 2.5 makes
                            // GetString throw InvalidOperationException, so "2.5" has to arrive
                            // quoted.
                            amount = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }
            
            // Presence is checked for both members before nullness, so a missing amount is
            // reported even when label is null.
            if (!label.IsSet)
                throw new ArgumentException("Property is required for class TermsDeduction.", nameof(label));
            
            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class TermsDeduction.", nameof(amount));
            
            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class TermsDeduction.");
            
            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class TermsDeduction.");
            
            // The checks above guarantee both values are non-null strings, which the
            // null-forgiving operators rely on.
            return new TermsDeduction(label.Value!, amount.Value!);
        }

        /// <summary>
        /// Writes the TermsDeduction to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="termsDeduction"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, TermsDeduction termsDeduction, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            
            WriteProperties(writer, termsDeduction, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Writes the TermsDeduction properties to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="termsDeduction"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, TermsDeduction termsDeduction, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both members are checked before either is written, so a null Amount means this
            // method writes no label member.
            if (termsDeduction.Label == null)
                throw new ArgumentNullException(nameof(termsDeduction.Label), "Property is required for class TermsDeduction.");
            
            if (termsDeduction.Amount == null)
                throw new ArgumentNullException(nameof(termsDeduction.Amount), "Property is required for class TermsDeduction.");
            
            writer.WriteString("label", termsDeduction.Label);
            writer.WriteString("amount", termsDeduction.Amount);
        }
    }
}
