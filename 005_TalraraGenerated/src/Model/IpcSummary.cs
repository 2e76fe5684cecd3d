/*
 * Models one IpcSummary list item and converts it to and from JSON. Five required members are
 * plain properties, and four optional ones sit behind Option wrappers so that a member never
 * supplied is told apart from one that was; each optional setter marks its Option as set.
 * IpcSummaryJsonConverter.Read collects top-level keys into Option locals, requires no, from, to,
 * value and status, rejects null for any key present, and passes the optional Options straight to
 * the constructor. WriteProperties emits each optional key only when its Option is set, so a key
 * absent on read stays absent on write.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using Talrara.Generated;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Aggregate IPC list item.
    /// </summary>
    public class IpcSummary : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcSummary" /> class.
        /// </summary>
        /// <param name="no">no (required).</param>
        /// <param name="from">from (required).</param>
        /// <param name="to">to (required).</param>
        /// <param name="value">value (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="settles">settles (optional).</param>
        /// <param name="beforeCommencement">beforeCommencement (optional).</param>
        /// <param name="archivedAt">archivedAt (optional).</param>
        /// <param name="allowed">allowed (optional).</param>
        [JsonConstructor]
        public IpcSummary(int no, DateOnly from, DateOnly to, string value, IpcStatus status, Option<int?> settles = default, Option<DateOnly?> beforeCommencement = default, Option<DateTimeOffset?> archivedAt = default, Option<Allowed?> allowed = default)
        {
            No = no;
            From = from;
            To = to;
            Value = value;
            Status = status;
            // The optional arguments are stored as given, and the writer tests their IsSet before
            // emitting each key.
            SettlesOption = settles;
            BeforeCommencementOption = beforeCommencement;
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
        }
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public IpcStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets No
        /// </summary>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Gets or Sets From
        /// </summary>
        [JsonPropertyName("from")]
        public DateOnly From { get; set; }

        /// <summary>
        /// Gets or Sets To
        /// </summary>
        [JsonPropertyName("to")]
        public DateOnly To { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public string Value { get; set; }

        /// <summary>
        /// Used to track the state of Settles
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> SettlesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Settles
        /// </summary>
        [JsonPropertyName("settles")]
        public int? Settles { get { return this.SettlesOption; } set { this.SettlesOption = new(value); } }

        /// <summary>
        /// Used to track the state of BeforeCommencement
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> BeforeCommencementOption { get; private set; }

        /// <summary>
        /// Gets or Sets BeforeCommencement
        /// </summary>
        [JsonPropertyName("beforeCommencement")]
        public DateOnly? BeforeCommencement { get { return this.BeforeCommencementOption; } set { this.BeforeCommencementOption = new(value); } }

        /// <summary>
        /// Used to track the state of ArchivedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption; } set { this.ArchivedAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Allowed?> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed? Allowed { get { return this.AllowedOption; } set { this.AllowedOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Members print in constructor order, not declaration order, and a null optional
            // appends nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IpcSummary {\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  From: ").Append(From).Append("\n");
            sb.Append("  To: ").Append(To).Append("\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Settles: ").Append(Settles).Append("\n");
            sb.Append("  BeforeCommencement: ").Append(BeforeCommencement).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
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
            // No (int) minimum
            if (this.No < (int)1)
            {
                // Results are yielded rather than returned, so one enumeration can report several
                // failures; a No of 0 or any negative number lands here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for No, must be a value greater than or equal to 1.", [
                    "No"
                ]);
            }

            // Value (string) pattern
            Regex regexValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // A null Value skips the pattern check. The pattern allows an optional leading minus
            // followed by digits only: "-250" and "1500" pass, while "12.5", "+3" and "" fail.
            if (this.Value != null && !regexValue.Match(this.Value).Success)
            {
                // Concatenating the Regex appends its pattern text, because Regex.ToString returns
                // the pattern.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Value, must match a pattern of " + regexValue, [
                    "Value"
                ]);
            }

            // Settles (int?) minimum
            if (this.SettlesOption.IsSet && this.Settles < (int?)1)
            {
                // Only a set Settles is checked; a set Settles holding null compares false against
                // 1 and passes, while 0 fails.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Settles, must be a value greater than or equal to 1.", [
                    "Settles"
                ]);
            }

            // The sequence is lazy, so none of these checks runs until a caller enumerates it.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcSummary" />
    /// </summary>
    public class IpcSummaryJsonConverter : JsonConverter<IpcSummary>
    {
        /// <summary>
        /// The format to serialize <see cref="From" />
        /// </summary>
        public string FromFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to serialize <see cref="To" />
        /// </summary>
        public string ToFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to serialize <see cref="BeforeCommencement" />
        /// </summary>
        public string BeforeCommencementFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to serialize <see cref="ArchivedAt" />
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a <see cref="IpcSummary" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The <see cref="Utf8JsonReader" /></param>
        /// <param name="typeToConvert">The <see cref="Type" /></param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" /></param>
        /// <returns>A <see cref="IpcSummary" /></returns>
        public override IpcSummary Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth is the reference point: keys count only one level below
            // it, and the loop ends at the matching closing token at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted, but keys inside it sit at least two levels deeper and
            // never match, so such input ends with every required key unset and throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<int?> no = default;
            Option<DateOnly?> from = default;
            Option<DateOnly?> to = default;
            Option<string?> value = default;
            Option<IpcStatus?> status = default;
            Option<int?> settles = default;
            Option<DateOnly?> beforeCommencement = default;
            Option<DateTimeOffset?> archivedAt = default;
            Option<Allowed?> allowed = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys of nested objects, including those under unknown keys, fail this depth test
                // and are stepped over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key onto its value, so the switch reads the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "no":
                            // A fractional number such as 1.5, or one outside the Int32 range,
                            // makes GetInt32 throw.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        case "from":
                            // Dates are parsed by the serializer with the caller's options, so
                            // reading depends on their DateOnly handling, while WriteProperties
                            // always formats with FromFormat and ToFormat.
                            from = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "to":
                            to = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "value":
                            // value must be a JSON string such as "1500"; a bare number makes
                            // GetString throw, and a JSON null is rejected below.
                            value = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            // Read as nullable, so with default null handling a JSON null becomes
                            // a set Option holding null, which the non-null check rejects with
                            // ArgumentNullException.
                            status = new Option<IpcStatus?>(JsonSerializer.Deserialize<IpcStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "settles":
                            settles = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        case "beforeCommencement":
                            beforeCommencement = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archivedAt":
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            // Deserialize consumes the whole nested value and leaves the reader on
                            // its last token, one level deeper than this object, so the break
                            // tests above do not fire on the nested closing brace.
                            allowed = new Option<Allowed?>(JsonSerializer.Deserialize<Allowed>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing required keys raise ArgumentException rather than JsonException; absent
            // optional keys are not checked and stay unset.
            if (!no.IsSet)
                throw new ArgumentException("Property is required for class IpcSummary.", nameof(no));

            if (!from.IsSet)
                throw new ArgumentException("Property is required for class IpcSummary.", nameof(from));

            if (!to.IsSet)
                throw new ArgumentException("Property is required for class IpcSummary.", nameof(to));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class IpcSummary.", nameof(value));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class IpcSummary.", nameof(status));

            if (no.IsSet)
                if (no.Value == null)
                    throw new ArgumentNullException(nameof(no), "Property is not nullable for class IpcSummary.");

            if (from.IsSet)
                if (from.Value == null)
                    throw new ArgumentNullException(nameof(from), "Property is not nullable for class IpcSummary.");

            if (to.IsSet)
                if (to.Value == null)
                    throw new ArgumentNullException(nameof(to), "Property is not nullable for class IpcSummary.");

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class IpcSummary.");

            if (status.IsSet)
                if (status.Value == null)
                    throw new ArgumentNullException(nameof(status), "Property is not nullable for class IpcSummary.");

            // Optional keys may be absent, but if present they may not be null, so the JSON cannot
            // carry an explicit null for Settles, BeforeCommencement, ArchivedAt or Allowed.
            if (settles.IsSet)
                if (settles.Value == null)
                    throw new ArgumentNullException(nameof(settles), "Property is not nullable for class IpcSummary.");

            if (beforeCommencement.IsSet)
                if (beforeCommencement.Value == null)
                    throw new ArgumentNullException(nameof(beforeCommencement), "Property is not nullable for class IpcSummary.");

            if (archivedAt.IsSet)
                if (archivedAt.Value == null)
                    throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class IpcSummary.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class IpcSummary.");

            // Required values are unwrapped twice, first the Option and then the Nullable; the
            // optional Options pass through unchanged so their set state reaches the new instance.
            return new IpcSummary(no.Value.Value!, from.Value.Value!, to.Value.Value!, value.Value!, status.Value.Value!, settles, beforeCommencement, archivedAt, allowed);
        }

        /// <summary>
        /// Serializes a <see cref="IpcSummary" />
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter" /></param>
        /// <param name="ipcSummary">The <see cref="IpcSummary" /></param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" /></param>
        public override void Write(Utf8JsonWriter writer, IpcSummary ipcSummary, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only members, so the braces come from here.
            WriteProperties(writer, ipcSummary, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IpcSummary" />
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter" /></param>
        /// <param name="ipcSummary">The <see cref="IpcSummary" /></param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" /></param>
        public void WriteProperties(Utf8JsonWriter writer, IpcSummary ipcSummary, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before this method writes any member.
            if (ipcSummary.Value == null)
                throw new ArgumentNullException(nameof(ipcSummary.Value), "Property is required for class IpcSummary.");

            // Allowed is checked only when set; an unset Allowed is simply left out at the end.
            if (ipcSummary.AllowedOption.IsSet && ipcSummary.Allowed == null)
                throw new ArgumentNullException(nameof(ipcSummary.Allowed), "Property is required for class IpcSummary.");

            writer.WriteNumber("no", ipcSummary.No);
            // Dates are written in the invariant culture with a four-digit year and two-digit
            // month and day, whatever DateOnly handling the options carry.
            writer.WriteString("from", ipcSummary.From.ToString(FromFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("to", ipcSummary.To.ToString(ToFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("value", ipcSummary.Value);
            // Status goes through the value table, not the options; a number outside the six named
            // members, such as (IpcStatus)0, makes ToJsonValue throw NotImplementedException.
            var statusRawValue = IpcStatusValueConverter.ToJsonValue(ipcSummary.Status);
            writer.WriteString("status", statusRawValue);

            // Assigning null through the Settles setter marks the Option as set, and .Value on the
            // null int? then throws InvalidOperationException here; the same holds for
            // BeforeCommencement and ArchivedAt.
            if (ipcSummary.SettlesOption.IsSet)
                writer.WriteNumber("settles", ipcSummary.SettlesOption.Value!.Value);

            if (ipcSummary.BeforeCommencementOption.IsSet)
                writer.WriteString("beforeCommencement", ipcSummary.BeforeCommencementOption.Value!.Value.ToString(BeforeCommencementFormat, System.Globalization.CultureInfo.InvariantCulture));

            // ArchivedAtFormat writes seven fractional-second digits and, through K, the offset,
            // in the invariant culture.
            if (ipcSummary.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", ipcSummary.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (ipcSummary.AllowedOption.IsSet)
            {
                // The name is written first because Serialize writes only a value; Allowed is
                // handed to whatever converter the options provide for it.
                writer.WritePropertyName("allowed");
                JsonSerializer.Serialize(writer, ipcSummary.Allowed, jsonSerializerOptions);
            }
        }
    }
}
