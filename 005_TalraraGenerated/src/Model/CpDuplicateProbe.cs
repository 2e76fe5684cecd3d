/*
 * Models a JSON object with a required boolean found and five optional fields (lineId, lineNo,
 * occurredOn, iqd, text), and converts it to and from JSON. Each optional value sits in an Option
 * wrapper whose IsSet flag records whether it was supplied, and the public properties read and
 * write through those wrappers. The converter's Read walks one object's top-level keys into Option
 * locals, then requires found and rejects JSON null for any key present before calling the
 * constructor. Write always emits found and emits each other key only when its Option is set.
 * Validate checks Iqd against an integer pattern and runs apart from the converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpDuplicateProbe
    /// </summary>
    public class CpDuplicateProbe : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpDuplicateProbe" /> class.
        /// </summary>
        /// <param name="found">found (required).</param>
        /// <param name="lineId">lineId.</param>
        /// <param name="lineNo">lineNo.</param>
        /// <param name="occurredOn">occurredOn.</param>
        /// <param name="iqd">iqd.</param>
        /// <param name="text">text.</param>
        [JsonConstructor]
        public CpDuplicateProbe(bool found, Option<string?> lineId = default, Option<int?> lineNo = default, Option<DateOnly?> occurredOn = default, Option<string?> iqd = default, Option<string?> text = default)
        {
            // Each Option argument is stored as given, keeping the IsSet state the caller chose,
            // and Write later consults that state to decide which keys to emit.
            Found = found;
            LineIdOption = lineId;
            LineNoOption = lineNo;
            OccurredOnOption = occurredOn;
            IqdOption = iqd;
            TextOption = text;
        }

        /// <summary>
        /// Gets or Sets Found
        /// </summary>
        [JsonPropertyName("found")]
        public bool Found { get; set; }

        /// <summary>
        /// Used to track the state of LineId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> LineIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets LineId
        /// </summary>
        [JsonPropertyName("lineId")]
        public string? LineId { get { return this.LineIdOption.Value; } set { this.LineIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of LineNo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> LineNoOption { get; private set; }

        /// <summary>
        /// Gets or Sets LineNo
        /// </summary>
        [JsonPropertyName("lineNo")]
        public int? LineNo { get { return this.LineNoOption.Value; } set { this.LineNoOption = new(value); } }

        /// <summary>
        /// Used to track the state of OccurredOn
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> OccurredOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets OccurredOn
        /// </summary>
        [JsonPropertyName("occurredOn")]
        public DateOnly? OccurredOn { get { return this.OccurredOnOption.Value; } set { this.OccurredOnOption = new(value); } }

        /// <summary>
        /// Used to track the state of Iqd
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> IqdOption { get; private set; }

        /// <summary>
        /// Gets or Sets Iqd
        /// </summary>
        [JsonPropertyName("iqd")]
        public string? Iqd { get { return this.IqdOption.Value; } set { this.IqdOption = new(value); } }

        /// <summary>
        /// Used to track the state of Text
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TextOption { get; private set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string? Text { get { return this.TextOption.Value; } set { this.TextOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text dump in which unset or null optional values append nothing,
            // so an absent line number shows as the bare label "  LineNo: ", while Found prints as
            // True or False.
            var sb = new StringBuilder();
            sb.Append("class CpDuplicateProbe {\n");
            sb.Append("  Found: ").Append(Found).Append("\n");
            sb.Append("  LineId: ").Append(LineId).Append("\n");
            sb.Append("  LineNo: ").Append(LineNo).Append("\n");
            sb.Append("  OccurredOn: ").Append(OccurredOn).Append("\n");
            sb.Append("  Iqd: ").Append(Iqd).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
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
            // The pattern is checked only when Iqd is set and non-null; it accepts an optional
            // leading minus followed by digits only, so "42" and "-7" pass while "1.5" or "+3"
            // produce a result naming Iqd.
            if (this.IqdOption.IsSet && this.Iqd != null)
            {
                // Iqd (string) pattern
                var regexIqd = new System.Text.RegularExpressions.Regex(@"^-?\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (this.Iqd != null && !regexIqd.Match(this.Iqd).Success)
                {
                    // The message embeds the pattern text, because concatenating a Regex uses its
                    // ToString, which returns the pattern.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Iqd, must match a pattern of " + regexIqd, new [] { "Iqd" });
                }
            }
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="CpDuplicateProbe" />
    /// </summary>
    public class CpDuplicateProbeJsonConverter : JsonConverter<CpDuplicateProbe>
    {
        /// <summary>
        /// The format to use to serialize OccurredOn
        /// </summary>
        public string OccurredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="CpDuplicateProbe" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override CpDuplicateProbe Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembers the depth of the opening token so that only keys one level below it are
            // read and only the matching closing token at this same depth ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be positioned on the opening token; any other token, such as
            // a bare string or null, is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default and is replaced only when its key is read, so the
            // checks after the loop can tell an absent key from one given as JSON null; found is
            // read as bool? for this reason even though the model property is a plain bool.
            Option<bool?> found = default;
            Option<string?> lineId = default;
            Option<int?> lineNo = default;
            Option<DateOnly?> occurredOn = default;
            Option<string?> iqd = default;
            Option<string?> text = default;

            // Values the switch does not consume, such as an unknown key holding an object, are
            // walked token by token here; their inner keys and closing tokens sit deeper than this
            // object's level, so they neither match a case nor end the loop.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Starting on an array is accepted, but keys of objects inside it sit two levels
                // deeper than the array, so none are collected and the required check on found
                // then throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test limits matching to this object's own keys: for an object opened
                // at depth 0, its keys are at depth 1 and keys of nested objects at depth 2 or
                // more.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances from the key to its value, which each case below reads from the
                    // current token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "found":
                            found = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "lineId":
                            // GetString returns null for a JSON null value and throws for a
                            // non-string token; a null is kept here and rejected by the
                            // not-nullable check after the loop.
                            lineId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lineNo":
                            lineNo = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "occurredOn":
                            // The date is parsed by the serializer with the supplied options, not
                            // with OccurredOnFormat, which only Write uses.
                            occurredOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "iqd":
                            iqd = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "text":
                            text = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored; if their value is an object or array, the
                        // outer loop skips over its tokens.
                        default:
                            break;
                    }
                }
            }

            // A missing found throws ArgumentException, while "found": null passes this test and
            // throws ArgumentNullException just below.
            if (!found.IsSet)
                throw new ArgumentException("Property is required for class CpDuplicateProbe.", nameof(found));

            if (found.IsSet && found.Value == null)
                throw new ArgumentNullException(nameof(found), "Property is not nullable for class CpDuplicateProbe.");

            // Optional keys may be absent, but if present they must not be null; for example
            // {"found":true,"lineId":null} throws here for lineId.
            if (lineId.IsSet && lineId.Value == null)
                throw new ArgumentNullException(nameof(lineId), "Property is not nullable for class CpDuplicateProbe.");

            if (lineNo.IsSet && lineNo.Value == null)
                throw new ArgumentNullException(nameof(lineNo), "Property is not nullable for class CpDuplicateProbe.");

            if (occurredOn.IsSet && occurredOn.Value == null)
                throw new ArgumentNullException(nameof(occurredOn), "Property is not nullable for class CpDuplicateProbe.");

            if (iqd.IsSet && iqd.Value == null)
                throw new ArgumentNullException(nameof(iqd), "Property is not nullable for class CpDuplicateProbe.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class CpDuplicateProbe.");

            // found is unwrapped twice, first the Option and then the nullable bool, which the
            // checks above guarantee is present; the other Options pass on with their set state
            // intact.
            return new CpDuplicateProbe(found.Value!.Value!, lineId, lineNo, occurredOn, iqd, text);
        }

        /// <summary>
        /// Serializes a <see cref="CpDuplicateProbe" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpDuplicateProbe"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpDuplicateProbe cpDuplicateProbe, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces, while WriteProperties writes only the key/value
            // pairs, so it can also be called on a writer already inside an object.
            writer.WriteStartObject();

            WriteProperties(writer, cpDuplicateProbe, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="CpDuplicateProbe" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpDuplicateProbe"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CpDuplicateProbe cpDuplicateProbe, JsonSerializerOptions jsonSerializerOptions)
        {

            // These checks reject an Option that is set but holds null, which assigning null
            // through a setter can produce, so such a value throws instead of being written as
            // JSON null.
            if (cpDuplicateProbe.LineIdOption.IsSet && cpDuplicateProbe.LineId == null)
                throw new ArgumentNullException(nameof(cpDuplicateProbe.LineId), "Property is required for class CpDuplicateProbe.");

            if (cpDuplicateProbe.IqdOption.IsSet && cpDuplicateProbe.Iqd == null)
                throw new ArgumentNullException(nameof(cpDuplicateProbe.Iqd), "Property is required for class CpDuplicateProbe.");

            if (cpDuplicateProbe.TextOption.IsSet && cpDuplicateProbe.Text == null)
                throw new ArgumentNullException(nameof(cpDuplicateProbe.Text), "Property is required for class CpDuplicateProbe.");

            // found is always written, matching its requirement in Read.
            writer.WriteBoolean("found", cpDuplicateProbe.Found);

            // Unset optional keys are left out entirely rather than written as null.
            if (cpDuplicateProbe.LineIdOption.IsSet)
                writer.WriteString("lineId", cpDuplicateProbe.LineId);

            if (cpDuplicateProbe.LineNoOption.IsSet)
                writer.WriteNumber("lineNo", cpDuplicateProbe.LineNoOption.Value!.Value);

            // The date is formatted with the invariant culture and OccurredOnFormat, giving a
            // four-digit year, two-digit month and two-digit day joined by hyphens, which the
            // quotes in the format keep literal.
            if (cpDuplicateProbe.OccurredOnOption.IsSet)
                writer.WriteString("occurredOn", cpDuplicateProbe.OccurredOnOption.Value!.Value.ToString(OccurredOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (cpDuplicateProbe.IqdOption.IsSet)
                writer.WriteString("iqd", cpDuplicateProbe.Iqd);

            if (cpDuplicateProbe.TextOption.IsSet)
                writer.WriteString("text", cpDuplicateProbe.Text);
        }
    }
}
