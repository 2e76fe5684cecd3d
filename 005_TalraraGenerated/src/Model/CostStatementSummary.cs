/*
 * Models one cost statement summary exchanged as JSON: an identifier, a number, a date period, a
 * status, three amounts held as integer strings, a line count, a lock flag, two nullable
 * timestamps and an optional status text. The model class holds the values, prints them for
 * debugging and, through IValidatableObject, checks that each amount string is a whole number. The
 * converter reads the JSON token by token into Option wrappers so it can tell a missing key from
 * an explicit null. It then rejects missing required keys before null values and builds the model
 * through its constructor. Writing goes the other way: it checks the required strings for null
 * before emitting anything and formats dates with fixed invariant-culture patterns.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostStatementSummary
    /// </summary>
    public class CostStatementSummary : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostStatementSummary" /> class.
        /// </summary>
        [JsonConstructor]
        public CostStatementSummary(string id, int no, DateOnly periodFrom, DateOnly periodTo, CpStatementStatus status, string payableCost, string periodFee, string totalDue, int lineCount, bool locked, DateTimeOffset? submittedAt = default, DateTimeOffset? approvedAt = default, Option<string> statusText = default)
        {
            // Copies every argument straight into its property with no checks, so null strings or
            // a period whose end precedes its start are accepted here. Read and Validate are where
            // the rules are enforced.
            Id = id;
            No = no;
            PeriodFrom = periodFrom;
            PeriodTo = periodTo;
            Status = status;
            PayableCost = payableCost;
            PeriodFee = periodFee;
            TotalDue = totalDue;
            LineCount = lineCount;
            Locked = locked;
            SubmittedAt = submittedAt;
            ApprovedAt = approvedAt;
            // Stores the Option itself rather than its value, so whether a status text was
            // supplied survives into serialization, even when the supplied value is null. Leaving
            // statusText at its default makes WriteProperties omit the key.
            StatusTextOption = statusText;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public CpStatementStatus Status { get; set; }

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
        /// Gets or Sets PeriodFrom
        /// </summary>
        [JsonPropertyName("periodFrom")]
        public DateOnly PeriodFrom { get; set; }

        /// <summary>
        /// Gets or Sets PeriodTo
        /// </summary>
        [JsonPropertyName("periodTo")]
        public DateOnly PeriodTo { get; set; }

        /// <summary>
        /// Gets or Sets PayableCost
        /// </summary>
        [JsonPropertyName("payableCost")]
        public string PayableCost { get; set; }

        /// <summary>
        /// Gets or Sets PeriodFee
        /// </summary>
        [JsonPropertyName("periodFee")]
        public string PeriodFee { get; set; }

        /// <summary>
        /// Gets or Sets TotalDue
        /// </summary>
        [JsonPropertyName("totalDue")]
        public string TotalDue { get; set; }

        /// <summary>
        /// Gets or Sets LineCount
        /// </summary>
        [JsonPropertyName("lineCount")]
        public int LineCount { get; set; }

        /// <summary>
        /// Gets or Sets Locked
        /// </summary>
        [JsonPropertyName("locked")]
        public bool Locked { get; set; }

        /// <summary>
        /// Gets or Sets SubmittedAt
        /// </summary>
        [JsonPropertyName("submittedAt")]
        public DateTimeOffset? SubmittedAt { get; set; }

        /// <summary>
        /// Gets or Sets ApprovedAt
        /// </summary>
        [JsonPropertyName("approvedAt")]
        public DateTimeOffset? ApprovedAt { get; set; }

        /// <summary>
        /// Used to track the state of the property "StatusText"
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> StatusTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets StatusText
        /// </summary>
        [JsonPropertyName("statusText")]
        public string StatusText { get { return this.StatusTextOption.Value; } set { this.StatusTextOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one indented "Name: value" line per property. A null
            // string or null timestamp appends nothing, leaving the label with an empty value.
            // Dates and timestamps go through their default ToString, so their text follows the
            // current culture rather than the converter's formats.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostStatementSummary {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  PeriodFrom: ").Append(PeriodFrom).Append("\n");
            sb.Append("  PeriodTo: ").Append(PeriodTo).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  PayableCost: ").Append(PayableCost).Append("\n");
            sb.Append("  PeriodFee: ").Append(PeriodFee).Append("\n");
            sb.Append("  TotalDue: ").Append(TotalDue).Append("\n");
            sb.Append("  LineCount: ").Append(LineCount).Append("\n");
            sb.Append("  Locked: ").Append(Locked).Append("\n");
            sb.Append("  SubmittedAt: ").Append(SubmittedAt).Append("\n");
            sb.Append("  ApprovedAt: ").Append(ApprovedAt).Append("\n");
            sb.Append("  StatusText: ").Append(StatusText).Append("\n");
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
            // A null amount is skipped, so a missing value yields no result from Validate; Read
            // and WriteProperties are the methods that reject nulls.
            if (this.PayableCost != null)
            {
                // The pattern accepts an optional leading minus followed by one or more digits and
                // nothing else. "1250" and "-40" pass, while "12.50", "+5", "1,000" and an empty
                // string fail. The amounts are therefore whole numbers held as strings.
                Regex regexPayableCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexPayableCost.Match(this.PayableCost).Success)
                {
                    // Each failing field yields its own result naming that property. The message
                    // embeds the pattern text because Regex.ToString returns the pattern.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PayableCost, must match a pattern of " + regexPayableCost, new [] { "PayableCost" });
                }
            }
                // Same rule and result shape as PayableCost, applied to PeriodFee. The three
                // checks are independent, so one object can yield up to three results, in
                // PayableCost, PeriodFee, TotalDue order.
                if (this.PeriodFee != null)
                {
                    Regex regexPeriodFee = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                    if (!regexPeriodFee.Match(this.PeriodFee).Success)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PeriodFee, must match a pattern of " + regexPeriodFee, new [] { "PeriodFee" });
                    }
                }
            // Same check for TotalDue. Nothing compares it with PayableCost plus PeriodFee, so the
            // amounts are validated only one by one.
            if (this.TotalDue != null)
            {
                Regex regexTotalDue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexTotalDue.Match(this.TotalDue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TotalDue, must match a pattern of " + regexTotalDue, new [] { "TotalDue" });
                }
            }

            // Ends the sequence, so an object whose three amounts are null or integer strings
            // yields no results.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CostStatementSummary" />
    /// </summary>
    public class CostStatementSummaryJsonConverter : JsonConverter<CostStatementSummary>
    {
        /// <summary>
        /// The format to use to serialize PeriodFrom
        /// </summary>
        public string PeriodFromFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize PeriodTo
        /// </summary>
        public string PeriodToFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize SubmittedAt
        /// </summary>
        public string SubmittedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize ApprovedAt
        /// </summary>
        public string ApprovedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="CostStatementSummary" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostStatementSummary Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the depth of the opening token so the loop can find the matching end token
            // and read only properties directly inside this object. For an object opening at depth
            // 2, its own property names sit at depth 3 and its closing brace is back at depth 2.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Accepts an array start as well as an object start; any other starting token throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts as a default Option, which the IsSet checks below treat as a key
            // that never appeared. The nullable inner types let an explicit JSON null be kept
            // apart from a missing key.
            Option<string> id = default;
            Option<int?> no = default;
            Option<DateOnly?> periodFrom = default;
            Option<DateOnly?> periodTo = default;
            Option<CpStatementStatus?> status = default;
            Option<string> payableCost = default;
            Option<string> periodFee = default;
            Option<string> totalDue = default;
            Option<int?> lineCount = default;
            Option<bool?> locked = default;
            Option<DateTimeOffset?> submittedAt = default;
            Option<DateTimeOffset?> approvedAt = default;
            Option<string> statusText = default;

            // Reads forward one token at a time; after the loop, the presence checks report any
            // required key it never met.
            while (utf8JsonReader.Read())
            {
                // Stops only at the end token whose depth equals the start depth, so the closing
                // brace of a nested object, which sits deeper, does not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the start count. Values of unknown keys are
                // not skipped explicitly. If such a value is an object or array, the loop walks
                // through its tokens, and its inner property names fail this depth test and are
                // ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token so each case below reads the value rather than
                    // the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, and that null is caught
                            // later by the not-nullable check rather than here. A number or other
                            // non-string token makes GetString throw.
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "no":
                            // An explicit null is stored as a set Option holding null. The key
                            // therefore counts as present and later fails the null check with
                            // ArgumentNullException rather than ArgumentException.
                            no = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "periodFrom":
                            // Deserialized as a non-nullable DateOnly, so a JSON null here makes
                            // the serializer throw before the later null check can run. The text
                            // is parsed by the serializer, not with PeriodFromFormat.
                            periodFrom = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "periodTo":
                            periodTo = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            // The status goes through the serializer as a nullable
                            // CpStatementStatus, so how its JSON maps to a value depends on
                            // jsonSerializerOptions.
                            status = new Option<CpStatementStatus?>(JsonSerializer.Deserialize<CpStatementStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "payableCost":
                            // Amounts are read as strings with no pattern check, so a value such
                            // as "12.50" is accepted by Read and is reported only by Validate.
                            payableCost = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "periodFee":
                            periodFee = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "totalDue":
                            totalDue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "lineCount":
                            lineCount = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "locked":
                            // GetBoolean accepts only true and false tokens; a quoted "true" makes
                            // it throw.
                            locked = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                            break;
                        case "submittedAt":
                            // Nullable, so an explicit null produces a set Option with no
                            // timestamp, which the checks below allow.
                            submittedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "approvedAt":
                            approvedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "statusText":
                            // The one key without a presence check: it stays unset when absent and
                            // reaches the constructor as the Option itself.
                            statusText = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored, and the loop steps past their value tokens.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. A payload that lacks id and also has
            // a null no therefore reports the missing id first. These throw ArgumentException, not
            // JsonException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(id));

            if (!no.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(no));

            if (!periodFrom.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(periodFrom));

            if (!periodTo.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(periodTo));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(status));

            if (!payableCost.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(payableCost));

            if (!periodFee.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(periodFee));

            if (!totalDue.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(totalDue));

            if (!lineCount.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(lineCount));

            if (!locked.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(locked));

            // submittedAt and approvedAt must appear as keys but may carry null. They have a
            // presence check here and no null check below, which matches Write emitting an
            // explicit null for them.
            if (!submittedAt.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(submittedAt));

            if (!approvedAt.IsSet)
                throw new ArgumentException("Property is required for class CostStatementSummary.", nameof(approvedAt));

            if (id.IsSet && id.Value is null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CostStatementSummary.");

            if (no.IsSet && no.Value is null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class CostStatementSummary.");

            if (periodFrom.IsSet && periodFrom.Value is null)
                throw new ArgumentNullException(nameof(periodFrom), "Property is not nullable for class CostStatementSummary.");

            if (periodTo.IsSet && periodTo.Value is null)
                throw new ArgumentNullException(nameof(periodTo), "Property is not nullable for class CostStatementSummary.");

            if (status.IsSet && status.Value is null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class CostStatementSummary.");

            if (payableCost.IsSet && payableCost.Value is null)
                throw new ArgumentNullException(nameof(payableCost), "Property is not nullable for class CostStatementSummary.");

            if (periodFee.IsSet && periodFee.Value is null)
                throw new ArgumentNullException(nameof(periodFee), "Property is not nullable for class CostStatementSummary.");

            if (totalDue.IsSet && totalDue.Value is null)
                throw new ArgumentNullException(nameof(totalDue), "Property is not nullable for class CostStatementSummary.");

            if (lineCount.IsSet && lineCount.Value is null)
                throw new ArgumentNullException(nameof(lineCount), "Property is not nullable for class CostStatementSummary.");

            if (locked.IsSet && locked.Value is null)
                throw new ArgumentNullException(nameof(locked), "Property is not nullable for class CostStatementSummary.");

            // statusText may be absent, but when it is present it may not be null; an absent key
            // passes because IsSet is false.
            if (statusText.IsSet && statusText.Value is null)
                throw new ArgumentNullException(nameof(statusText), "Property is not nullable for class CostStatementSummary.");

            // Each inner value is unwrapped with .Value.Value, which cannot hit a null because the
            // checks above have run. The timestamps stay nullable, and statusText is passed as the
            // Option so its set or unset state reaches the model.
            return new CostStatementSummary(id.Value!, no.Value.Value!, periodFrom.Value.Value!, periodTo.Value.Value!, status.Value.Value!, payableCost.Value!, periodFee.Value!, totalDue.Value!, lineCount.Value.Value!, locked.Value.Value!, submittedAt.Value, approvedAt.Value, statusText);
        }

        /// <summary>
        /// Serializes a <see cref="CostStatementSummary" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costStatementSummary"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostStatementSummary costStatementSummary, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only adds the braces; the public WriteProperties writes the same members
            // without them.
            writer.WriteStartObject();

            WriteProperties(writer, costStatementSummary, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostStatementSummary" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costStatementSummary"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostStatementSummary costStatementSummary, JsonSerializerOptions jsonSerializerOptions)
        {
            // All required string checks run before the first write. A null Id, a null amount or a
            // set-but-null StatusText therefore throws before WriteProperties writes anything. The
            // value-type members need no check.
            if (costStatementSummary.Id == null)
                throw new ArgumentNullException(nameof(costStatementSummary.Id), "Property is required for class CostStatementSummary.");

            if (costStatementSummary.PayableCost == null)
                throw new ArgumentNullException(nameof(costStatementSummary.PayableCost), "Property is required for class CostStatementSummary.");

            if (costStatementSummary.PeriodFee == null)
                throw new ArgumentNullException(nameof(costStatementSummary.PeriodFee), "Property is required for class CostStatementSummary.");

            if (costStatementSummary.TotalDue == null)
                throw new ArgumentNullException(nameof(costStatementSummary.TotalDue), "Property is required for class CostStatementSummary.");

            // Assigning null through the StatusText setter still marks the Option as set, so such
            // an object fails here, while an unset StatusText passes.
            if (costStatementSummary.StatusTextOption.IsSet && costStatementSummary.StatusText == null)
                throw new ArgumentNullException(nameof(costStatementSummary.StatusText), "Property is required for class CostStatementSummary.");

            writer.WriteString("id", costStatementSummary.Id);
            writer.WriteNumber("no", costStatementSummary.No);
            // Dates use the fixed yyyy-MM-dd pattern with the invariant culture, so the output
            // does not depend on the machine's culture. PeriodFrom and PeriodTo are written as
            // held, without checking their order.
            writer.WriteString("periodFrom", costStatementSummary.PeriodFrom.ToString(PeriodFromFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("periodTo", costStatementSummary.PeriodTo.ToString(PeriodToFormat, System.Globalization.CultureInfo.InvariantCulture));

            // The status is turned into its JSON text by CpStatementStatusValueConverter, not by
            // the serializer options that Read uses.
            var statusRawValue = CpStatementStatusValueConverter.ToJsonValue(costStatementSummary.Status);
            writer.WriteString("status", statusRawValue);
            // Amounts are written as JSON strings exactly as held, without the pattern check from
            // Validate.
            writer.WriteString("payableCost", costStatementSummary.PayableCost);
            writer.WriteString("periodFee", costStatementSummary.PeriodFee);
            writer.WriteString("totalDue", costStatementSummary.TotalDue);
            writer.WriteNumber("lineCount", costStatementSummary.LineCount);
            writer.WriteBoolean("locked", costStatementSummary.Locked);
            // A timestamp uses a round-trip pattern with seven fractional-second digits and the K
            // offset specifier. A null timestamp is written as an explicit null because Read
            // requires the key to be present.
            if (costStatementSummary.SubmittedAt != null)
                writer.WriteString("submittedAt", costStatementSummary.SubmittedAt.Value.ToString(SubmittedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("submittedAt");

            if (costStatementSummary.ApprovedAt != null)
                writer.WriteString("approvedAt", costStatementSummary.ApprovedAt.Value.ToString(ApprovedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("approvedAt");

            // Unlike the timestamps, an unset StatusText leaves the key out entirely, which Read
            // accepts because statusText has no presence check.
            if (costStatementSummary.StatusTextOption.IsSet)
                writer.WriteString("statusText", costStatementSummary.StatusText);
        }
    }
}
