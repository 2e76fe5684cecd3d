/*
 * Holds one line made of a code, a description, a Unit value, three quantity strings (prevQty,
 * curQty, cumQty), a rate and an amount, all required, plus an optional unit label, and maps it to
 * and from JSON by hand. The unit label lives in an Option so the object remembers whether it was
 * supplied. Validation is kept apart from conversion: Read and WriteProperties check only presence
 * and nullness, so a string such as "abc" for rate round-trips through JSON and is reported only
 * when Validate runs. The Unit is read through the serializer options but written through
 * UnitValueConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// IpcLine
    /// </summary>
    public class IpcLine : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcLine" /> class.
        /// </summary>
        /// <param name="code">code (required).</param>
        /// <param name="desc">desc (required).</param>
        /// <param name="unit">unit (required).</param>
        /// <param name="prevQty">prevQty (required).</param>
        /// <param name="curQty">curQty (required).</param>
        /// <param name="cumQty">cumQty (required).</param>
        /// <param name="rate">rate (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="unitLabel">unitLabel.</param>
        [JsonConstructor]
        public IpcLine(string code, string desc, Unit unit, string prevQty, string curQty, string cumQty, string rate, string amount, Option<string> unitLabel = default)
        {
            // The constructor stores values without checking them; the pattern rules apply only
            // when Validate is called and the null rules only in the converter.
            Code = code;
            Desc = desc;
            // Unit is not wrapped in an Option or null-checked anywhere in this file, unlike the
            // strings; the reader makes sure it is set before calling here.
            Unit = unit;
            PrevQty = prevQty;
            CurQty = curQty;
            CumQty = cumQty;
            Rate = rate;
            Amount = amount;
            // Omitting unitLabel leaves the default Option, which the writer treats as absent and
            // does not emit.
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
        /// Gets or Sets PrevQty
        /// </summary>
        [JsonPropertyName("prevQty")]
        public string PrevQty { get; set; }

        /// <summary>
        /// Gets or Sets CurQty
        /// </summary>
        [JsonPropertyName("curQty")]
        public string CurQty { get; set; }

        /// <summary>
        /// Gets or Sets CumQty
        /// </summary>
        [JsonPropertyName("cumQty")]
        public string CumQty { get; set; }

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
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonPropertyName("unitLabel")]
        public string UnitLabel { get { return this.UnitLabelOption.Value; } set { this.UnitLabelOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump of all fields, one per line, in constructor order.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IpcLine {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Desc: ").Append(Desc).Append("\n");
            // Append uses Unit's own ToString, which need not match the JSON text produced by
            // UnitValueConverter.
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  PrevQty: ").Append(PrevQty).Append("\n");
            sb.Append("  CurQty: ").Append(CurQty).Append("\n");
            sb.Append("  CumQty: ").Append(CumQty).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            // UnitLabel is read through its Option here whether or not it was ever set.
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

            // Each rule skips a null property, so a missing value produces no validation result;
            // nulls are rejected only in the converter.
            if (this.Code != null)
            {
                // Only the empty string fails this test; a Code of length 1 or more, such as "A",
                // passes.
                if (this.Code.Length < 1)
                {
                    yield return new ValidationResult("Invalid value for Code, length must be greater than 1.", new [] { "Code" });
                }

            }

            if (this.PrevQty != null)
            {
                // Quantities accept an optional leading minus, one or more digits, and an optional
                // fraction with at least one digit after the point: "12", "-3.5" and "0.25" pass,
                // while "1.", ".5", "+2", "1,5" and "1e3" fail.
                Regex regexPrevQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                // In .NET, \d without RegexOptions.ECMAScript matches any Unicode decimal digit,
                // and $ also matches before a final newline, so "12\n" passes this test.
                if (!regexPrevQty.Match(this.PrevQty).Success)
                {
                    // The result names the property so callers can attach the message to that
                    // member; the pattern's text is appended through Regex.ToString.
                    yield return new ValidationResult("Invalid value for PrevQty, must match a pattern of " + regexPrevQty, new [] { "PrevQty" });
                }

            }

            // Same rule as PrevQty, checked on its own, so each bad quantity yields its own
            // result.
            if (this.CurQty != null)
            {
                Regex regexCurQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexCurQty.Match(this.CurQty).Success)
                {
                    yield return new ValidationResult("Invalid value for CurQty, must match a pattern of " + regexCurQty, new [] { "CurQty" });
                }

            }

            // The three quantities are not compared with each other here, so a CumQty that differs
            // from PrevQty plus CurQty still passes.
            if (this.CumQty != null)
            {
                Regex regexCumQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexCumQty.Match(this.CumQty).Success)
                {
                    yield return new ValidationResult("Invalid value for CumQty, must match a pattern of " + regexCumQty, new [] { "CumQty" });
                }

            }

            if (this.Rate != null)
            {
                // Rate and Amount must be whole numbers with an optional minus: "1250" and "-40"
                // pass, while "12.50" and "" fail.
                Regex regexRate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexRate.Match(this.Rate).Success)
                {
                    yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });
                }

            }

            // Amount is checked only for its format; nothing here relates it to Rate or the
            // quantities.
            if (this.Amount != null)
            {
                Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexAmount.Match(this.Amount).Success)
                {
                    yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
                }

            }

            // Results are yielded lazily and independently, so one enumeration can report several
            // failures, one per broken rule.
            yield break;
        }
    }

    /// <summary>
    /// A Custom JSON converter for the <see cref="IpcLine" />.
    /// </summary>
    public class IpcLineJsonConverter : JsonConverter<IpcLine>
    {
        /// <summary>
        /// Deserializes json to <see cref="IpcLine" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IpcLine Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to stop at its matching end and to read only
            // properties one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start is rejected; an array start never yields
            // properties, so it ends in the missing-field checks.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> code = default;
            Option<string> desc = default;
            // Held as Unit? so that a null result from the serializer can be stored and then
            // rejected by the null check after the loop.
            Option<Unit?> unit = default;
            Option<string> prevQty = default;
            Option<string> curQty = default;
            Option<string> cumQty = default;
            Option<string> rate = default;
            Option<string> amount = default;
            Option<string> unitLabel = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: in {"code":"A1","meta":{"code":"B"}} read from depth 0, only the outer
                // code at depth 1 is taken; the inner one at depth 2 is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value before the switch reads it.
                    utf8JsonReader.Read();
                    switch (propertyName)
                    {
                        case "code":
                            // GetString returns null for a JSON null, which the checks after the
                            // loop reject.
                            code = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "desc":
                            desc = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // Unlike the strings, unit goes through the serializer with the
                            // caller's options, so the Unit converter registered there decides
                            // which JSON text is accepted.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "prevQty":
                            prevQty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "curQty":
                            curQty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "cumQty":
                            cumQty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "rate":
                            // Rate must arrive as a JSON string: "rate": "12" is read, while the
                            // number 12 makes GetString throw InvalidOperationException.
                            rate = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            amount = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unitLabel":
                            // A later duplicate key overwrites an earlier one for every field,
                            // including this optional one.
                            unitLabel = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are skipped; any nested value they carry is walked by the
                        // loop and ignored by the depth test.
                        default:
                            break;
                    }
                }
            }

            // All eight required fields are tested for presence first, in declaration order, so
            // the first missing one is the one reported, as ArgumentException rather than
            // JsonException.
            if (!code.IsSet)
                throw new ArgumentException("Property is required for class IpcLine.", nameof(code));

            if (!desc.IsSet)
                throw new ArgumentException("Property is required for class IpcLine.", nameof(desc));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class IpcLine.", nameof(unit));

            if (!prevQty.IsSet)
                throw new ArgumentException("Property is required for class IpcLine.", nameof(prevQty));

            if (!curQty.IsSet)
                throw new ArgumentException("Property is required for class IpcLine.", nameof(curQty));

            if (!cumQty.IsSet)
                throw new ArgumentException("Property is required for class IpcLine.", nameof(cumQty));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class IpcLine.", nameof(rate));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class IpcLine.", nameof(amount));

            // Only then is each present field tested for JSON null, including the optional
            // unitLabel.
            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class IpcLine.");

            if (desc.IsSet && desc.Value == null)
                throw new ArgumentNullException(nameof(desc), "Property is not nullable for class IpcLine.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class IpcLine.");

            if (prevQty.IsSet && prevQty.Value == null)
                throw new ArgumentNullException(nameof(prevQty), "Property is not nullable for class IpcLine.");

            if (curQty.IsSet && curQty.Value == null)
                throw new ArgumentNullException(nameof(curQty), "Property is not nullable for class IpcLine.");

            if (cumQty.IsSet && cumQty.Value == null)
                throw new ArgumentNullException(nameof(cumQty), "Property is not nullable for class IpcLine.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class IpcLine.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class IpcLine.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class IpcLine.");

            // unit.Value.Value unwraps first the Option and then the nullable, which the check
            // above makes non-null; unitLabel is passed as its Option so its presence is kept.
            return new IpcLine(code.Value, desc.Value, unit.Value.Value, prevQty.Value, curQty.Value, cumQty.Value, rate.Value, amount.Value, unitLabel);
        }

        /// <summary>
        /// Serializes a <see cref="IpcLine" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IpcLine ipcLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here; WriteProperties writes only the members.
            writer.WriteStartObject();

            WriteProperties(writer, ipcLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcLine" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IpcLine ipcLine, JsonSerializerOptions jsonSerializerOptions)
        {

            // Every string check runs before anything is written, so a null field throws before
            // this method emits a property; Unit has no such check.
            if (ipcLine.Code == null)
                throw new ArgumentNullException(nameof(ipcLine.Code), "Property is required for class IpcLine.");

            if (ipcLine.Desc == null)
                throw new ArgumentNullException(nameof(ipcLine.Desc), "Property is required for class IpcLine.");

            if (ipcLine.PrevQty == null)
                throw new ArgumentNullException(nameof(ipcLine.PrevQty), "Property is required for class IpcLine.");

            if (ipcLine.CurQty == null)
                throw new ArgumentNullException(nameof(ipcLine.CurQty), "Property is required for class IpcLine.");

            if (ipcLine.CumQty == null)
                throw new ArgumentNullException(nameof(ipcLine.CumQty), "Property is required for class IpcLine.");

            if (ipcLine.Rate == null)
                throw new ArgumentNullException(nameof(ipcLine.Rate), "Property is required for class IpcLine.");

            if (ipcLine.Amount == null)
                throw new ArgumentNullException(nameof(ipcLine.Amount), "Property is required for class IpcLine.");

            // unitLabel may be absent, but once its Option is set, for example through the
            // UnitLabel setter, it may not be null.
            if (ipcLine.UnitLabelOption.IsSet && ipcLine.UnitLabel == null)
                throw new ArgumentNullException(nameof(ipcLine.UnitLabel), "Property is required for class IpcLine.");

            writer.WriteString("code", ipcLine.Code);
            writer.WriteString("desc", ipcLine.Desc);

            // Unlike the reader, which uses the serializer options, the writer turns Unit into
            // text through UnitValueConverter directly, so a converter registered in the options
            // does not affect the output.
            var unitRawValue = UnitValueConverter.ToJsonValue(ipcLine.Unit);
            writer.WriteString("unit", unitRawValue);

            // Quantities, rate and amount are written as JSON strings exactly as held, with no
            // pattern check; Validate is not called here.
            writer.WriteString("prevQty", ipcLine.PrevQty);
            writer.WriteString("curQty", ipcLine.CurQty);
            writer.WriteString("cumQty", ipcLine.CumQty);
            writer.WriteString("rate", ipcLine.Rate);
            writer.WriteString("amount", ipcLine.Amount);

            // An unset unitLabel is left out of the JSON rather than written as null.
            if (ipcLine.UnitLabelOption.IsSet)
                writer.WriteString("unitLabel", ipcLine.UnitLabel);
        }
    }
}
