/*
 * Holds four optional fields (desc, unit, rate, unitLabel), each wrapped in an Option so that a
 * field never supplied can be told apart from one that was assigned.
 * VariationNewItemJsonConverter.Read fills these Options only from properties directly inside the
 * current JSON object and passes them to the constructor. Write and WriteProperties emit only the
 * fields whose Option is set, so unset fields are left out of the output. Both directions reject a
 * field that is set but holds null. IValidatableObject.Validate checks lengths and the digits-only
 * rate pattern, and the converter never calls it, so validation runs only when a caller asks for
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mime;
using System.Net.Http.Json;
using System.Web;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;

#pragma warning disable 1591

namespace Talrara.Generated.Model
{
    /// <summary>
    /// VariationNewItem
    /// </summary>
    public class VariationNewItem : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariationNewItem" /> class.
        /// </summary>
        /// <param name="desc">desc.</param>
        /// <param name="unit">unit.</param>
        /// <param name="rate">Unit Rate in halalat.</param>
        /// <param name="unitLabel">unitLabel.</param>
        [JsonConstructor]
        public VariationNewItem(Option<string?> desc = default, Option<Unit?> unit = default, Option<string?> rate = default, Option<string?> unitLabel = default)
        {
            // Read passes in the Options it built, and an omitted argument gets the same default
            // Option that Read starts from for a key that never appears. Any later assignment
            // through a property setter wraps the value in a new Option, so even assigning null
            // marks that field as supplied, and WriteProperties will then throw for desc, rate or
            // unitLabel.
            DescOption = desc;
            UnitOption = unit;
            RateOption = rate;
            UnitLabelOption = unitLabel;
        }

        /// <summary>
        /// Used to track the state of Unit
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Unit?> UnitOption { get; private set; }

        /// <summary>
        /// Get or Set Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit? Unit { get { return this.UnitOption.Value; } set { this.UnitOption = new Option<Unit?>(value); } }

        /// <summary>
        /// Used to track the state of Desc
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DescOption { get; private set; }

        /// <summary>
        /// Get or Set Desc
        /// </summary>
        [JsonPropertyName("desc")]
        public string? Desc { get { return this.DescOption.Value; } set { this.DescOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Rate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RateOption { get; private set; }

        /// <summary>
        /// Unit Rate in halalat
        /// </summary>
        /// <value>Unit Rate in halalat</value>
        [JsonPropertyName("rate")]
        public string? Rate { get { return this.RateOption.Value; } set { this.RateOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of UnitLabel
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> UnitLabelOption { get; private set; }

        /// <summary>
        /// Get or Set UnitLabel
        /// </summary>
        [JsonPropertyName("unitLabel")]
        public string? UnitLabel { get { return this.UnitLabelOption.Value; } set { this.UnitLabelOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append with a null value adds nothing, so an unset or null field
            // prints as its label followed by nothing; this text is for reading and is not the
            // JSON form.
            StringBuilder sb = new StringBuilder();
            sb.Append("class VariationNewItem {\n");
            sb.Append("  Desc: ").Append(Desc).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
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
            // Desc fails only above 500 characters; exactly 500 passes because the test is
            // strictly greater than. Validate is an iterator, so each check runs only as the
            // caller enumerates the results.
            if (Desc != null && Desc.Length > 500)
                yield return new ValidationResult("Invalid value for Desc, length must be less than 500.", new [] { "Desc" });

            // A 13-digit Rate fails both this length test and the pattern below, so the same
            // member can get two results.
            if (Rate != null && Rate.Length > 12)
                yield return new ValidationResult("Invalid value for Rate, length must be less than 12.", new [] { "Rate" });

            // Rate (string) pattern
            Regex regexRate = new Regex(@"^\d{1,12}$", RegexOptions.CultureInvariant);
            // The pattern takes 1 to 12 digit characters and nothing else: "1500" passes, while
            // "15.00", "-5" and "" fail. Rate is therefore a whole number of halalat held as text.
            if (this.RateOption.Value != null && !regexRate.Match(this.RateOption.Value).Success)
                yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });

            // UnitLabel must be 1 to 20 characters; 20 is accepted and 21 is not.
            if (UnitLabel != null && UnitLabel.Length > 20)
                yield return new ValidationResult("Invalid value for UnitLabel, length must be less than 20.", new [] { "UnitLabel" });

            // Only the empty string is shorter than 1, so this rejects "" while a null (unset)
            // label passes both label checks.
            if (UnitLabel != null && UnitLabel.Length < 1)
                yield return new ValidationResult("Invalid value for UnitLabel, length must be greater than 1.", new [] { "UnitLabel" });
        }
    }

    /// <summary>
    /// A Json converter for type VariationNewItem
    /// </summary>
    public class VariationNewItemJsonConverter : JsonConverter<VariationNewItem>
    {
        /// <summary>
        /// Deserializes json to <see cref="VariationNewItem"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override VariationNewItem Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to find its matching end token and to pick out only
            // the properties directly inside it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token; any other token makes Read throw
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field stays at its default Option unless its key is found, which is what lets
            // missing keys stay unset.
            Option<string?> desc = default;
            Option<Unit?> unit = default;
            Option<string?> rate = default;
            Option<string?> unitLabel = default;

            while (utf8JsonReader.Read())
            {
                // A nested object or array closes at a greater depth, so only the end token at the
                // starting depth stops the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the start are read. Values of unknown keys
                // are not skipped, so the loop walks through their tokens, and any property names
                // nested in them fail this depth test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token so the calls below read the
                    // value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "desc":
                            // GetString returns null for a JSON null, which the checks after the
                            // loop reject, and it throws InvalidOperationException for a number or
                            // other non-string token. A repeated key overwrites the earlier value.
                            desc = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // Unit goes through the serializer with the caller's options, so
                            // whatever converter those options give for Unit decides which values
                            // are accepted. The call leaves the reader on the value's last token,
                            // ready for the next Read.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "rate":
                            // Rate must be a JSON string: "1500" is accepted, while the number
                            // 1500 throws. Its length and pattern are not checked here, only in
                            // Validate.
                            rate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unitLabel":
                            unitLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored without error.
                        default:
                            break;
                    }
                }
            }

            // A key present with a JSON null is refused rather than kept as a set Option holding
            // null; an absent key leaves its Option unset and passes.
            if (desc.IsSet && desc.Value == null)
                throw new ArgumentNullException(nameof(desc), "Property is not nullable for class VariationNewItem.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class VariationNewItem.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class VariationNewItem.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class VariationNewItem.");

            return new VariationNewItem(desc, unit, rate, unitLabel);
        }

        /// <summary>
        /// Serializes a <see cref="VariationNewItem"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationNewItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, VariationNewItem variationNewItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write wraps WriteProperties in the object's braces. WriteProperties alone emits bare
            // properties, so a caller that has already opened an object can add these into it.
            writer.WriteStartObject();

            WriteProperties(writer, variationNewItem, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="VariationNewItem"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationNewItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, VariationNewItem variationNewItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // A field that is set but null throws before any property is written, so no partial
            // set of properties is left in the writer from this call.
            if (variationNewItem.DescOption.IsSet && variationNewItem.Desc == null)
                throw new ArgumentNullException(nameof(variationNewItem.Desc), "Property is required for class VariationNewItem.");

            if (variationNewItem.RateOption.IsSet && variationNewItem.Rate == null)
                throw new ArgumentNullException(nameof(variationNewItem.Rate), "Property is required for class VariationNewItem.");

            if (variationNewItem.UnitLabelOption.IsSet && variationNewItem.UnitLabel == null)
                throw new ArgumentNullException(nameof(variationNewItem.UnitLabel), "Property is required for class VariationNewItem.");

            // Unset fields are left out entirely rather than written as null, so reading the
            // output back leaves them unset again.
            if (variationNewItem.DescOption.IsSet)
                writer.WriteString("desc", variationNewItem.Desc);

            if (variationNewItem.UnitOption.IsSet)
            {
                // The ! asserts that a set Unit holds a value, because .Value on an empty nullable
                // throws InvalidOperationException. The text written is whatever
                // UnitValueConverter.ToJsonValue returns, not the serializer options used on read.
                string unitRawValue = Talrara.Generated.Model.UnitValueConverter.ToJsonValue(variationNewItem.Unit!.Value)!;
                writer.WriteString("unit", unitRawValue);
            }

            if (variationNewItem.RateOption.IsSet)
            {
                // Rate is written as a JSON string, the token type Read expects for it.
                writer.WriteString("rate", variationNewItem.Rate);
            }

            if (variationNewItem.UnitLabelOption.IsSet)
                writer.WriteString("unitLabel", variationNewItem.UnitLabel);
        }
    }
}
