using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PriceSeedRequest
    /// </summary>
    public class PriceSeedRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PriceSeedRequest" /> class.
        /// </summary>
        [JsonConstructor]
        public PriceSeedRequest(string region)
        {
            // The constructor does not reject a null region; a null is only caught when the object
            // is written.
            Region = region;
        }

        /// <summary>
        /// Gets or Sets Region
        /// </summary>
        [JsonPropertyName("region")]
        public string Region { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceSeedRequest {\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PriceSeedRequest" />
    /// </summary>
    public class PriceSeedRequestJsonConverter : JsonConverter<PriceSeedRequest>
    {
        /// <summary>
        /// The PriceSeedRequestJsonConverter constructor.
        /// </summary>
        public PriceSeedRequestJsonConverter() : base()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="PriceSeedRequest"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public override PriceSeedRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This has the same reading rules as the PriceSeed converter: depth-bounded, only
            // direct child properties, unknown names ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> region = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps a "region" key inside some nested value from being taken as
                // this request's region.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "region":
                            region = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing region and a region sent as null are reported through different exception
            // types, so callers can tell the two cases apart.
            if (!region.IsSet)
                throw new ArgumentException("Property is required for class PriceSeedRequest.", nameof(region));

            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region), "Property is not nullable for class PriceSeedRequest.");

            return new PriceSeedRequest(region.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PriceSeedRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceSeedRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PriceSeedRequest priceSeedRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, priceSeedRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PriceSeedRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceSeedRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PriceSeedRequest priceSeedRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // This mirrors the reader: a null region can be neither read nor written, so a request
            // with a null region fails here instead of sending "region": null.
            if (priceSeedRequest.Region == null)
                throw new ArgumentNullException(nameof(priceSeedRequest.Region), "Property is required for class PriceSeedRequest.");

            writer.WriteString("region", priceSeedRequest.Region);
        }
    }
}
