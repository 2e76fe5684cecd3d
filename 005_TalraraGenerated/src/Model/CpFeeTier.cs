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
    /// CpFeeTier
    /// </summary>
    public class CpFeeTier : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpFeeTier" /> class.
        /// </summary>
        /// <param name="rate">Fractional rate. Required on every band.</param>
        /// <param name="upTo">Unscaled integer decimal string. Omit on the final band. Required on non-final bands. (required)</param>
        [JsonConstructor]
        public CpFeeTier(double rate, string upTo = default)
        {
            // The upTo parameter defaults to null for the final band, which has no upper bound.
            Rate = rate;
            UpTo = upTo;
        }
        
        /// <summary>
        /// Fractional rate. Required on every band.
        /// </summary>
        /// <value>Fractional rate. Required on every band.</value>
        [JsonPropertyName("rate")]
        public double Rate { get; set; }

        /// <summary>
        /// Unscaled integer decimal string. Omit on the final band. Required on non-final bands.
        /// </summary>
        /// <value>Unscaled integer decimal string. Omit on the final band. Required on non-final bands.</value>
        [JsonPropertyName("upTo")]
        public string UpTo { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpFeeTier {\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  UpTo: ").Append(UpTo).Append("\n");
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
            // Rate is a non-nullable double, so both range checks always run; a default of 0
            // passes them.
            if (this.Rate > (double)1)
            {
                yield return new ValidationResult("Invalid value for Rate, must be a value less than or equal to 1.", new [] { "Rate" });
            }

            if (this.Rate < (double)0)
            {
                yield return new ValidationResult("Invalid value for Rate, must be a value greater than or equal to 0.", new [] { "Rate" });
            }

            // UpTo (string) maxLength
            if (this.UpTo != null && this.UpTo.Length > 16)
            {
                // Because the pattern below allows at most 16 characters, this check is covered by
                // it and never fires alone.
                yield return new ValidationResult("Invalid value for UpTo, length must be less than 16.", new [] { "UpTo" });
            }

            // UpTo (string) pattern
            Regex regexUpTo = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
            // UpTo must be a signed integer of up to 15 digits; null passes because the final band
            // has no limit.
            if (this.UpTo != null && !regexUpTo.Match(this.UpTo).Success)
            {
                yield return new ValidationResult("Invalid value for UpTo, must match a pattern of " + regexUpTo, new [] { "UpTo" });
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpFeeTier" />
    /// </summary>
    public class CpFeeTierJsonConverter : JsonConverter<CpFeeTier>
    {
        /// <summary>
        /// The method Read
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CpFeeTier Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<double?> rate = default;
        Option<string> upTo = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

            // Only properties directly inside this band object are read; keys nested deeper are
            // skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "rate":
                            // A JSON null rate is stored as set-but-null so that the null check
                            // below can report it as non-nullable.
                            rate = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "upTo":
                            // A JSON null upTo comes back from GetString as null, so the final
                            // band can be sent as "upTo": null.
                            upTo = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class CpFeeTier.", nameof(rate));

            // The upTo key may be left out on the final band; a missing key is read as a null
            // value.
            if (!upTo.IsSet)
                upTo = new Option<string>(null);

            // Only rate is checked for null, because a null upTo is the valid marker for the final
            // band.
            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class CpFeeTier.");

            return new CpFeeTier(rate.Value.Value, upTo.Value);
        }

        /// <summary>
        /// The method Write
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeTier"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpFeeTier cpFeeTier, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, cpFeeTier, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method Write
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeTier"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CpFeeTier cpFeeTier, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteNumber("rate", cpFeeTier.Rate);
            // A null upTo is written as an explicit null instead of being left out; the read above
            // accepts both forms.
            if (cpFeeTier.UpTo != null)
              writer.WriteString("upTo", cpFeeTier.UpTo);
            else
              writer.WriteNull("upTo");
        }
    }
}
