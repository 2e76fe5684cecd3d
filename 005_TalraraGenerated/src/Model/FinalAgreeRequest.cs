/*
 * Models a request carrying a single party value and converts it to and from JSON. The converter's
 * Read scans the current object's top-level properties and keeps the last party seen. It fails if
 * party is absent or null, and otherwise builds the request. Write wraps WriteProperties in an
 * object, which emits party as the string produced by FinalPartyValueConverter rather than through
 * the serializer options.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;
using Microsoft.Extensions.Hosting;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// FinalAgreeRequest
    /// </summary>
    public class FinalAgreeRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinalAgreeRequest" /> class.
        /// </summary>
        /// <param name="party">party (required).</param>
        [JsonConstructor]
        public FinalAgreeRequest(FinalParty party)
        {
            // FinalParty is a value type, since the converter unwraps it from a nullable, so the
            // property cannot be null and needs no check.
            Party = party;
        }

        /// <summary>
        /// Gets or Sets Party
        /// </summary>
        [JsonPropertyName("party")]
        public FinalParty Party { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Party uses its default ToString, which need not match the string
            // FinalPartyValueConverter writes to JSON.
            var sb = new StringBuilder();
            sb.Append("class FinalAgreeRequest {\n");
            sb.Append("  Party: ").Append(Party).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always yields nothing, because party carries no constraint to check.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="FinalAgreeRequest" />
    /// </summary>
    public class FinalAgreeRequestJsonConverter : JsonConverter<FinalAgreeRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="FinalAgreeRequest" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override FinalAgreeRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The inner type is nullable so a JSON null can be held here and then reported as
            // ArgumentNullException, instead of failing inside the serializer.
            Option<FinalParty?> party = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the opening token are matched; if party repeats, the
                // later value overwrites the earlier one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "party":
                            // Reading goes through the caller's options, so it depends on whatever
                            // converter they or FinalParty supply, while writing always uses
                            // FinalPartyValueConverter.
                            party = new Option<FinalParty?>(JsonSerializer.Deserialize<FinalParty?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!party.IsSet)
                throw new ArgumentException("Property is required for class FinalAgreeRequest.", nameof(party));

            if (party.IsSet && party.Value == null)
                throw new ArgumentNullException(nameof(party), "Property is not nullable for class FinalAgreeRequest.");

            // There are two unwraps: the first takes the Option's FinalParty?, and the second
            // takes its underlying value, which the null check above guarantees.
            return new FinalAgreeRequest(party.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="FinalAgreeRequest" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, FinalAgreeRequest finalAgreeRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, finalAgreeRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="FinalAgreeRequest" />
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, FinalAgreeRequest finalAgreeRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The raw string is written directly, bypassing the serializer options used when
            // reading.
            var partyRawValue = FinalPartyValueConverter.ToJsonValue(finalAgreeRequest.Party);
            writer.WriteString("party", partyRawValue);
        }
    }
}
