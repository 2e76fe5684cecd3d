using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Default fee rule applied when no override matches. Exactly one of rate, tiers, or fixedFee must be set.
    /// </summary>
    public class CpFeeRuleDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpFeeRuleDraft" /> class.
        /// </summary>
        /// <param name="method">method</param>
        /// <param name="rate">Fractional rate. Required when method is percentage.</param>
        /// <param name="tiers">Ordered bands. Required when method is tiered.</param>
        /// <param name="fixedFee">Fixed fee as an integer minor-unit string. Required when method is flat.</param>
        [JsonConstructor]
        public CpFeeRuleDraft(CpFeeMethod method, Option<double?> rate = default, Option<List<CpFeeTier>> tiers = default, Option<string> fixedFee = default)
        {
            // Each parameter is stored as its Option wrapper so an argument that was never passed
            // stays unset and is later left out of validation and of the JSON output.
            Method = method;
            RateOption = rate;
            TiersOption = tiers;
            FixedFeeOption = fixedFee;
        }
        
        /// <summary>
        /// Gets or Sets Method
        /// </summary>
        [JsonPropertyName("method")]
        public CpFeeMethod Method { get; set; }

        /// <summary>
        /// Used to track the state of Rate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<double?> RateOption { get; private set; }

        /// <summary>
        /// Fractional rate. Required when method is percentage.
        /// </summary>
        /// <value>Fractional rate. Required when method is percentage.</value>
        [JsonPropertyName("rate")]
        public double? Rate { get { return this.RateOption.Value; } set { this.RateOption = new Option<double?>(value); } }

        /// <summary>
        /// Used to track the state of Tiers
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<CpFeeTier>> TiersOption { get; private set; }

        /// <summary>
        /// Ordered bands. Required when method is tiered.
        /// </summary>
        /// <value>Ordered bands. Required when method is tiered.</value>
        [JsonPropertyName("tiers")]
        public List<CpFeeTier> Tiers { get { return this.TiersOption.Value; } set { this.TiersOption = new Option<List<CpFeeTier>>(value); } }

        /// <summary>
        /// Used to track the state of FixedFee
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> FixedFeeOption { get; private set; }

        /// <summary>
        /// Fixed fee as an integer minor-unit string. Required when method is flat.
        /// </summary>
        /// <value>Fixed fee as an integer minor-unit string. Required when method is flat.</value>
        [JsonPropertyName("fixedFee")]
        public string FixedFee { get { return this.FixedFeeOption.Value; } set { this.FixedFeeOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpFeeRuleDraft {\n");
            sb.Append("  Method: ").Append(Method).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Tiers: ").Append(Tiers).Append("\n");
            sb.Append("  FixedFee: ").Append(FixedFee).Append("\n");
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
            // Only an assigned rate is range-checked; when RateOption is unset the rate is skipped
            // even if the method is percentage.
            if (this.RateOption.IsSet && this.Rate > (double?)1)
            {
                yield return new ValidationResult("Invalid value for Rate, must be a value less than or equal to 1.", new [] { "Rate" });
            }

            // A null rate that was assigned makes both comparisons false, so it passes both range
            // checks here.
            if (this.RateOption.IsSet && this.Rate < (double?)0)
            {
                yield return new ValidationResult("Invalid value for Rate, must be a value greater than or equal to 0.", new [] { "Rate" });
            }

            // FixedFee (string) maxLength
            if (this.FixedFee != null && this.FixedFee.Length > 16)
            {
                // The regex below already limits a value to 16 characters (an optional sign and 15
                // digits), so this length check never reports anything that the pattern would not
                // also report.
                yield return new ValidationResult("Invalid value for FixedFee, length must be less than 16.", new [] { "FixedFee" });
            }

            // FixedFee (string) pattern
            if(FixedFeeOption.Value != null)
            {
                // Only an optional minus sign followed by 1 to 15 digits is accepted, so "1500"
                // and "-20" pass while "15.00", " 15" and "+15" fail.
                Regex regexFixedFee = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
                if (FixedFeeOption.Value != null && !regexFixedFee.Match(FixedFeeOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for FixedFee, must match a pattern of " + regexFixedFee, new [] { "FixedFee" });
                }
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpFeeRuleDraft" />
    /// </summary>
    public class CpFeeRuleDraftJsonConverter : JsonConverter<CpFeeRuleDraft>
    {
        /// <summary>
        /// The method Read
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CpFeeRuleDraft Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded so the loop stops only at the matching
            // close and reads only direct children as properties, not keys inside nested objects
            // such as tier bands.
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<CpFeeMethod?> method = default;
        Option<double?> rate = default;
        Option<List<CpFeeTier>> tiers = default;
        Option<string> fixedFee = default;

            while (utf8JsonReader.Read())
            {
                // For an object, the loop ends at the EndObject token at the same depth as the
                // StartObject it began on.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

            // A property name sits one level deeper than the containing object; names found deeper
            // belong to nested values and are skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                    string propertyName = utf8JsonReader.GetString();
                    // This moves the reader onto the property value, so each case below reads from
                    // the value token rather than the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "method":
                            method = new Option<CpFeeMethod?>(JsonSerializer.Deserialize<CpFeeMethod?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "rate":
                            // A JSON null is kept as a set-but-null rate so that the check below
                            // can reject it instead of treating it as absent.
                            rate = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "tiers":
                            tiers = new Option<List<CpFeeTier>>(JsonSerializer.Deserialize<List<CpFeeTier>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fixedFee":
                            // GetString throws on a numeric token, so the fee has to arrive as a
                            // JSON string, for example "250" and not 250.
                            fixedFee = new Option<string>(utf8JsonReader.GetString());
                            break;
                        // Unknown properties are ignored, which lets newer server fields through
                        // without failing the read.
                        default:
                            break;
                    }
                }
            }

            // Method is the only required property; a missing rate, tiers or fixedFee leaves that
            // Option unset rather than failing.
            if (!method.IsSet)
                throw new ArgumentException("Property is required for class CpFeeRuleDraft.", nameof(method));

            if (method.IsSet && method.Value == null)
                throw new ArgumentNullException(nameof(method), "Property is not nullable for class CpFeeRuleDraft.");

            // An explicit null for an optional property is rejected, while leaving the property
            // out entirely is accepted.
            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class CpFeeRuleDraft.");

            if (tiers.IsSet && tiers.Value == null)
                throw new ArgumentNullException(nameof(tiers), "Property is not nullable for class CpFeeRuleDraft.");

            if (fixedFee.IsSet && fixedFee.Value == null)
                throw new ArgumentNullException(nameof(fixedFee), "Property is not nullable for class CpFeeRuleDraft.");

            // The unset Options are passed through as they are, so the round trip keeps the
            // difference between absent and present.
            return new CpFeeRuleDraft(method.Value.Value, rate, tiers, fixedFee);
        }

        /// <summary>
        /// The method Write
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeRuleDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpFeeRuleDraft cpFeeRuleDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, cpFeeRuleDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method Write
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeRuleDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CpFeeRuleDraft cpFeeRuleDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // A property that was assigned null would be written as an explicit null, so it throws
            // here before any output is produced.
            if (cpFeeRuleDraft.TiersOption.IsSet && cpFeeRuleDraft.Tiers == null)
                throw new ArgumentNullException(nameof(cpFeeRuleDraft.Tiers), "Property is required for class CpFeeRuleDraft.");

            if (cpFeeRuleDraft.FixedFeeOption.IsSet && cpFeeRuleDraft.FixedFee == null)
                throw new ArgumentNullException(nameof(cpFeeRuleDraft.FixedFee), "Property is required for class CpFeeRuleDraft.");

            var methodRawValue = CpFeeMethodValueConverter.ToJsonValue(cpFeeRuleDraft.Method);
            writer.WriteString("method", methodRawValue);

            // A rate assigned as null gets past this check and then fails on the dereference,
            // because null is never written for it.
            if (cpFeeRuleDraft.RateOption.IsSet)
                writer.WriteNumber("rate", cpFeeRuleDraft.RateOption.Value!.Value);

            // Tiers are written through the serializer options so that any converter registered
            // for CpFeeTier is used for each band.
            if (cpFeeRuleDraft.TiersOption.IsSet)
            {
                writer.WritePropertyName("tiers");
                JsonSerializer.Serialize(writer, cpFeeRuleDraft.Tiers, jsonSerializerOptions);
            }
            if (cpFeeRuleDraft.FixedFeeOption.IsSet)
                writer.WriteString("fixedFee", cpFeeRuleDraft.FixedFee);
        }
    }
}
