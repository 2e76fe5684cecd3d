/*
 * Converts TokenPair to and from a JSON object with four required members: the strings accessToken
 * and refreshToken, tokenType, and the integer expiresIn. tokenType travels as its string name and
 * is mapped through TokenPair's enum helpers, which know only "Bearer". Read collects top-level
 * members into Options, rejects any that is missing or null, and constructs the pair. Write emits
 * the braces around WriteProperties.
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
    /// A TokenPairJsonConverter for the TokenPair model.
    /// </summary>
    public class TokenPairJsonConverter : JsonConverter<TokenPair>
    {
        /// <summary>
        /// Returns the TokenPair from the Json object.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override TokenPair Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start depth lets the loop find its own closing token and ignore property names
            // inside nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // A default Option reports IsSet false, which is how a member absent from the payload
            // is detected after the loop.
            Option<string?> accessToken = default;
            Option<string?> refreshToken = default;
            Option<TokenPair.TokenTypeEnum?> tokenType = default;
            Option<int?> expiresIn = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                
                // Only members exactly one level below the start are read.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value, which the switch reads in place.
                    utf8JsonReader.Read();
                    
                    switch (propertyName)
                    {
                        case "accessToken":
                            accessToken = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "refreshToken":
                            refreshToken = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "tokenType":
                            // A JSON null yields null here, so tokenType stays unset and later
                            // fails as missing rather than as null.
                            string? tokenTypeRawValue = utf8JsonReader.GetString();
                            if (tokenTypeRawValue != null)
                            {
                                // The lookup is exact: "Bearer" maps to Bearer, while "bearer"
                                // yields null, which is stored as a set Option and later fails the
                                // not-nullable check.
                                tokenType = new Option<TokenPair.TokenTypeEnum?>(TokenPair.TokenTypeEnumFromStringOrDefault(tokenTypeRawValue));
                            }
                            break;
                        case "expiresIn":
                            // No range check happens here, so expiresIn 0 deserializes; the
                            // minimum of 1 is enforced only by TokenPair's Validate.
                            expiresIn = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }
            
            // Presence checks run before the null checks, so the exception names the first member
            // missing in this order.
            if (!accessToken.IsSet)
                throw new ArgumentException("Property is required for class TokenPair.", nameof(accessToken));
            
            if (!refreshToken.IsSet)
                throw new ArgumentException("Property is required for class TokenPair.", nameof(refreshToken));
            
            if (!tokenType.IsSet)
                throw new ArgumentException("Property is required for class TokenPair.", nameof(tokenType));
            
            if (!expiresIn.IsSet)
                throw new ArgumentException("Property is required for class TokenPair.", nameof(expiresIn));
            
            if (accessToken.IsSet && accessToken.Value == null)
                throw new ArgumentNullException(nameof(accessToken), "Property is not nullable for class TokenPair.");
            
            if (refreshToken.IsSet && refreshToken.Value == null)
                throw new ArgumentNullException(nameof(refreshToken), "Property is not nullable for class TokenPair.");
            
            if (tokenType.IsSet && tokenType.Value == null)
                throw new ArgumentNullException(nameof(tokenType), "Property is not nullable for class TokenPair.");
            
            if (expiresIn.IsSet && expiresIn.Value == null)
                throw new ArgumentNullException(nameof(expiresIn), "Property is not nullable for class TokenPair.");
            
            // tokenType and expiresIn are unwrapped first from the Option and then from their
            // nullable type; the checks above ensure neither layer is empty.
            return new TokenPair(accessToken.Value!, refreshToken.Value!, tokenType.Value!.Value!, expiresIn.Value!.Value!);
        }

        /// <summary>
        /// Writes the TokenPair to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tokenPair"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, TokenPair tokenPair, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            
            WriteProperties(writer, tokenPair, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Writes the TokenPair properties to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tokenPair"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, TokenPair tokenPair, JsonSerializerOptions jsonSerializerOptions)
        {
            // The two token strings are the only reference-type members, so they are the only ones
            // checked for null.
            if (tokenPair.AccessToken == null)
                throw new ArgumentNullException(nameof(tokenPair.AccessToken), "Property is required for class TokenPair.");
            
            if (tokenPair.RefreshToken == null)
                throw new ArgumentNullException(nameof(tokenPair.RefreshToken), "Property is required for class TokenPair.");
            
            writer.WriteString("accessToken", tokenPair.AccessToken);
            
            writer.WriteString("refreshToken", tokenPair.RefreshToken);
            
            // Converts the enum back to "Bearer"; any other enum value makes
            // TokenTypeEnumToJsonValue throw NotImplementedException after both tokens have
            // already been written.
            var tokenTypeRawValue = TokenPair.TokenTypeEnumToJsonValue(tokenPair.TokenType);
            writer.WriteString("tokenType", tokenTypeRawValue);
            
            writer.WriteNumber("expiresIn", tokenPair.ExpiresIn);
        }
    }
}
