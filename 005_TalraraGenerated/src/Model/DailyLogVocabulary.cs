using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;
using OpenAPIClientUtils = Talrara.Generated.Client.ClientUtils;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// DailyLogVocabulary
    /// </summary>
    public class DailyLogVocabulary : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DailyLogVocabulary" /> class.
        /// </summary>
        /// <param name="trades">Direct labour trades. Each maps to a &#x60;DailyManpower.tradeKey&#x60;. (required)</param>
        /// <param name="equipment">Equipment vocabulary. Admin can add custom entries. (required)</param>
        [JsonConstructor]
        public DailyLogVocabulary(List<Region> trades, List<string> equipment)
        {
            // The constructor does not check for null; null lists are rejected only when the
            // object is serialized, in WriteProperties.
            Trades = trades;
            Equipment = equipment;
        }

        /// <summary>
        /// Direct labour trades. Each maps to a &#x60;DailyManpower.tradeKey&#x60;.
        /// </summary>
        /// <value>Direct labour trades. Each maps to a &#x60;DailyManpower.tradeKey&#x60;.</value>
        [JsonPropertyName("trades")]
        public List<Region> Trades { get; set; }

        /// <summary>
        /// Equipment vocabulary. Admin can add custom entries.
        /// </summary>
        /// <value>Equipment vocabulary. Admin can add custom entries.</value>
        [JsonPropertyName("equipment")]
        public List<string> Equipment { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DailyLogVocabulary {\n");
            sb.Append("  Trades: ").Append(Trades).Append("\n");
            sb.Append("  Equipment: ").Append(Equipment).Append("\n");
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
            // The vocabulary has no field-level rules, so validation always passes, even for empty
            // or null lists.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="DailyLogVocabulary" />
    /// </summary>
    public class DailyLogVocabularyJsonConverter : JsonConverter<DailyLogVocabulary>
    {
        /// <summary>
        /// Deserializes json to <see cref="DailyLogVocabulary" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override DailyLogVocabulary Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // As in the DailyLogDraft converter, the depth taken at the opening token is used to
            // find the matching close and to skip nested keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

	        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
	        	throw new JsonException();

	        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<Region>> trades = default;
            Option<List<string>> equipment = default;

            while (utf8JsonReader.Read())
            {
                if (currentDepth == utf8JsonReader.CurrentDepth && ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject) || (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray)))
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "trades":
                            // Each trade entry is read as a Region through the serializer options,
                            // so how an entry is parsed depends on the converters registered
                            // there.
                            trades = new Option<List<Region>>(JsonSerializer.Deserialize<List<Region>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "equipment":
                            equipment = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are skipped, so extra server fields do not stop the
                        // vocabulary from loading.
                        default:
                            break;
                    }
                }
            }

            // Unlike DailyLogDraft, both lists are required: a missing key throws
            // ArgumentException, which is separate from the null case below.
            if (!trades.IsSet)
                throw new ArgumentException("Property is required for class DailyLogVocabulary.", nameof(trades));

            if (!equipment.IsSet)
                throw new ArgumentException("Property is required for class DailyLogVocabulary.", nameof(equipment));

            // A key that is present but null throws ArgumentNullException. Empty arrays pass, so
            // an empty vocabulary is valid.
            if (trades.IsSet && trades.Value == null)
                throw new ArgumentNullException(nameof(trades), "Property is not nullable for class DailyLogVocabulary.");

            if (equipment.IsSet && equipment.Value == null)
                throw new ArgumentNullException(nameof(equipment), "Property is not nullable for class DailyLogVocabulary.");

            return new DailyLogVocabulary(trades.Value, equipment.Value);
        }

        /// <summary>
        /// Serializes a <see cref="DailyLogVocabulary" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyLogVocabulary"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DailyLogVocabulary dailyLogVocabulary, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, dailyLogVocabulary, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="DailyLogVocabulary" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyLogVocabulary"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DailyLogVocabulary dailyLogVocabulary, JsonSerializerOptions jsonSerializerOptions)
        {
            // Trades
            if (dailyLogVocabulary.Trades == null)
                throw new ArgumentNullException(nameof(dailyLogVocabulary.Trades), "Property is required for class DailyLogVocabulary.");

            // Equipment
            if (dailyLogVocabulary.Equipment == null)
                throw new ArgumentNullException(nameof(dailyLogVocabulary.Equipment), "Property is required for class DailyLogVocabulary.");

            // Both lists are always written, since WriteProperties has already thrown on null. An
            // empty list becomes [].
            writer.WritePropertyName("trades");
            JsonSerializer.Serialize(writer, dailyLogVocabulary.Trades, jsonSerializerOptions);
            writer.WritePropertyName("equipment");
            JsonSerializer.Serialize(writer, dailyLogVocabulary.Equipment, jsonSerializerOptions);
        }
    }
}
