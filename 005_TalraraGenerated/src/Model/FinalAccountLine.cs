/*
 * Holds one line of a final account, with its figures carried as numeric strings, and converts it
 * to and from JSON. FinalAccountLineJsonConverter.Read walks the tokens of one object and records
 * each known property in an Option, so a missing property can be told apart from a JSON null. It
 * then rejects missing or null required fields before calling the constructor. Write wraps
 * WriteProperties, which checks for nulls first and then writes the fields in a fixed order,
 * adding unitLabel only when its Option is set. Validate checks the numeric strings separately
 * against decimal or integer patterns and yields one result for each failing field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// FinalAccountLine
    /// </summary>
    public class FinalAccountLine : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinalAccountLine" /> class.
        /// </summary>
        /// <param name="code">code (required).</param>
        /// <param name="desc">desc (required).</param>
        /// <param name="unit">unit (required).</param>
        /// <param name="contract">contract (required).</param>
        /// <param name="variation">variation (required).</param>
        /// <param name="effective">effective (required).</param>
        /// <param name="final">final (required).</param>
        /// <param name="certified">certified (required).</param>
        /// <param name="rate">rate (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="unitLabel">unitLabel.</param>
        [JsonConstructor]
        public FinalAccountLine(string code, string desc, Unit unit, string contract, string variation, string effective, string final, string certified, string rate, string amount, Option<string> unitLabel = default)
        {
            // Stores the arguments as given without checking them, so null strings are accepted
            // here and only caught later, by Validate's pattern checks skipping them or by
            // WriteProperties throwing.
            Code = code;
            Desc = desc;
            Unit = unit;
            Contract = contract;
            Variation = variation;
            Effective = effective;
            Final = final;
            Certified = certified;
            Rate = rate;
            Amount = amount;
            // The Option is kept rather than unwrapped, so an omitted unitLabel stays distinct
            // from one that was supplied. That distinction decides whether WriteProperties emits
            // the unitLabel property at all.
            UnitLabelOption = unitLabel;
        }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit Unit { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets Desc
        /// </summary>
        [JsonPropertyName("desc")]
        public string Desc { get; set; }

        /// <summary>
        /// Gets or Sets Contract
        /// </summary>
        [JsonPropertyName("contract")]
        public string Contract { get; set; }

        /// <summary>
        /// Gets or Sets Variation
        /// </summary>
        [JsonPropertyName("variation")]
        public string Variation { get; set; }

        /// <summary>
        /// Gets or Sets Effective
        /// </summary>
        [JsonPropertyName("effective")]
        public string Effective { get; set; }

        /// <summary>
        /// Gets or Sets Final
        /// </summary>
        [JsonPropertyName("final")]
        public string Final { get; set; }

        /// <summary>
        /// Gets or Sets Certified
        /// </summary>
        [JsonPropertyName("certified")]
        public string Certified { get; set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Used to track if the property <see cref="UnitLabel" /> has been set (and its json value).
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonPropertyName("unitLabel")]
        public string UnitLabel { get { return this.UnitLabelOption; } set { this.UnitLabelOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text dump with one labelled field per line. A null string field
            // appends nothing, so only its label and the line break appear.
            StringBuilder sb = new StringBuilder();
            sb.Append("class FinalAccountLine {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Desc: ").Append(Desc).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Contract: ").Append(Contract).Append("\n");
            sb.Append("  Variation: ").Append(Variation).Append("\n");
            sb.Append("  Effective: ").Append(Effective).Append("\n");
            sb.Append("  Final: ").Append(Final).Append("\n");
            sb.Append("  Certified: ").Append(Certified).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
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
            // Validation is lazy: results are produced only as the caller enumerates them. Each
            // check below is independent, so every failing field yields its own result. A null
            // Code is skipped here, and only an empty string such as "" produces a result.
            if (this.Code != null)
            {
                if (this.Code.Length < 1)
                {
                    yield return new ValidationResult("Invalid value for Code, length must be greater than 1.", new [] { "Code" });
                }
            }

            // Contract (string) pattern
            Regex regexContract = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // The pattern accepts an optional minus sign, one or more digits, and an optional
            // fraction with at least one digit. For example "12", "-3.50" and "0.5" pass, while
            // "1.", ".5", "+1" and "1e3" each yield a result. A null value skips the check, so
            // only a present value can fail.
            if (this.Contract != null && !regexContract.Match(this.Contract).Success)
            {
                yield return new ValidationResult("Invalid value for Contract, must match a pattern of " + regexContract, new [] { "Contract" });
            }

            // Variation (string) pattern
            Regex regexVariation = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Variation follows the same decimal pattern and null rule as Contract.
            if (this.Variation != null && !regexVariation.Match(this.Variation).Success)
            {
                yield return new ValidationResult("Invalid value for Variation, must match a pattern of " + regexVariation, new [] { "Variation" });
            }

            // Effective (string) pattern
            Regex regexEffective = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Effective follows the same decimal pattern and null rule as Contract.
            if (this.Effective != null && !regexEffective.Match(this.Effective).Success)
            {
                yield return new ValidationResult("Invalid value for Effective, must match a pattern of " + regexEffective, new [] { "Effective" });
            }

            // Final (string) pattern
            Regex regexFinal = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Final follows the same decimal pattern and null rule as Contract.
            if (this.Final != null && !regexFinal.Match(this.Final).Success)
            {
                yield return new ValidationResult("Invalid value for Final, must match a pattern of " + regexFinal, new [] { "Final" });
            }

            // Certified (string) pattern
            Regex regexCertified = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Certified follows the same decimal pattern and null rule as Contract.
            if (this.Certified != null && !regexCertified.Match(this.Certified).Success)
            {
                yield return new ValidationResult("Invalid value for Certified, must match a pattern of " + regexCertified, new [] { "Certified" });
            }

            // Rate (string) pattern
            Regex regexRate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Rate uses an integer-only pattern, unlike the decimal fields above. For example
            // "150" and "-7" pass, but "1.5" yields a result.
            if (this.Rate != null && !regexRate.Match(this.Rate).Success)
            {
                yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });
            }

            // Amount (string) pattern
            Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Amount shares Rate's integer-only rule. For example "2500" passes and "2500.00"
            // yields a result.
            if (this.Amount != null && !regexAmount.Match(this.Amount).Success)
            {
                yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A Converter for <see cref="FinalAccountLine"/>.
    /// </summary>
    public class FinalAccountLineJsonConverter : JsonConverter<FinalAccountLine>
    {
        /// <summary>
        /// Deserializes json to <see cref="FinalAccountLine"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override FinalAccountLine Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the depth of the opening token so the loop can tell this object's own
            // property names, one level deeper, and its own closing token, at the same depth, from
            // anything nested. For a top-level object the start is at depth 0 and its property
            // names at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. Any other token, such as a bare string or
            // number, raises JsonException before anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts as a default Option, and the required checks after the loop rely
            // on a field that never appeared in the JSON still reading as not set.
            Option<string> code = default;
            Option<string> desc = default;
            Option<Unit?> unit = default;
            Option<string> contract = default;
            Option<string> variation = default;
            Option<string> effective = default;
            Option<string> final = default;
            Option<string> certified = default;
            Option<string> rate = default;
            Option<string> amount = default;
            Option<string> unitLabel = default;

            // Unknown properties reach the default case without their values being skipped, so
            // those values are read token by token on later passes. The depth test keeps property
            // names inside such nested values from being taken as fields of this object.
            while (utf8JsonReader.Read())
            {
                // The loop ends only at the closing token whose depth matches the opening one, so
                // closing tokens of nested values pass through.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value, so each case below
                    // reads the value token.
                    utf8JsonReader.Read();

                    // A property name that appears twice overwrites the earlier value, so the last
                    // occurrence wins.
                    switch (propertyName)
                    {
                        case "code":
                            // GetString returns null for a JSON null, which is stored as a set
                            // Option holding null and rejected after the loop. A number or other
                            // non-string token makes GetString throw InvalidOperationException.
                            code = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "desc":
                            desc = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // The unit value is handed to the serializer with the same options, so
                            // whichever converter is registered for Unit reads it. The reader is
                            // left on the value's last token, which keeps the loop in step.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "contract":
                            contract = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "variation":
                            variation = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "effective":
                            effective = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "final":
                            final = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "certified":
                            certified = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "rate":
                            rate = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            amount = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unitLabel":
                            unitLabel = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing required fields are checked first, in this fixed order, so the first absent
            // one is the one reported. For example, an object lacking both code and desc fails on
            // code.
            if (!code.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(code));

            if (!desc.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(desc));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(unit));

            if (!contract.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(contract));

            if (!variation.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(variation));

            if (!effective.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(effective));

            if (!final.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(final));

            if (!certified.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(certified));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(rate));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountLine.", nameof(amount));

            // Fields that are present but null are rejected next. unitLabel may be absent, but if
            // it is present it may not be null.
            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class FinalAccountLine.");

            if (desc.IsSet && desc.Value == null)
                throw new ArgumentNullException(nameof(desc), "Property is not nullable for class FinalAccountLine.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class FinalAccountLine.");

            if (contract.IsSet && contract.Value == null)
                throw new ArgumentNullException(nameof(contract), "Property is not nullable for class FinalAccountLine.");

            if (variation.IsSet && variation.Value == null)
                throw new ArgumentNullException(nameof(variation), "Property is not nullable for class FinalAccountLine.");

            if (effective.IsSet && effective.Value == null)
                throw new ArgumentNullException(nameof(effective), "Property is not nullable for class FinalAccountLine.");

            if (final.IsSet && final.Value == null)
                throw new ArgumentNullException(nameof(final), "Property is not nullable for class FinalAccountLine.");

            if (certified.IsSet && certified.Value == null)
                throw new ArgumentNullException(nameof(certified), "Property is not nullable for class FinalAccountLine.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class FinalAccountLine.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class FinalAccountLine.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class FinalAccountLine.");

            // unit.Value!.Value! unwraps both the Option and the nullable, and the two unit checks
            // above ensure that succeeds. unitLabel is passed as the Option itself, so whether it
            // was set carries over to the instance.
            return new FinalAccountLine(code.Value!, desc.Value!, unit.Value!.Value!, contract.Value!, variation.Value!, effective.Value!, final.Value!, certified.Value!, rate.Value!, amount.Value!, unitLabel);
        }

        /// <summary>
        /// Serializes a <see cref="FinalAccountLine"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccountLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, FinalAccountLine finalAccountLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only the fields, so this method supplies the surrounding
            // object start and end.
            writer.WriteStartObject();

            WriteProperties(writer, finalAccountLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="FinalAccountLine"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccountLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, FinalAccountLine finalAccountLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before any property is written, so a null field throws after the
            // object start but before any property appears. Unit has no null check because it is a
            // value type here, as the nullable unwrapping in Read shows.
            if (finalAccountLine.Code == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Code), "Property is required for class FinalAccountLine.");

            if (finalAccountLine.Desc == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Desc), "Property is required for class FinalAccountLine.");

            if (finalAccountLine.Contract == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Contract), "Property is required for class FinalAccountLine.");

            if (finalAccountLine.Variation == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Variation), "Property is required for class FinalAccountLine.");

            if (finalAccountLine.Effective == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Effective), "Property is required for class FinalAccountLine.");

            if (finalAccountLine.Final == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Final), "Property is required for class FinalAccountLine.");

            if (finalAccountLine.Certified == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Certified), "Property is required for class FinalAccountLine.");

            if (finalAccountLine.Rate == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Rate), "Property is required for class FinalAccountLine.");

            if (finalAccountLine.Amount == null)
                throw new ArgumentNullException(nameof(finalAccountLine.Amount), "Property is required for class FinalAccountLine.");

            // unitLabel is optional: an unset Option passes, while a set Option whose value is
            // null throws.
            if (finalAccountLine.UnitLabelOption.IsSet && finalAccountLine.UnitLabel == null)
                throw new ArgumentNullException(nameof(finalAccountLine.UnitLabel), "Property is required for class FinalAccountLine.");

            writer.WriteString("code", finalAccountLine.Code);

            writer.WriteString("desc", finalAccountLine.Desc);

            // Unit is written as a string produced by UnitValueConverter, not through the
            // serializer options that Read uses for it.
            string unitRawValue = UnitValueConverter.ToJsonValue(finalAccountLine.Unit);
            writer.WriteString("unit", unitRawValue);
            writer.WriteString("contract", finalAccountLine.Contract);

            writer.WriteString("variation", finalAccountLine.Variation);

            writer.WriteString("effective", finalAccountLine.Effective);

            writer.WriteString("final", finalAccountLine.Final);

            writer.WriteString("certified", finalAccountLine.Certified);

            writer.WriteString("rate", finalAccountLine.Rate);

            writer.WriteString("amount", finalAccountLine.Amount);

            // unitLabel is left out entirely when unset, so a line read without unitLabel is
            // written back without it.
            if (finalAccountLine.UnitLabelOption.IsSet)
                writer.WriteString("unitLabel", finalAccountLine.UnitLabel);
        }
    }
}
