/*
 * Holds an optional reporting period, a start date and an end date, for a cost statement draft
 * request, and converts it to and from JSON. Each date sits in an Option, so the model can tell a
 * date that was never given from one that was. The converter's Read builds an Option only for a
 * field found in the JSON, and WriteProperties emits a field only when its Option reports IsSet.
 * Setting PeriodTo or PeriodFrom through its property replaces the Option with one built from the
 * value, in the same way Read marks a field as present.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostStatementDraftRequest
    /// </summary>
    public class CostStatementDraftRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostStatementDraftRequest" /> class.
        /// </summary>
        [JsonConstructor]
        public CostStatementDraftRequest(Option<DateOnly?> periodTo = default, Option<DateOnly?> periodFrom = default)
        {
            // The Options are stored as given, so a default Option passed for an omitted argument
            // leaves that date unset and out of the JSON that the converter writes.
            PeriodToOption = periodTo;
            PeriodFromOption = periodFrom;
        }

        /// <summary>
        /// Used to track the state of PeriodTo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> PeriodToOption { get; private set; }

        /// <summary>
        /// Gets or Sets PeriodTo
        /// </summary>
        [JsonPropertyName("periodTo")]
        public DateOnly? PeriodTo { get { return this.PeriodToOption.Value; } set { this.PeriodToOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of PeriodFrom
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> PeriodFromOption { get; private set; }

        /// <summary>
        /// Gets or Sets PeriodFrom
        /// </summary>
        [JsonPropertyName("periodFrom")]
        public DateOnly? PeriodFrom { get { return this.PeriodFromOption.Value; } set { this.PeriodFromOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Builds one indented line per date. A null date adds nothing after its label, and a
            // set date is rendered by DateOnly's own ToString, which follows the current culture
            // rather than the JSON format.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostStatementDraftRequest {\n");
            sb.Append("  PeriodTo: ").Append(PeriodTo).Append("\n");
            sb.Append("  PeriodFrom: ").Append(PeriodFrom).Append("\n");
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
            // Yields no results, so validation through IValidatableObject reports this request as
            // valid whatever its dates are.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CostStatementDraftRequest" />
    /// </summary>
    public class CostStatementDraftRequestJsonConverter : JsonConverter<CostStatementDraftRequest>
    {
        /// <summary>
        /// The format to use to serialize PeriodTo
        /// </summary>
        public string PeriodToFormat { get; private set; } =  "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize PeriodFrom
        /// </summary>
        public string PeriodFromFormat { get; private set; } =  "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns a CostStatementDraftRequest
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override CostStatementDraftRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks the level whose fields belong here. With the
            // reader on a StartObject at depth 0, top-level names sit at depth 1, while a name
            // inside a nested value sits at depth 2 and is passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both dates start as default Options, so a field absent from the JSON stays unset
            // rather than becoming a null date.
            Option<DateOnly?> periodTo = default;
            Option<DateOnly?> periodFrom = default;

            // Stops only at the end token that closes the starting object or array at the same
            // depth; end tokens of nested values sit deeper and do not end the loop.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so the deserializer below
                    // starts on that value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "periodTo":
                            periodTo = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "periodFrom":
                            periodFrom = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // An unknown name's value is not skipped here; if it is an object or
                        // array, the loop steps through its tokens, and the depth checks keep its
                        // inner names and end tokens from being taken as this object's.
                        default:
                            break;
                    }
                }
            }

            if (periodTo.IsSet && periodTo.Value == null)
                throw new ArgumentNullException(nameof(periodTo), "Property is not nullable for class CostStatementDraftRequest.");

            if (periodFrom.IsSet && periodFrom.Value == null)
                throw new ArgumentNullException(nameof(periodFrom), "Property is not nullable for class CostStatementDraftRequest.");

            return new CostStatementDraftRequest(periodTo, periodFrom);
        }

        /// <summary>
        /// Writes the CostStatementDraftRequest
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CostStatementDraftRequest costStatementDraftRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, costStatementDraftRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Writes the CostStatementDraftRequest properties
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CostStatementDraftRequest costStatementDraftRequest, JsonSerializerOptions jsonSerializerOptions)
        {

            // Only a set date is written, and an unset one is left out rather than written as
            // null. The quoted hyphens are literal and InvariantCulture fixes digits and calendar,
            // so month 3 is written as 03.
            if (costStatementDraftRequest.PeriodToOption.IsSet)
                writer.WriteString("periodTo", costStatementDraftRequest.PeriodToOption.Value!.Value.ToString(PeriodToFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (costStatementDraftRequest.PeriodFromOption.IsSet)
                writer.WriteString("periodFrom", costStatementDraftRequest.PeriodFromOption.Value!.Value.ToString(PeriodFromFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
