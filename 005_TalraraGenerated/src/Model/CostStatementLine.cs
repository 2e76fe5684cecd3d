/*
 * Holds one cost statement line as a mutable object and converts it to and from JSON by hand. The
 * converter's Read walks the reader token by token and collects each known property into an
 * Option, so a missing property can be told apart from a JSON null. It rejects missing properties
 * before null ones, then builds the object through the constructor. Write emits every property in
 * a fixed order after checking each string property for null. Quantities, prices, rates and the
 * Iqd amount travel as strings; Validate checks their numeric shape separately, and neither
 * converter method calls it.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A single line of a cost statement.
    /// </summary>
    public class CostStatementLine : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostStatementLine" /> class.
        /// </summary>
        [JsonConstructor]
        public CostStatementLine(
            string lineId,
            int no,
            System.DateOnly occurredOn,
            string categoryCode,
            string categoryLabel,
            string description,
            string supplier,
            string qty,
            string unit,
            string unitPrice,
            Talrara.Generated.Model.CpCurrency currency,
            string fxRate,
            string iqd,
            bool inFeeBase,
            bool payable,
            Talrara.Generated.Model.CpLineKind kind,
            string wbsLabel,
            bool late)
        {
            // Every argument is stored as given, with no null or format checks. The
            // JsonConstructor attribute marks this constructor for System.Text.Json's own object
            // creation, and the converter's Read also calls it once all fields have passed its
            // checks.
            LineId = lineId;
            No = no;
            OccurredOn = occurredOn;
            CategoryCode = categoryCode;
            CategoryLabel = categoryLabel;
            Description = description;
            Supplier = supplier;
            Qty = qty;
            Unit = unit;
            UnitPrice = unitPrice;
            Currency = currency;
            FxRate = fxRate;
            Iqd = iqd;
            InFeeBase = inFeeBase;
            Payable = payable;
            Kind = kind;
            WbsLabel = wbsLabel;
            Late = late;
        }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public Talrara.Generated.Model.CpCurrency Currency { get; set; }
        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public Talrara.Generated.Model.CpLineKind Kind { get; set; }
        /// <summary>
        /// Gets or Sets LineId
        /// </summary>
        [JsonPropertyName("lineId")]
        public string LineId { get; set; }

        /// <summary>
        /// Gets or Sets No
        /// </summary>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Gets or Sets OccurredOn
        /// </summary>
        [JsonPropertyName("occurredOn")]
        public System.DateOnly OccurredOn { get; set; }

        /// <summary>
        /// Gets or Sets CategoryCode
        /// </summary>
        [JsonPropertyName("categoryCode")]
        public string CategoryCode { get; set; }

        /// <summary>
        /// Gets or Sets CategoryLabel
        /// </summary>
        [JsonPropertyName("categoryLabel")]
        public string CategoryLabel { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [JsonPropertyName("description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Supplier
        /// </summary>
        [JsonPropertyName("supplier")]
        public string Supplier { get; set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get; set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// Gets or Sets UnitPrice
        /// </summary>
        [JsonPropertyName("unitPrice")]
        public string UnitPrice { get; set; }

        /// <summary>
        /// Gets or Sets FxRate
        /// </summary>
        [JsonPropertyName("fxRate")]
        public string FxRate { get; set; }

        /// <summary>
        /// Gets or Sets Iqd
        /// </summary>
        [JsonPropertyName("iqd")]
        public string Iqd { get; set; }

        /// <summary>
        /// Gets or Sets InFeeBase
        /// </summary>
        [JsonPropertyName("inFeeBase")]
        public bool InFeeBase { get; set; }

        /// <summary>
        /// Gets or Sets Payable
        /// </summary>
        [JsonPropertyName("payable")]
        public bool Payable { get; set; }

        /// <summary>
        /// Gets or Sets WbsLabel
        /// </summary>
        [JsonPropertyName("wbsLabel")]
        public string WbsLabel { get; set; }

        /// <summary>
        /// Gets or Sets Late
        /// </summary>
        [JsonPropertyName("late")]
        public bool Late { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug text with one indented "Name: value" line per property, in
            // declaration order. A null string property prints nothing after its label, booleans
            // print as True or False, and Currency and Kind print through their own ToString.
            var sb = new StringBuilder();
            sb.Append("class CostStatementLine {\n");
            sb.Append("  LineId: ").Append(LineId).Append("\n");
            sb.Append("  No: ").Append(No).Append("\n");
            // DateOnly goes through Append(object), so the date prints in the current culture's
            // short date form, not in the fixed OccurredOnFormat used when writing JSON.
            sb.Append("  OccurredOn: ").Append(OccurredOn).Append("\n");
            sb.Append("  CategoryCode: ").Append(CategoryCode).Append("\n");
            sb.Append("  CategoryLabel: ").Append(CategoryLabel).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  UnitPrice: ").Append(UnitPrice).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  FxRate: ").Append(FxRate).Append("\n");
            sb.Append("  Iqd: ").Append(Iqd).Append("\n");
            sb.Append("  InFeeBase: ").Append(InFeeBase).Append("\n");
            sb.Append("  Payable: ").Append(Payable).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  WbsLabel: ").Append(WbsLabel).Append("\n");
            sb.Append("  Late: ").Append(Late).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Qty (string) pattern
            if (Qty != null)
            {
                // A null value skips the check and yields nothing. A non-null value must be an
                // optional minus, one or more digits, then optionally a dot and one or more
                // digits. So "12.50" and "-3" pass, while ".5", "1.", "1e3", "+4" and "1,000"
                // fail. A new Regex is built on every call.
                Regex regexQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexQty.Match(this.Qty).Success)
                {
                    // Each failure is yielded with the member name so callers can attach it to
                    // Qty. The message includes the pattern because Regex.ToString returns it. The
                    // iterator carries on, so several fields can fail in one pass.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
                }
            }

            // UnitPrice (string) pattern
            if (UnitPrice != null)
            {
                // UnitPrice follows the same decimal-string rule as Qty. "0" and "-0.00" both
                // pass, because only the text shape is checked, not sign or range.
                Regex regexUnitPrice = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexUnitPrice.Match(this.UnitPrice).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for UnitPrice, must match a pattern of " + regexUnitPrice, new [] { "UnitPrice" });
                }
            }

            // FxRate (string) pattern
            if (FxRate != null)
            {
                // FxRate uses the same pattern, so a zero or negative rate such as "-1.5" is
                // accepted here.
                Regex regexFxRate = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexFxRate.Match(this.FxRate).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FxRate, must match a pattern of " + regexFxRate, new [] { "FxRate" });
                }
            }

            // Iqd (string) pattern
            if (Iqd != null)
            {
                // Iqd allows no fractional part: "1500" and "-20" pass but "1500.00" fails, unlike
                // the three decimal fields above.
                Regex regexIqd = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexIqd.Match(this.Iqd).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Iqd, must match a pattern of " + regexIqd, new [] { "Iqd" });
                }
            }

            // Results are produced lazily, so nothing is checked until the caller enumerates. A
            // caller that stops after the first result never runs the later checks.
            yield break;
        }
    }

    /// <summary>
    /// A JsonConverter&lt;CostStatementLine&gt; for the CostStatementLine schema.
    /// </summary>
    public class CostStatementLineJsonConverter : JsonConverter<CostStatementLine>
    {
        /// <summary>
        /// The format to serialize OccurredOn
        /// </summary>
        public string OccurredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";
        /// <summary>
        /// Returns a CostStatementLine from the Json object.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override CostStatementLine Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded so the loop can pick out its own closing
            // token and its own property names from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; any other starting token, such as a bare
            // string or number, throws JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The starting token type decides which closing token, EndObject or EndArray, ends the
            // loop below.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as default and is replaced by a new Option only when its property
            // is seen. The IsSet checks below rely on this to tell a missing property from one
            // whose JSON value was null.
            Option<string?> lineId = default;
            Option<int?> no = default;
            Option<System.DateOnly?> occurredOn = default;
            Option<string?> categoryCode = default;
            Option<string?> categoryLabel = default;
            Option<string?> description = default;
            Option<string?> supplier = default;
            Option<string?> qty = default;
            Option<string?> unit = default;
            Option<string?> unitPrice = default;
            Option<Talrara.Generated.Model.CpCurrency?> currency = default;
            Option<string?> fxRate = default;
            Option<string?> iqd = default;
            Option<bool?> inFeeBase = default;
            Option<bool?> payable = default;
            Option<Talrara.Generated.Model.CpLineKind?> kind = default;
            Option<string?> wbsLabel = default;
            Option<bool?> late = default;

            // Every token inside the container is visited, including the tokens of nested values;
            // the depth tests below decide which ones are acted on.
            while (utf8JsonReader.Read())
            {
                // The loop stops at the EndObject whose depth equals the starting depth, so
                // closing braces of nested objects do not end it early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the starting token belong to this line.
                // Names inside nested objects, such as those within an unknown property's object
                // value, fail this depth test and are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances to the value token so each case reads the value for that name. A
                    // property that appears twice is read twice, and the later value wins.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "lineId":
                            // For this and every other string field, GetString returns null for a
                            // JSON null and throws for a non-string token, so "lineId": 5 fails
                            // here rather than at the checks below. The null-forgiving operator
                            // only silences the compiler; a null is caught by the not-nullable
                            // check.
                            lineId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "no":
                            // A JSON null is kept as a set-but-null value for the later check. Any
                            // other token goes to GetInt32, which throws when the number is not an
                            // integer or does not fit in 32 bits, e.g. 1.5 or 3000000000.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        case "occurredOn":
                            // The date is parsed by the serializer with the caller's options, so
                            // the accepted text format comes from those options' DateOnly
                            // handling, not from OccurredOnFormat, which is used only when
                            // writing.
                            occurredOn = new Option<System.DateOnly?>(JsonSerializer.Deserialize<System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "categoryCode":
                            categoryCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "categoryLabel":
                            categoryLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "description":
                            description = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "supplier":
                            supplier = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            qty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unitPrice":
                            unitPrice = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "currency":
                            // Currency and kind are deserialized as nullable types through the
                            // options. A JSON null therefore yields a set-but-null Option, and
                            // turning the JSON value into a CpCurrency or CpLineKind depends on
                            // what the options supply for those types.
                            currency = new Option<Talrara.Generated.Model.CpCurrency?>(JsonSerializer.Deserialize<Talrara.Generated.Model.CpCurrency?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fxRate":
                            fxRate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "iqd":
                            iqd = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "inFeeBase":
                            // Booleans follow the same null handling as "no". GetBoolean throws
                            // for anything but true or false, so the string "true" is rejected.
                            inFeeBase = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetBoolean());
                            break;
                        case "payable":
                            payable = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetBoolean());
                            break;
                        case "kind":
                            kind = new Option<Talrara.Generated.Model.CpLineKind?>(JsonSerializer.Deserialize<Talrara.Generated.Model.CpLineKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "wbsLabel":
                            wbsLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "late":
                            late = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown property names are ignored. The reader is left on their value,
                        // and any nested tokens of that value are passed over by the depth test on
                        // later iterations.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all eighteen properties, in declaration order, before any
            // null check, so the first missing one is reported. For input holding only "lineId":
            // null, lineId counts as set and the ArgumentException names no.
            if (!lineId.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(lineId));

            if (!no.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(no));

            if (!occurredOn.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(occurredOn));

            if (!categoryCode.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(categoryCode));

            if (!categoryLabel.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(categoryLabel));

            if (!description.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(description));

            if (!supplier.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(supplier));

            if (!qty.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(qty));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(unit));

            if (!unitPrice.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(unitPrice));

            if (!currency.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(currency));

            if (!fxRate.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(fxRate));

            if (!iqd.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(iqd));

            if (!inFeeBase.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(inFeeBase));

            if (!payable.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(payable));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(kind));

            if (!wbsLabel.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(wbsLabel));

            if (!late.IsSet)
                throw new ArgumentException("Property is required for class CostStatementLine.", nameof(late));

            // Once every property is present, the first null value throws ArgumentNullException
            // naming that field. For example, "no": null passes the presence check and is rejected
            // here.
            if (lineId.IsSet && lineId.Value is null)
                throw new ArgumentNullException(nameof(lineId), "Property is not nullable for class CostStatementLine.");

            if (no.IsSet && no.Value is null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class CostStatementLine.");

            if (occurredOn.IsSet && occurredOn.Value is null)
                throw new ArgumentNullException(nameof(occurredOn), "Property is not nullable for class CostStatementLine.");

            if (categoryCode.IsSet && categoryCode.Value is null)
                throw new ArgumentNullException(nameof(categoryCode), "Property is not nullable for class CostStatementLine.");

            if (categoryLabel.IsSet && categoryLabel.Value is null)
                throw new ArgumentNullException(nameof(categoryLabel), "Property is not nullable for class CostStatementLine.");

            if (description.IsSet && description.Value is null)
                throw new ArgumentNullException(nameof(description), "Property is not nullable for class CostStatementLine.");

            if (supplier.IsSet && supplier.Value is null)
                throw new ArgumentNullException(nameof(supplier), "Property is not nullable for class CostStatementLine.");

            if (qty.IsSet && qty.Value is null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class CostStatementLine.");

            if (unit.IsSet && unit.Value is null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class CostStatementLine.");

            if (unitPrice.IsSet && unitPrice.Value is null)
                throw new ArgumentNullException(nameof(unitPrice), "Property is not nullable for class CostStatementLine.");

            if (currency.IsSet && currency.Value is null)
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class CostStatementLine.");

            if (fxRate.IsSet && fxRate.Value is null)
                throw new ArgumentNullException(nameof(fxRate), "Property is not nullable for class CostStatementLine.");

            if (iqd.IsSet && iqd.Value is null)
                throw new ArgumentNullException(nameof(iqd), "Property is not nullable for class CostStatementLine.");

            if (inFeeBase.IsSet && inFeeBase.Value is null)
                throw new ArgumentNullException(nameof(inFeeBase), "Property is not nullable for class CostStatementLine.");

            if (payable.IsSet && payable.Value is null)
                throw new ArgumentNullException(nameof(payable), "Property is not nullable for class CostStatementLine.");

            if (kind.IsSet && kind.Value is null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CostStatementLine.");

            if (wbsLabel.IsSet && wbsLabel.Value is null)
                throw new ArgumentNullException(nameof(wbsLabel), "Property is not nullable for class CostStatementLine.");

            if (late.IsSet && late.Value is null)
                throw new ArgumentNullException(nameof(late), "Property is not nullable for class CostStatementLine.");

            // Each Option is unwrapped and, for value types, the Nullable is unwrapped a second
            // time. The checks above ensure every Value is non-null at this point.
            return new CostStatementLine(lineId.Value!, no.Value!.Value!, occurredOn.Value!.Value!, categoryCode.Value!, categoryLabel.Value!, description.Value!, supplier.Value!, qty.Value!, unit.Value!, unitPrice.Value!, currency.Value!.Value!, fxRate.Value!, iqd.Value!, inFeeBase.Value!.Value!, payable.Value!.Value!, kind.Value!.Value!, wbsLabel.Value!, late.Value!.Value!);
        }

        /// <summary>
        /// Serializes a CostStatementLine.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costStatementLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(
            Utf8JsonWriter writer,
            CostStatementLine costStatementLine,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only the members, so the surrounding braces come from here.
            writer.WriteStartObject();
            WriteProperties(writer, costStatementLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of a CostStatementLine.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costStatementLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CostStatementLine costStatementLine,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All eleven string properties are checked before this method writes any member, so no
            // member is written when one of them is null. Values are not checked against the
            // Validate patterns, so a Qty of "abc" is written unchanged.
            if (costStatementLine.LineId == null)
                throw new ArgumentNullException(nameof(costStatementLine.LineId), "Property is required for class CostStatementLine.");

            if (costStatementLine.CategoryCode == null)
                throw new ArgumentNullException(nameof(costStatementLine.CategoryCode), "Property is required for class CostStatementLine.");

            if (costStatementLine.CategoryLabel == null)
                throw new ArgumentNullException(nameof(costStatementLine.CategoryLabel), "Property is required for class CostStatementLine.");

            if (costStatementLine.Description == null)
                throw new ArgumentNullException(nameof(costStatementLine.Description), "Property is required for class CostStatementLine.");

            if (costStatementLine.Supplier == null)
                throw new ArgumentNullException(nameof(costStatementLine.Supplier), "Property is required for class CostStatementLine.");

            if (costStatementLine.Qty == null)
                throw new ArgumentNullException(nameof(costStatementLine.Qty), "Property is required for class CostStatementLine.");

            if (costStatementLine.Unit == null)
                throw new ArgumentNullException(nameof(costStatementLine.Unit), "Property is required for class CostStatementLine.");

            if (costStatementLine.UnitPrice == null)
                throw new ArgumentNullException(nameof(costStatementLine.UnitPrice), "Property is required for class CostStatementLine.");

            if (costStatementLine.FxRate == null)
                throw new ArgumentNullException(nameof(costStatementLine.FxRate), "Property is required for class CostStatementLine.");

            if (costStatementLine.Iqd == null)
                throw new ArgumentNullException(nameof(costStatementLine.Iqd), "Property is required for class CostStatementLine.");

            if (costStatementLine.WbsLabel == null)
                throw new ArgumentNullException(nameof(costStatementLine.WbsLabel), "Property is required for class CostStatementLine.");

            writer.WriteString("lineId", costStatementLine.LineId);
            // No is written as a JSON number and the three booleans as true or false. Every other
            // field is written as a JSON string, including the numeric strings Qty, UnitPrice,
            // FxRate and Iqd.
            writer.WriteNumber("no", (int) costStatementLine.No);
            // The date is written as a four-digit year, month and day separated by literal
            // hyphens. The invariant culture keeps the output independent of the thread's culture.
            writer.WriteString("occurredOn", costStatementLine.OccurredOn.ToString(OccurredOnFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("categoryCode", costStatementLine.CategoryCode);
            writer.WriteString("categoryLabel", costStatementLine.CategoryLabel);
            writer.WriteString("description", costStatementLine.Description);
            writer.WriteString("supplier", costStatementLine.Supplier);
            writer.WriteString("qty", costStatementLine.Qty);
            writer.WriteString("unit", costStatementLine.Unit);
            writer.WriteString("unitPrice", costStatementLine.UnitPrice);
            // Currency and Kind become JSON strings through their value converters, not through
            // jsonSerializerOptions, so anything registered in the options for those types has no
            // effect on output.
            var currencyRawValue = CpCurrencyValueConverter.ToJsonValue(costStatementLine.Currency);
            writer.WriteString("currency", currencyRawValue);
            writer.WriteString("fxRate", costStatementLine.FxRate);
            writer.WriteString("iqd", costStatementLine.Iqd);
            writer.WriteBoolean("inFeeBase", costStatementLine.InFeeBase);
            writer.WriteBoolean("payable", costStatementLine.Payable);
            var kindRawValue = CpLineKindValueConverter.ToJsonValue(costStatementLine.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteString("wbsLabel", costStatementLine.WbsLabel);
            writer.WriteBoolean("late", costStatementLine.Late);
        }
    }
}
