/*
 * Represents an unreviewed draft line with an id, a number, a date, a description and an IQD
 * amount kept as an integer string. CpDraftUnreviewedLineJsonConverter converts it to and from a
 * JSON object. Read gathers top-level properties into Options, requires all five to be present and
 * non-null, then unwraps them for the constructor. Writing opens an object and delegates to
 * WriteProperties, which null-checks the three string fields, emits No as a JSON number, and
 * formats OccurredOn with OccurredOnFormat under the invariant culture. Validate checks only the
 * pattern of Iqd.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpDraftUnreviewedLine
    /// </summary>
    public class CpDraftUnreviewedLine : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpDraftUnreviewedLine" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="no">no (required).</param>
        /// <param name="occurredOn">date (required).</param>
        /// <param name="description">description (required).</param>
        /// <param name="iqd">iqd (required).</param>
        [JsonConstructor]
        public CpDraftUnreviewedLine(string id, int no, DateOnly occurredOn, string description, string iqd)
        {
            // No and OccurredOn are value types, so they always hold a value. Only the three
            // strings can be null, and the constructor does not check them.
            Id = id;
            No = no;
            OccurredOn = occurredOn;
            Description = description;
            Iqd = iqd;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets No
        /// </summary>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Gets or Sets OccurredOn
        /// </summary>
        [JsonPropertyName("occurredOn")]
        public DateOnly OccurredOn { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [JsonPropertyName("description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Iqd
        /// </summary>
        [JsonPropertyName("iqd")]
        public string Iqd { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null strings append nothing. OccurredOn is appended through its own ToString under
            // the current culture, so this text can differ from the year-month-day form the
            // converter writes.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpDraftUnreviewedLine {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  OccurredOn: ").Append(OccurredOn).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Iqd: ").Append(Iqd).Append("\n");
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
            // Only a non-null Iqd is checked here. A null Iqd produces no result from Validate and
            // is rejected only by the converter.
            if (Iqd != null)
            {
                // Whole numbers with an optional leading minus: "250000" and "-500" pass, while
                // "250.5", "+500" and an empty string fail.
                Regex regexIqd = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexIqd.Match(Iqd).Success)
                {
                    yield return new ValidationResult("Invalid value for Iqd, must match a pattern of " + regexIqd, new [] { "Iqd" });
                }
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpDraftUnreviewedLine" />
    /// </summary>
    public class CpDraftUnreviewedLineJsonConverter : JsonConverter<CpDraftUnreviewedLine>
    {
        /// <summary>
        /// Gets or sets the date format to use when serializing and deserializing OccurredOn.
        /// </summary>
        /// <value>Date format</value>
        public string OccurredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="CpDraftUnreviewedLine" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override CpDraftUnreviewedLine Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object's top-level property names sit at currentDepth + 1, and the closing token
            // that ends the loop sits at currentDepth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> id = default;
            // No uses a nullable Option so that a JSON null can be captured here and rejected
            // later with ArgumentNullException, instead of making GetInt32 throw.
            Option<int?> no = default;
            Option<DateOnly?> occurredOn = default;
            Option<string> description = default;
            Option<string> iqd = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Advances onto the value. When the key is unknown and its value is an object
                    // or array, the loop walks through it without reading it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            id = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "no":
                            // GetInt32 needs a JSON number that fits an int and has no fraction. 7
                            // works; 7.5 or 3000000000 throws FormatException; a quoted "7" throws
                            // InvalidOperationException.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "occurredOn":
                            // The date is read through the caller's options, so whatever DateOnly
                            // handling those options carry applies here. OccurredOnFormat is not
                            // consulted when reading.
                            occurredOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "description":
                            description = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "iqd":
                            iqd = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all five fields before any null check, and these checks
            // throw ArgumentException rather than JsonException.
            if (id.IsSet == false)
                throw new ArgumentException("Property is required for class CpDraftUnreviewedLine.", nameof(id));

            if (no.IsSet == false)
                throw new ArgumentException("Property is required for class CpDraftUnreviewedLine.", nameof(no));

            if (occurredOn.IsSet == false)
                throw new ArgumentException("Property is required for class CpDraftUnreviewedLine.", nameof(occurredOn));

            if (description.IsSet == false)
                throw new ArgumentException("Property is required for class CpDraftUnreviewedLine.", nameof(description));

            if (iqd.IsSet == false)
                throw new ArgumentException("Property is required for class CpDraftUnreviewedLine.", nameof(iqd));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CpDraftUnreviewedLine.");

            // This rejects "no": null. Otherwise no.Value cannot be null here, because GetInt32
            // either returns a number or throws.
            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class CpDraftUnreviewedLine.");

            if (occurredOn.IsSet && occurredOn.Value == null)
                throw new ArgumentNullException(nameof(occurredOn), "Property is not nullable for class CpDraftUnreviewedLine.");

            if (description.IsSet && description.Value == null)
                throw new ArgumentNullException(nameof(description), "Property is not nullable for class CpDraftUnreviewedLine.");

            if (iqd.IsSet && iqd.Value == null)
                throw new ArgumentNullException(nameof(iqd), "Property is not nullable for class CpDraftUnreviewedLine.");

            // The double .Value unwraps first the Option and then the nullable; the checks above
            // guarantee both are set and non-null.
            return new CpDraftUnreviewedLine(id.Value, no.Value.Value, occurredOn.Value.Value, description.Value, iqd.Value);
        }

        /// <summary>
        /// Serializes a <see cref="CpDraftUnreviewedLine" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpDraftUnreviewedLine cpDraftUnreviewedLine, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties runs between the start and end tokens; if it throws, WriteEndObject
            // is never reached.
            WriteProperties(writer, cpDraftUnreviewedLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CpDraftUnreviewedLine" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CpDraftUnreviewedLine cpDraftUnreviewedLine, JsonSerializerOptions jsonSerializerOptions)
        {     
            // Only the string fields are checked, because No and OccurredOn cannot be null. All
            // the checks come before the first write.
            if (cpDraftUnreviewedLine.Id == null)
                throw new ArgumentNullException(nameof(cpDraftUnreviewedLine.Id), "Property is required for class CpDraftUnreviewedLine.");

            if (cpDraftUnreviewedLine.Description == null)
                throw new ArgumentNullException(nameof(cpDraftUnreviewedLine.Description), "Property is required for class CpDraftUnreviewedLine.");

            if (cpDraftUnreviewedLine.Iqd == null)
                throw new ArgumentNullException(nameof(cpDraftUnreviewedLine.Iqd), "Property is required for class CpDraftUnreviewedLine.");

            writer.WriteString("id", cpDraftUnreviewedLine.Id);
            // No is emitted as a JSON number, the same form GetInt32 expects on reading.
            writer.WriteNumber("no", cpDraftUnreviewedLine.No);
            // Uses the fixed OccurredOnFormat with the invariant culture. The output is a
            // four-digit year, a two-digit month and a two-digit day joined by literal hyphens,
            // whatever the thread culture.
            writer.WriteString("occurredOn", cpDraftUnreviewedLine.OccurredOn.ToString(OccurredOnFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("description", cpDraftUnreviewedLine.Description);
            writer.WriteString("iqd", cpDraftUnreviewedLine.Iqd);
        }
    }
}
