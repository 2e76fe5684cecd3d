/*
 * Converts IdentityRenewal to and from JSON with two required, non-nullable members, "endsAt" and
 * "daysLeft". Read walks the tokens of one object and collects each member into an Option wrapper.
 * It rejects the result if either member is missing or null, and only then builds the instance.
 * Write opens an object and delegates the member output to WriteProperties.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IdentityRenewal" />
    /// </summary>
    public class IdentityRenewalJsonConverter : JsonConverter<IdentityRenewal>
    {
        /// <summary>
        /// Deserializes json to <see cref="IdentityRenewal" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override IdentityRenewal Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Its own members sit one level deeper, and the closing
            // token comes back to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop stops at the closing token that matches this opening token,
            // not at the close of some nested value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both stay at their default until their property is read, so IsSet can later tell an
            // absent member from one sent as null.
            Option<DateTimeOffset?> endsAt = default;
            Option<int?> daysLeft = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly inside the opening object count. If the opening token is an
                // array, no name appears at that depth, so both members stay unset and the checks
                // below throw.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which the deserialize calls and
                    // Skip expect.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "endsAt":
                            endsAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "daysLeft":
                            daysLeft = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown members are skipped with their whole subtree. A nested value
                            // therefore cannot match the depth test above.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Checked in this order, so an input missing both members reports endsAt first. A
            // member that appears twice keeps its last value.
            if (!endsAt.IsSet)
                throw new ArgumentException("Property is required for class IdentityRenewal.", nameof(endsAt));

            if (endsAt.IsSet && endsAt.Value == null)
                throw new ArgumentNullException(nameof(endsAt), "Property is not nullable for class IdentityRenewal.");

            if (!daysLeft.IsSet)
                throw new ArgumentException("Property is required for class IdentityRenewal.", nameof(daysLeft));

            if (daysLeft.IsSet && daysLeft.Value == null)
                throw new ArgumentNullException(nameof(daysLeft), "Property is not nullable for class IdentityRenewal.");

            // The checks above guarantee both values are present and non-null, which the
            // null-forgiving unwraps rely on.
            IdentityRenewal result = new IdentityRenewal(endsAt.Value!.Value, daysLeft.Value!.Value);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="IdentityRenewal" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identityRenewal"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IdentityRenewal identityRenewal, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, identityRenewal, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IdentityRenewal" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identityRenewal"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IdentityRenewal identityRenewal, JsonSerializerOptions jsonSerializerOptions)
        {
            // Writes only the name/value pairs, so the caller must already have opened an object.
            // Both members are always written, in this fixed order.
            writer.WritePropertyName("endsAt");
            JsonSerializer.Serialize(writer, identityRenewal.EndsAt, jsonSerializerOptions);
            writer.WritePropertyName("daysLeft");
            JsonSerializer.Serialize(writer, identityRenewal.DaysLeft, jsonSerializerOptions);
        }
    }
}
