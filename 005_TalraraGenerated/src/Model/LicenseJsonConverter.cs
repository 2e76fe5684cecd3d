/*
 * Converts License to and from JSON with five fixed members: seatsUsed, seatsTotal, activatedOn,
 * expiresOn and breach. Read walks the top-level members, stores each recognized value in an
 * Option so an absent member can be told apart from one given as null, skips any other member, and
 * then checks the fields before calling the License constructor. Write emits all five members in a
 * fixed order by handing each value to JsonSerializer with the caller's options.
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
    /// A Json converter for type <see cref="License" />
    /// </summary>
    public class LicenseJsonConverter : JsonConverter<License>
    {
        /// <summary>
        /// Deserializes json to <see cref="License" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override License Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Starting depth, compared below to find the closing token and to pick out top-level
            // member names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its member is read, and the checks after the
            // loop treat a default Option as a missing member.
            Option<int?> seatsUsed = default;
            Option<int?> seatsTotal = default;
            Option<DateOnly?> activatedOn = default;
            Option<DateOnly?> expiresOn = default;
            Option<Breach?> breach = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances to the value token, where the Deserialize calls below expect to
                    // start.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "seatsUsed":
                            // Deserializing as int? lets a JSON null through here, so the check
                            // after the loop can report it with the member's name.
                            seatsUsed = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seatsTotal":
                            seatsTotal = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "activatedOn":
                            activatedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiresOn":
                            expiresOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "breach":
                            breach = new Option<Breach?>(JsonSerializer.Deserialize<Breach?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown members and their nested content are passed over and
                            // dropped; they are not kept anywhere on the result.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Checks run in member order, so the first failure wins: {"seatsUsed":3} alone throws
            // ArgumentException naming seatsTotal, and a null seatsUsed throws
            // ArgumentNullException naming seatsUsed. Both are argument exceptions, not
            // JsonException.
            if (!seatsUsed.IsSet)
                throw new ArgumentException("Property is required for class License.", nameof(seatsUsed));

            if (seatsUsed.IsSet && seatsUsed.Value == null)
                throw new ArgumentNullException(nameof(seatsUsed), "Property is not nullable for class License.");

            if (!seatsTotal.IsSet)
                throw new ArgumentException("Property is required for class License.", nameof(seatsTotal));

            if (seatsTotal.IsSet && seatsTotal.Value == null)
                throw new ArgumentNullException(nameof(seatsTotal), "Property is not nullable for class License.");

            if (!activatedOn.IsSet)
                throw new ArgumentException("Property is required for class License.", nameof(activatedOn));

            if (activatedOn.IsSet && activatedOn.Value == null)
                throw new ArgumentNullException(nameof(activatedOn), "Property is not nullable for class License.");

            // expiresOn must be present but, unlike the other four, may be null;
            // {"expiresOn":null} passes and the null reaches the constructor.
            if (!expiresOn.IsSet)
                throw new ArgumentException("Property is required for class License.", nameof(expiresOn));

            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class License.", nameof(breach));

            if (breach.IsSet && breach.Value == null)
                throw new ArgumentNullException(nameof(breach), "Property is not nullable for class License.");

            // The null checks above guarantee the first three have values, so .Value!.Value
            // unwraps them to plain int and DateOnly; expiresOn is passed still nullable.
            License result = new License(seatsUsed.Value!.Value, seatsTotal.Value!.Value, activatedOn.Value!.Value, expiresOn.Value!, breach.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="License" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="license"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, License license, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties fills the object between its start and end and can also add these
            // members to an object a caller has already opened.
            WriteProperties(writer, license, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="License" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="license"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, License license, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every member is written, null or not, through the caller's options, so any
            // converters registered there shape each value.
            writer.WritePropertyName("seatsUsed");
            JsonSerializer.Serialize(writer, license.SeatsUsed, jsonSerializerOptions);
            writer.WritePropertyName("seatsTotal");
            JsonSerializer.Serialize(writer, license.SeatsTotal, jsonSerializerOptions);
            writer.WritePropertyName("activatedOn");
            JsonSerializer.Serialize(writer, license.ActivatedOn, jsonSerializerOptions);
            writer.WritePropertyName("expiresOn");
            JsonSerializer.Serialize(writer, license.ExpiresOn, jsonSerializerOptions);
            writer.WritePropertyName("breach");
            JsonSerializer.Serialize(writer, license.Breach, jsonSerializerOptions);
        }
    }
}
