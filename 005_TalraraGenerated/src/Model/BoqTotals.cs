/*
 * Carries a totals record made of amounts held as strings (which Validate expects to be signed
 * whole numbers), a timestamp, and an optional nested filtered record, and converts it to and from
 * JSON. BoqTotalsJsonConverter.Read walks only the direct properties of the current JSON object
 * and collects each one into an Option. It then rejects absent required keys and explicit nulls
 * before calling the constructor. The three optional values keep that Option state inside the
 * model, so Write emits such a key only when it was read or assigned. A key assigned null makes
 * WriteProperties throw. Validate checks the digit pattern separately; neither the constructor nor
 * the converter runs it.
 */
using System;
using System.Net.Mime;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// BoqTotals
    /// </summary>
    public class BoqTotals : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BoqTotals" /> class.
        /// </summary>
        [JsonConstructor]
        public BoqTotals(string contractValue, string variationValue, string effectiveValue, string executedValue, DateTimeOffset asOf, Option<string?> enteredValue = default, Option<string?> valueGap = default, Option<BoqFilteredTotals?> filtered = default)
        {
            // Required values are stored exactly as given, with no null or pattern check here; the
            // converter and Validate are the places where those rules are enforced.
            ContractValue = contractValue;
            VariationValue = variationValue;
            EffectiveValue = effectiveValue;
            ExecutedValue = executedValue;
            AsOf = asOf;
            // Optional values are stored as Option wrappers rather than bare values. This keeps
            // the difference between a key that was never supplied and one that was supplied, and
            // WriteProperties uses it to write only set options.
            EnteredValueOption = enteredValue;
            ValueGapOption = valueGap;
            FilteredOption = filtered;
        }

        /// <summary>
        /// Gets or Sets ContractValue
        /// </summary>
        [JsonPropertyName("contractValue")]
        public string ContractValue { get; set; }

        /// <summary>
        /// Gets or Sets VariationValue
        /// </summary>
        [JsonPropertyName("variationValue")]
        public string VariationValue { get; set; }

        /// <summary>
        /// Gets or Sets EffectiveValue
        /// </summary>
        [JsonPropertyName("effectiveValue")]
        public string EffectiveValue { get; set; }

        /// <summary>
        /// Gets or Sets ExecutedValue
        /// </summary>
        [JsonPropertyName("executedValue")]
        public string ExecutedValue { get; set; }

        /// <summary>
        /// Gets or Sets AsOf
        /// </summary>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Used to track the state of EnteredValue
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> EnteredValueOption { get; private set; }

        /// <summary>
        /// Gets or Sets EnteredValue
        /// </summary>
        [JsonPropertyName("enteredValue")]
        public string? EnteredValue { get { return EnteredValueOption.Value; } set { EnteredValueOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of ValueGap
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ValueGapOption { get; private set; }

        /// <summary>
        /// Gets or Sets ValueGap
        /// </summary>
        [JsonPropertyName("valueGap")]
        public string? ValueGap { get { return ValueGapOption.Value; } set { ValueGapOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Filtered
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BoqFilteredTotals?> FilteredOption { get; private set; }

        /// <summary>
        /// Gets or Sets Filtered
        /// </summary>
        [JsonPropertyName("filtered")]
        public BoqFilteredTotals? Filtered { get { return FilteredOption.Value; } set { FilteredOption = new Option<BoqFilteredTotals?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null string appends as nothing. AsOf and Filtered go through their own ToString,
            // so AsOf here follows the current culture rather than the converter's fixed
            // AsOfFormat.
            StringBuilder sb = new StringBuilder();
            sb.Append("class BoqTotals {\n");
            sb.Append("  ContractValue: ").Append(ContractValue).Append("\n");
            sb.Append("  VariationValue: ").Append(VariationValue).Append("\n");
            sb.Append("  EffectiveValue: ").Append(EffectiveValue).Append("\n");
            sb.Append("  ExecutedValue: ").Append(ExecutedValue).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  EnteredValue: ").Append(EnteredValue).Append("\n");
            sb.Append("  ValueGap: ").Append(ValueGap).Append("\n");
            sb.Append("  Filtered: ").Append(Filtered).Append("\n");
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
            // ContractValue (string) pattern
            if (ContractValue is not null)
            {
                // Because Validate is an iterator, each check runs only as the caller enumerates
                // the results. Each amount must be an optional leading minus followed by one or
                // more digits and nothing else. For example, "-1250" and "0" pass, while "12.50",
                // "1,000", "+5" and the empty string each yield a result. A null required value
                // skips the test, so Validate alone does not report it.
                Regex regexContractValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexContractValue.Match(ContractValue).Success)
                {
                    // Concatenating the Regex appends its pattern text, so the message ends with
                    // the pattern itself; the member name lets a validator attach the error to
                    // ContractValue.
                    yield return new ValidationResult("Invalid value for ContractValue, must match a pattern of " + regexContractValue, new [] { "ContractValue" });
                }
            }

            // VariationValue (string) pattern
            if (VariationValue is not null)
            {
                // Same rule as ContractValue. No check stops the iteration, so if several amounts
                // fail, each one yields its own result.
                Regex regexVariationValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexVariationValue.Match(VariationValue).Success)
                {
                    yield return new ValidationResult("Invalid value for VariationValue, must match a pattern of " + regexVariationValue, new [] { "VariationValue" });
                }
            }

            // EffectiveValue (string) pattern
            if (EffectiveValue is not null)
            {
                // Same pattern test for EffectiveValue; a null value yields nothing.
                Regex regexEffectiveValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexEffectiveValue.Match(EffectiveValue).Success)
                {
                    yield return new ValidationResult("Invalid value for EffectiveValue, must match a pattern of " + regexEffectiveValue, new [] { "EffectiveValue" });
                }
            }

            // ExecutedValue (string) pattern
            if (ExecutedValue is not null)
            {
                // Same pattern test for ExecutedValue.
                Regex regexExecutedValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexExecutedValue.Match(ExecutedValue).Success)
                {
                    yield return new ValidationResult("Invalid value for ExecutedValue, must match a pattern of " + regexExecutedValue, new [] { "ExecutedValue" });
                }
            }

            // EnteredValue (string) pattern
            Regex regexEnteredValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // For the optional values the check reads through the Option. An unset value and a
            // value set to null both skip the pattern test, so omission never produces an error.
            if (EnteredValueOption.Value is not null)
            {
                if (!regexEnteredValue.Match(EnteredValueOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for EnteredValue, must match a pattern of " + regexEnteredValue, new [] { "EnteredValue" });
                }
            }

            // ValueGap (string) pattern
            Regex regexValueGap = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Same test for ValueGap; as with EnteredValue, an unset or null value produces no
            // result.
            if (ValueGapOption.Value is not null)
            {
                if (!regexValueGap.Match(ValueGapOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for ValueGap, must match a pattern of " + regexValueGap, new [] { "ValueGap" });
                }
            }

            // AsOf and Filtered carry no rule. A record whose six strings all match, or are null,
            // yields an empty sequence.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="BoqTotals" />
    /// </summary>
    public class BoqTotalsJsonConverter : JsonConverter<BoqTotals>
    {
        /// <summary>
        /// The format to use to serialize AsOf
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="BoqTotals" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override BoqTotals Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is the reference both for ending the loop and for
            // recognising direct properties, which sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A token that is neither an object start nor an array start, such as a bare string,
            // fails with JsonException before anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its key is read. After the loop, IsSet
            // therefore tells whether the key appeared at all, separately from whether its value
            // was null.
            Option<string?> contractValue = default;
            Option<string?> variationValue = default;
            Option<string?> effectiveValue = default;
            Option<string?> executedValue = default;
            Option<DateTimeOffset?> asOf = default;
            Option<string?> enteredValue = default;
            Option<string?> valueGap = default;
            Option<BoqFilteredTotals?> filtered = default;

            while (utf8JsonReader.Read())
            {
                // The loop ends at the closing token whose depth equals the opening one. Closing
                // tokens of nested objects or arrays are deeper, so they pass through without
                // ending the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but an array holds no property names directly inside
                // it. Nothing is collected, and the required checks below then throw for
                // contractValue.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start count. Values of unknown keys are
                // not skipped, so the loop steps through their inner tokens, and any property
                // names inside them are deeper and ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token that the switch reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "contractValue":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a number or other non-string token. So
                            // "contractValue": 1250 fails here, while "contractValue": null is
                            // caught later as a null.
                            contractValue = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "variationValue":
                            variationValue = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "effectiveValue":
                            effectiveValue = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "executedValue":
                            executedValue = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "asOf":
                            // Delegates to the serializer with the caller's options, so any
                            // DateTimeOffset converter registered there decides which text is
                            // accepted.
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "enteredValue":
                            enteredValue = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "valueGap":
                            valueGap = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "filtered":
                            // The nested object is read whole by the serializer, which leaves the
                            // reader on its closing brace, so the loop resumes after it.
                            filtered = new Option<BoqFilteredTotals?>(JsonSerializer.Deserialize<BoqFilteredTotals?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored rather than rejected.
                        default:
                            break;
                    }
                }
            }

            // Missing required keys raise ArgumentException, not JsonException. All presence
            // checks run before the null checks, so a body that lacks contractValue and carries a
            // null variationValue reports contractValue.
            if (!contractValue.IsSet)
                throw new ArgumentException("Property is required for class BoqTotals.", nameof(contractValue));

            if (!variationValue.IsSet)
                throw new ArgumentException("Property is required for class BoqTotals.", nameof(variationValue));

            if (!effectiveValue.IsSet)
                throw new ArgumentException("Property is required for class BoqTotals.", nameof(effectiveValue));

            if (!executedValue.IsSet)
                throw new ArgumentException("Property is required for class BoqTotals.", nameof(executedValue));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class BoqTotals.", nameof(asOf));

            // A key present with JSON null is rejected with ArgumentNullException, even though the
            // Option types allow null.
            if (contractValue.IsSet && contractValue.Value == null)
                throw new ArgumentNullException(nameof(contractValue), "Property is not nullable for class BoqTotals.");

            if (variationValue.IsSet && variationValue.Value == null)
                throw new ArgumentNullException(nameof(variationValue), "Property is not nullable for class BoqTotals.");

            if (effectiveValue.IsSet && effectiveValue.Value == null)
                throw new ArgumentNullException(nameof(effectiveValue), "Property is not nullable for class BoqTotals.");

            if (executedValue.IsSet && executedValue.Value == null)
                throw new ArgumentNullException(nameof(executedValue), "Property is not nullable for class BoqTotals.");

            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class BoqTotals.");

            // For the optional keys, omission passes but an explicit null throws: no enteredValue
            // key is fine, while "enteredValue": null fails here.
            if (enteredValue.IsSet && enteredValue.Value == null)
                throw new ArgumentNullException(nameof(enteredValue), "Property is not nullable for class BoqTotals.");

            if (valueGap.IsSet && valueGap.Value == null)
                throw new ArgumentNullException(nameof(valueGap), "Property is not nullable for class BoqTotals.");

            if (filtered.IsSet && filtered.Value == null)
                throw new ArgumentNullException(nameof(filtered), "Property is not nullable for class BoqTotals.");

            // asOf is unwrapped twice, first from the Option and then from the nullable
            // DateTimeOffset. The three optional values are passed as their Options so the new
            // object keeps whether each key appeared.
            return new BoqTotals(contractValue.Value!, variationValue.Value!, effectiveValue.Value!, executedValue.Value!, asOf.Value!.Value!, enteredValue, valueGap, filtered);
        }

        /// <summary>
        /// Serializes a <see cref="BoqTotals" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="boqTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BoqTotals boqTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits the members between these braces; when it throws on a null
            // value, the opening brace has already been written.
            writer.WriteStartObject();

            WriteProperties(writer, boqTotals, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BoqTotals" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="boqTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, BoqTotals boqTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks finish before the first property is written, so a failure emits no
            // member.
            if (boqTotals.ContractValue == null)
                throw new ArgumentNullException(nameof(boqTotals.ContractValue), "Property is required for class BoqTotals.");

            if (boqTotals.VariationValue == null)
                throw new ArgumentNullException(nameof(boqTotals.VariationValue), "Property is required for class BoqTotals.");

            if (boqTotals.EffectiveValue == null)
                throw new ArgumentNullException(nameof(boqTotals.EffectiveValue), "Property is required for class BoqTotals.");

            if (boqTotals.ExecutedValue == null)
                throw new ArgumentNullException(nameof(boqTotals.ExecutedValue), "Property is required for class BoqTotals.");

            // An optional value that is set but null is rejected. Setting EnteredValue to null
            // after construction wraps null in a set Option, so Write then throws here instead of
            // omitting the key.
            if (boqTotals.EnteredValueOption.IsSet && boqTotals.EnteredValue == null)
                throw new ArgumentNullException(nameof(boqTotals.EnteredValue), "Property is required for class BoqTotals.");

            if (boqTotals.ValueGapOption.IsSet && boqTotals.ValueGap == null)
                throw new ArgumentNullException(nameof(boqTotals.ValueGap), "Property is required for class BoqTotals.");

            if (boqTotals.FilteredOption.IsSet && boqTotals.Filtered == null)
                throw new ArgumentNullException(nameof(boqTotals.Filtered), "Property is required for class BoqTotals.");

            // Amounts are written as JSON strings, not numbers, matching Read, which only takes
            // string tokens for them.
            writer.WriteString("contractValue", boqTotals.ContractValue);

            writer.WriteString("variationValue", boqTotals.VariationValue);

            writer.WriteString("effectiveValue", boqTotals.EffectiveValue);

            writer.WriteString("executedValue", boqTotals.ExecutedValue);

            // AsOf is written with AsOfFormat under the invariant culture: seven fractional-second
            // digits followed by the offset, such as +02:00. This bypasses any DateTimeOffset
            // converter in the options, which Read does use.
            writer.WriteString("asOf", boqTotals.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Optional keys are written only when their Option is set, so a record read without
            // enteredValue is written back without it.
            if (boqTotals.EnteredValueOption.IsSet)
                writer.WriteString("enteredValue", boqTotals.EnteredValue);

            if (boqTotals.ValueGapOption.IsSet)
                writer.WriteString("valueGap", boqTotals.ValueGap);

            if (boqTotals.FilteredOption.IsSet)
            {
                // Filtered goes through the serializer with the same options, so whatever those
                // options hold for its type decides its JSON shape.
                writer.WritePropertyName("filtered");
                JsonSerializer.Serialize(writer, boqTotals.Filtered, jsonSerializerOptions);
            }
        }
    }
}
