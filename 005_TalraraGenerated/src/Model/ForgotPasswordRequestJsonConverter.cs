/*
 * Serializes ForgotPasswordRequest as an object with one required "email" string. Read scans the
 * members of the object it starts on, keeps the last direct "email" value, and fails when that
 * value is absent or null. Write opens an object and delegates to WriteProperties, which refuses a
 * null Email before writing it.
 */
using System;
using System.Buffers;
using System.Buffers.Text;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;

#nullable enable

namespace Talrara.Generated.Model
{
    public class ForgotPasswordRequestJsonConverter : JsonConverter<ForgotPasswordRequest>
    {
        public ForgotPasswordRequestJsonConverter() { }
        public override ForgotPasswordRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything but an opening object or array token, for example a bare string, fails at once.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> email = default;
        while (utf8JsonReader.Read())
        {
          // The loop stops at the end token whose depth equals the start depth, so the closing
          // tokens of nested objects do not end it early.
          if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
            break;

          if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth) 
            break;

          if (utf8JsonReader.TokenType != JsonTokenType.PropertyName)
              continue;

          // Names at other depths belong to nested values and are ignored, keeping only the
          // request's own members.
          if (currentDepth != (utf8JsonReader.CurrentDepth - 1))
              continue;

          string? localVarJsonPropertyName = utf8JsonReader.GetString();
          utf8JsonReader.Read();

          switch (localVarJsonPropertyName)
          {
            default:
              break;
            case "email":
              // A JSON null gives a set option with a null value. A number or other non-string
              // token makes GetString throw InvalidOperationException.
              email = new Option<string?>(utf8JsonReader.GetString()!);
              break;
          }
        }

        if (email.IsSet && email.Value == null)
            throw new ArgumentNullException(nameof(email), "Property is not nullable for class ForgotPasswordRequest.");

        // This check follows the null test, so {} reports a missing email while {"email":null}
        // reports a null one.
        if (!email.IsSet)
            throw new ArgumentException("Property is required for class ForgotPasswordRequest.", nameof(email));

        return new ForgotPasswordRequest(email.Value!);
        }

        public override void Write(Utf8JsonWriter writer, ForgotPasswordRequest forgotPasswordRequest, JsonSerializerOptions jsonSerializerOptions)
        {
          writer.WriteStartObject();

          WriteProperties(writer, forgotPasswordRequest, jsonSerializerOptions);
          writer.WriteEndObject();
        }

        public void WriteProperties(Utf8JsonWriter writer, ForgotPasswordRequest forgotPasswordRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            if (forgotPasswordRequest.Email == null)
                throw new ArgumentNullException(nameof(forgotPasswordRequest.Email), "Property is required for class ForgotPasswordRequest.");

          writer.WriteString("email", forgotPasswordRequest.Email);
        }
    }
}
