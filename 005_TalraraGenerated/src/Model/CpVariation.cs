/*
 * Holds one variation record and converts it to and from JSON. CpVariation carries the fields,
 * keeping orderedOn and groupRef in Option wrappers so an absent value can be told apart from one
 * that was supplied, and its Validate method checks the numeric strings and groupRef's length when
 * enumerated. CpVariationJsonConverter.Read walks the reader token by token into one Option per
 * field, then applies presence and non-null rules before calling the constructor. Write, through
 * WriteProperties, emits the fields again, writing decidedBy and decidedAt as null when empty and
 * leaving out orderedOn and groupRef unless their Options are set. Read never runs the Validate
 * patterns, so the two kinds of checks stay separate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpVariation
    /// </summary>
    public class CpVariation : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpVariation" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="no">no (required).</param>
        /// <param name="title">title (required).</param>
        /// <param name="description">description (required).</param>
        /// <param name="estimatedCost">estimatedCost (required).</param>
        /// <param name="estimatedFee">estimatedFee (required).</param>
        /// <param name="gmpDelta">gmpDelta (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="raisedBy">raisedBy (required).</param>
        /// <param name="raisedAt">raisedAt (required).</param>
        /// <param name="decidedBy">decidedBy.</param>
        /// <param name="decidedAt">decidedAt.</param>
        /// <param name="decisionNote">decisionNote (required).</param>
        /// <param name="actualCost">actualCost (required).</param>
        /// <param name="variance">variance (required).</param>
        /// <param name="lineCount">lineCount (required).</param>
        /// <param name="allowed">allowed (required).</param>
        /// <param name="orderedOn">orderedOn.</param>
        /// <param name="groupRef">groupRef.</param>
        [JsonConstructor]
        public CpVariation(string id, int no, string title, string description, string estimatedCost, string estimatedFee, string gmpDelta, CpVariationStatus status, string raisedBy, DateTimeOffset raisedAt, string decisionNote, string actualCost, string variance, int lineCount, CpAllowed allowed, string decidedBy = default, DateTimeOffset? decidedAt = default, Option<DateOnly?> orderedOn = default, Option<string> groupRef = default)
        {
            // Every argument is stored as given with no checks; the numeric-string patterns and
            // the groupRef length limit apply only when Validate is enumerated, and the JSON null
            // rules live in the converter, so direct construction can build instances that those
            // checks would reject.
            Id = id;
            No = no;
            Title = title;
            Description = description;
            EstimatedCost = estimatedCost;
            EstimatedFee = estimatedFee;
            GmpDelta = gmpDelta;
            Status = status;
            RaisedBy = raisedBy;
            RaisedAt = raisedAt;
            DecisionNote = decisionNote;
            ActualCost = actualCost;
            Variance = variance;
            LineCount = lineCount;
            Allowed = allowed;
            // decidedBy and decidedAt default to null, so callers may omit them here;
            // WriteProperties then emits them as explicit JSON nulls.
            DecidedBy = decidedBy;
            DecidedAt = decidedAt;
            // The Options are stored as passed, so whether orderedOn and groupRef were supplied
            // carries through to WriteProperties, which writes each of them only when its Option
            // is set.
            OrderedOnOption = orderedOn;
            GroupRefOption = groupRef;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public CpVariationStatus Status { get; set; }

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
        /// Gets or Sets Title
        /// </summary>
        [JsonPropertyName("title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [JsonPropertyName("description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets EstimatedCost
        /// </summary>
        [JsonPropertyName("estimatedCost")]
        public string EstimatedCost { get; set; }

        /// <summary>
        /// Gets or Sets EstimatedFee
        /// </summary>
        [JsonPropertyName("estimatedFee")]
        public string EstimatedFee { get; set; }

        /// <summary>
        /// Gets or Sets GmpDelta
        /// </summary>
        [JsonPropertyName("gmpDelta")]
        public string GmpDelta { get; set; }

        /// <summary>
        /// Gets or Sets RaisedBy
        /// </summary>
        [JsonPropertyName("raisedBy")]
        public string RaisedBy { get; set; }

        /// <summary>
        /// Gets or Sets RaisedAt
        /// </summary>
        [JsonPropertyName("raisedAt")]
        public DateTimeOffset RaisedAt { get; set; }

        /// <summary>
        /// Gets or Sets DecisionNote
        /// </summary>
        [JsonPropertyName("decisionNote")]
        public string DecisionNote { get; set; }

        /// <summary>
        /// Gets or Sets ActualCost
        /// </summary>
        [JsonPropertyName("actualCost")]
        public string ActualCost { get; set; }

        /// <summary>
        /// Gets or Sets Variance
        /// </summary>
        [JsonPropertyName("variance")]
        public string Variance { get; set; }

        /// <summary>
        /// Gets or Sets LineCount
        /// </summary>
        [JsonPropertyName("lineCount")]
        public int LineCount { get; set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public CpAllowed Allowed { get; set; }

        /// <summary>
        /// Gets or Sets DecidedBy
        /// </summary>
        [JsonPropertyName("decidedBy")]
        public string DecidedBy { get; set; }

        /// <summary>
        /// Gets or Sets DecidedAt
        /// </summary>
        [JsonPropertyName("decidedAt")]
        public DateTimeOffset? DecidedAt { get; set; }

        /// <summary>
        /// Gets or Sets OrderedOn
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> OrderedOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets OrderedOn
        /// </summary>
        [JsonPropertyName("orderedOn")]
        public DateOnly? OrderedOn 
        {
            // Reads through the Option; whether orderedOn was supplied at all can only be seen on
            // OrderedOnOption.
            get { return this.OrderedOnOption.Value; }
            set 
            {
                // Any assignment, null included, replaces the Option with a set one, so after this
                // setter runs WriteProperties treats orderedOn as present.
                this.OrderedOnOption = new Option<DateOnly?>(value);
            }
        }

        /// <summary>
        /// Gets or Sets GroupRef
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> GroupRefOption { get; private set; }

        /// <summary>
        /// Gets or Sets GroupRef
        /// </summary>
        [JsonPropertyName("groupRef")]
        public string GroupRef 
        {
            // Returns the wrapped value; a null here does not show whether groupRef was never
            // given or was given as null.
            get { return this.GroupRefOption.Value; }
            set 
            {
                // Every assignment marks groupRef as supplied, even null; WriteProperties then
                // rejects a set Option holding null with ArgumentNullException.
                this.GroupRefOption = new Option<string>(value);
            }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug dump with one "Name: value" line per property, in a fixed
            // order that differs from the declaration order (Id comes before Status); a null value
            // appends nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpVariation {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  Title: ").Append(Title).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  EstimatedCost: ").Append(EstimatedCost).Append("\n");
            sb.Append("  EstimatedFee: ").Append(EstimatedFee).Append("\n");
            sb.Append("  GmpDelta: ").Append(GmpDelta).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  RaisedBy: ").Append(RaisedBy).Append("\n");
            // RaisedAt, and DecidedAt below, go through the general object Append and so use the
            // current culture's default text, not the converter's fixed formats, so this output
            // need not match the JSON.
            sb.Append("  RaisedAt: ").Append(RaisedAt).Append("\n");
            sb.Append("  DecisionNote: ").Append(DecisionNote).Append("\n");
            sb.Append("  ActualCost: ").Append(ActualCost).Append("\n");
            sb.Append("  Variance: ").Append(Variance).Append("\n");
            sb.Append("  LineCount: ").Append(LineCount).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  DecidedBy: ").Append(DecidedBy).Append("\n");
            sb.Append("  DecidedAt: ").Append(DecidedAt).Append("\n");
            sb.Append("  OrderedOn: ").Append(OrderedOn).Append("\n");
            sb.Append("  GroupRef: ").Append(GroupRef).Append("\n");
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
            // Each pattern check runs only for a non-null value, so a null string yields no result
            // here. Because the method is an iterator, nothing is checked until the caller
            // enumerates it, and each failing field yields its own result in this order.
            if (this.EstimatedCost != null) {
                // EstimatedCost (string) pattern
                Regex regexEstimatedCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                // The pattern requires the whole string to be an optional minus followed by one or
                // more digits: "1250" and "-40" pass, while "12.50", "+5", "1,000" and "" fail. A
                // new Regex is built on every call.
                if (false == regexEstimatedCost.Match(this.EstimatedCost).Success)
                {
                    // The message embeds the pattern text through the Regex's ToString, and the
                    // member list names only EstimatedCost so callers can tie the error to that
                    // property.
                    yield return new ValidationResult("Invalid value for EstimatedCost, must match a pattern of " + regexEstimatedCost, new [] { "EstimatedCost" });
                }
            }

            // Same whole-string integer rule as EstimatedCost, reported under EstimatedFee.
            if (this.EstimatedFee != null) {
                // EstimatedFee (string) pattern
                Regex regexEstimatedFee = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexEstimatedFee.Match(this.EstimatedFee).Success)
                {
                    yield return new ValidationResult("Invalid value for EstimatedFee, must match a pattern of " + regexEstimatedFee, new [] { "EstimatedFee" });
                }
            }

            // Same integer rule; the optional leading minus lets "-300" pass, while "- 300" fails
            // because of the space.
            if (this.GmpDelta != null) {
                // GmpDelta (string) pattern
                Regex regexGmpDelta = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexGmpDelta.Match(this.GmpDelta).Success)
                {
                    yield return new ValidationResult("Invalid value for GmpDelta, must match a pattern of " + regexGmpDelta, new [] { "GmpDelta" });
                }
            }

            // Same integer rule applied to ActualCost, skipped when it is null.
            if (this.ActualCost != null) {
                // ActualCost (string) pattern
                Regex regexActualCost = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexActualCost.Match(this.ActualCost).Success)
                {
                    yield return new ValidationResult("Invalid value for ActualCost, must match a pattern of " + regexActualCost, new [] { "ActualCost" });
                }
            }

            // Same integer rule applied to Variance; "-0" passes since the pattern allows a minus
            // before any digits.
            if (this.Variance != null) {
                // Variance (string) pattern
                Regex regexVariance = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (false == regexVariance.Match(this.Variance).Success)
                {
                    yield return new ValidationResult("Invalid value for Variance, must match a pattern of " + regexVariance, new [] { "Variance" });
                }
            }

            // GroupRef (string) maxLength
            if (this.GroupRef != null && this.GroupRef.Length > 80)
            {
                // Only lengths above 80 fail: an 80-character groupRef passes and 81 fails. Length
                // counts UTF-16 code units, so a character outside the Basic Multilingual Plane
                // counts as two.
                yield return new ValidationResult("Invalid value for GroupRef, length must be less than 80.", new [] { "GroupRef" });
            }
        }
    }

    /// <summary>
    /// A Json serializer implementation for serializing and deserializing <see cref="CpVariation" />.
    /// </summary>
    public class CpVariationJsonConverter : JsonConverter<CpVariation>
    {
        /// <summary>
        /// The format to use to serialize RaisedAt.
        /// </summary>
        public string RaisedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize DecidedAt.
        /// </summary>
        public string DecidedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize OrderedOn.
        /// </summary>
        public string OrderedOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns a CpVariation from the Json object.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CpVariation Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth belongs to the token that opened this value; it identifies the
            // matching end token and limits property matching to direct children at depth + 1, so
            // properties of nested objects are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be entered positioned on an opening token; anything else throws
            // JsonException before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // The opening token type decides which end token stops the loop below.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts as an unset Option, so after the loop IsSet tells whether the
            // property appeared at all and Value what it held; value types use nullable payloads
            // so a JSON null can be told apart from a missing property.
            Option<string> id = default;
            Option<int?> no = default;
            Option<string> title = default;
            Option<string> description = default;
            Option<string> estimatedCost = default;
            Option<string> estimatedFee = default;
            Option<string> gmpDelta = default;
            Option<CpVariationStatus?> status = default;
            Option<string> raisedBy = default;
            Option<DateTimeOffset?> raisedAt = default;
            Option<string> decisionNote = default;
            Option<string> actualCost = default;
            Option<string> variance = default;
            Option<int?> lineCount = default;
            Option<CpAllowed> allowed = default;
            Option<string> decidedBy = default;
            Option<DateTimeOffset?> decidedAt = default;
            Option<DateOnly?> orderedOn = default;
            Option<string> groupRef = default;

            // Reads tokens until the end token that closes the opening one at the same depth.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the start are handled; names inside nested
                // objects fail this depth test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value, so each case below reads the
                    // value token.
                    utf8JsonReader.Read();

                    // Names match exactly and case-sensitively, so "Id" is not "id". If a name
                    // appears twice, the later value replaces the earlier one.
                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, which is kept as a set
                            // Option holding null and rejected after the loop; a non-string token
                            // such as a number makes GetString throw InvalidOperationException.
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "no":
                            // A JSON null is stored as a set Option holding null so the non-null
                            // check below can report it; any other token goes to GetInt32, which
                            // throws for non-numbers, fractions such as 1.5, or values outside the
                            // int range.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "title":
                            title = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "description":
                            description = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "estimatedCost":
                            // estimatedCost is taken as a raw string; a JSON number such as 1250
                            // is not accepted because GetString requires a string token.
                            estimatedCost = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "estimatedFee":
                            estimatedFee = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "gmpDelta":
                            gmpDelta = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            // status is read through the serializer with the caller's options, so
                            // whatever converter those options supply for CpVariationStatus
                            // decides which texts are accepted.
                            status = new Option<CpVariationStatus?>(JsonSerializer.Deserialize<CpVariationStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "raisedBy":
                            raisedBy = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "raisedAt":
                            // Parsed by the serializer as a non-nullable DateTimeOffset with the
                            // caller's options, not with RaisedAtFormat, which only Write uses;
                            // the result is wrapped in a nullable Option so it fits the same IsSet
                            // and Value checks as the other fields.
                            raisedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "decisionNote":
                            decisionNote = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "actualCost":
                            actualCost = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "variance":
                            variance = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "lineCount":
                            // Same null-or-GetInt32 handling as no.
                            lineCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "allowed":
                            // The serializer consumes the whole nested value for allowed and
                            // leaves the reader on its last token, so the loop continues with the
                            // next property.
                            allowed = new Option<CpAllowed>(JsonSerializer.Deserialize<CpAllowed>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "decidedBy":
                            // decidedBy must be present (checked after the loop) but has no
                            // non-null check, so a JSON null reaches the constructor as a null
                            // DecidedBy.
                            decidedBy = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "decidedAt":
                            // Read as a nullable DateTimeOffset, so a JSON null is accepted and
                            // becomes a null DecidedAt.
                            decidedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orderedOn":
                            // orderedOn is optional; when present it is parsed by the serializer
                            // as a DateOnly with the caller's options rather than with
                            // OrderedOnFormat.
                            orderedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "groupRef":
                            // groupRef is optional; the value is kept in its Option so the
                            // constructor learns that it was present.
                            groupRef = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            // Unknown properties are ignored; if their value is an object or
                            // array, the loop walks its tokens and the depth checks keep its inner
                            // names from matching.
                            break;
                    }
                }
            }

            // Seventeen properties must appear, checked in this order, and the first missing one
            // throws ArgumentException naming it; only orderedOn and groupRef may be absent.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(id));

            if (!no.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(no));

            if (!title.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(title));

            if (!description.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(description));

            if (!estimatedCost.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(estimatedCost));

            if (!estimatedFee.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(estimatedFee));

            if (!gmpDelta.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(gmpDelta));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(status));

            if (!raisedBy.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(raisedBy));

            if (!raisedAt.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(raisedAt));

            if (!decisionNote.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(decisionNote));

            if (!actualCost.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(actualCost));

            if (!variance.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(variance));

            if (!lineCount.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(lineCount));

            if (!allowed.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(allowed));

            // decidedBy and decidedAt must appear even though the constructor defaults them; Write
            // always emits both, as null when empty, so its own output passes this check.
            if (!decidedBy.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(decidedBy));

            if (!decidedAt.IsSet)
                throw new ArgumentException("Property is required for class CpVariation.", nameof(decidedAt));

            // A property that appeared with a null value is rejected for every field except
            // decidedBy and decidedAt; orderedOn and groupRef are checked only when they appeared.
            // For example, "groupRef": null throws here, while leaving groupRef out passes.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CpVariation.");

            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class CpVariation.");

            if (title.IsSet && title.Value == null)
                throw new ArgumentNullException(nameof(title), "Property is not nullable for class CpVariation.");

            if (description.IsSet && description.Value == null)
                throw new ArgumentNullException(nameof(description), "Property is not nullable for class CpVariation.");

            if (estimatedCost.IsSet && estimatedCost.Value == null)
                throw new ArgumentNullException(nameof(estimatedCost), "Property is not nullable for class CpVariation.");

            if (estimatedFee.IsSet && estimatedFee.Value == null)
                throw new ArgumentNullException(nameof(estimatedFee), "Property is not nullable for class CpVariation.");

            if (gmpDelta.IsSet && gmpDelta.Value == null)
                throw new ArgumentNullException(nameof(gmpDelta), "Property is not nullable for class CpVariation.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class CpVariation.");

            if (raisedBy.IsSet && raisedBy.Value == null)
                throw new ArgumentNullException(nameof(raisedBy), "Property is not nullable for class CpVariation.");

            if (raisedAt.IsSet && raisedAt.Value == null)
                throw new ArgumentNullException(nameof(raisedAt), "Property is not nullable for class CpVariation.");

            if (decisionNote.IsSet && decisionNote.Value == null)
                throw new ArgumentNullException(nameof(decisionNote), "Property is not nullable for class CpVariation.");

            if (actualCost.IsSet && actualCost.Value == null)
                throw new ArgumentNullException(nameof(actualCost), "Property is not nullable for class CpVariation.");

            if (variance.IsSet && variance.Value == null)
                throw new ArgumentNullException(nameof(variance), "Property is not nullable for class CpVariation.");

            if (lineCount.IsSet && lineCount.Value == null)
                throw new ArgumentNullException(nameof(lineCount), "Property is not nullable for class CpVariation.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class CpVariation.");

            if (orderedOn.IsSet && orderedOn.Value == null)
                throw new ArgumentNullException(nameof(orderedOn), "Property is not nullable for class CpVariation.");

            if (groupRef.IsSet && groupRef.Value == null)
                throw new ArgumentNullException(nameof(groupRef), "Property is not nullable for class CpVariation.");

            // The checks above ensure that each unwrapped Value is non-null where the constructor
            // needs one, so these null-forgiving accesses do not fail. orderedOn and groupRef are
            // passed as Options so their presence carries into the instance; the Validate patterns
            // and length rule are not applied here.
            return new CpVariation(id.Value!, no.Value!.Value!, title.Value!, description.Value!, estimatedCost.Value!, estimatedFee.Value!, gmpDelta.Value!, status.Value!.Value!, raisedBy.Value!, raisedAt.Value!.Value!, decisionNote.Value!, actualCost.Value!, variance.Value!, lineCount.Value!.Value!, allowed.Value!, decidedBy.Value!, decidedAt.Value!, orderedOn, groupRef);
        }

        /// <summary>
        /// Serializes a CpVariation.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpVariation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpVariation cpVariation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Wraps WriteProperties in an object's braces; WriteProperties writes only the
            // members, so it can also add these fields to an object the caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, cpVariation, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a CpVariation.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpVariation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CpVariation cpVariation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required reference-typed fields are checked before any property is written, so a
            // null one throws ArgumentNullException first; No, Status, RaisedAt and LineCount are
            // value types and need no check.
            if (cpVariation.Id == null)
                throw new ArgumentNullException(nameof(cpVariation.Id), "Property is required for class CpVariation.");

            if (cpVariation.Title == null)
                throw new ArgumentNullException(nameof(cpVariation.Title), "Property is required for class CpVariation.");

            if (cpVariation.Description == null)
                throw new ArgumentNullException(nameof(cpVariation.Description), "Property is required for class CpVariation.");

            if (cpVariation.EstimatedCost == null)
                throw new ArgumentNullException(nameof(cpVariation.EstimatedCost), "Property is required for class CpVariation.");

            if (cpVariation.EstimatedFee == null)
                throw new ArgumentNullException(nameof(cpVariation.EstimatedFee), "Property is required for class CpVariation.");

            if (cpVariation.GmpDelta == null)
                throw new ArgumentNullException(nameof(cpVariation.GmpDelta), "Property is required for class CpVariation.");

            if (cpVariation.RaisedBy == null)
                throw new ArgumentNullException(nameof(cpVariation.RaisedBy), "Property is required for class CpVariation.");

            if (cpVariation.DecisionNote == null)
                throw new ArgumentNullException(nameof(cpVariation.DecisionNote), "Property is required for class CpVariation.");

            if (cpVariation.ActualCost == null)
                throw new ArgumentNullException(nameof(cpVariation.ActualCost), "Property is required for class CpVariation.");

            if (cpVariation.Variance == null)
                throw new ArgumentNullException(nameof(cpVariation.Variance), "Property is required for class CpVariation.");

            if (cpVariation.Allowed == null)
                throw new ArgumentNullException(nameof(cpVariation.Allowed), "Property is required for class CpVariation.");

            // groupRef counts as required only once set: an unset Option skips both this check and
            // the write below, while a set Option holding null throws.
            if (cpVariation.GroupRefOption.IsSet && cpVariation.GroupRef == null)
                throw new ArgumentNullException(nameof(cpVariation.GroupRef), "Property is required for class CpVariation.");

            writer.WriteString("id", cpVariation.Id);
            // No, and LineCount below, are written as JSON numbers, which Read takes back with
            // GetInt32.
            writer.WriteNumber("no", cpVariation.No);
            writer.WriteString("title", cpVariation.Title);
            writer.WriteString("description", cpVariation.Description);
            // The numeric strings are written as JSON strings unchanged; the Validate patterns are
            // not applied on the way out.
            writer.WriteString("estimatedCost", cpVariation.EstimatedCost);
            writer.WriteString("estimatedFee", cpVariation.EstimatedFee);
            writer.WriteString("gmpDelta", cpVariation.GmpDelta);
            // Status is turned into its JSON text by the value converter and written as a string.
            var statusRawValue = CpVariationStatusValueConverter.ToJsonValue(cpVariation.Status);
            writer.WriteString("status", statusRawValue);
            writer.WriteString("raisedBy", cpVariation.RaisedBy);
            // RaisedAt uses RaisedAtFormat under the invariant culture: year-month-day, 'T', the
            // time with seven fractional-second digits, then the offset as the K specifier renders
            // it for a DateTimeOffset.
            writer.WriteString("raisedAt", cpVariation.RaisedAt.ToString(RaisedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("decisionNote", cpVariation.DecisionNote);
            writer.WriteString("actualCost", cpVariation.ActualCost);
            writer.WriteString("variance", cpVariation.Variance);
            writer.WriteNumber("lineCount", cpVariation.LineCount);
            // allowed is written by the serializer with the caller's options, the same way Read
            // takes it back.
            writer.WritePropertyName("allowed");
            JsonSerializer.Serialize(writer, cpVariation.Allowed, jsonSerializerOptions);
            // decidedBy and decidedAt are always written, as JSON null when empty, because Read
            // requires both to be present.
            if (cpVariation.DecidedBy != null)
                writer.WriteString("decidedBy", cpVariation.DecidedBy);
            else
                writer.WriteNull("decidedBy");
            if (cpVariation.DecidedAt != null)
                writer.WriteString("decidedAt", cpVariation.DecidedAt.Value.ToString(DecidedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("decidedAt");
            // orderedOn is written only when its Option is set, as yyyy-MM-dd under the invariant
            // culture; leaving it unset omits the property, which Read accepts.
            if (cpVariation.OrderedOnOption.IsSet)
                writer.WriteString("orderedOn", cpVariation.OrderedOnOption.Value!.Value.ToString(OrderedOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            // groupRef is written only when set; a set null value was already rejected above.
            if (cpVariation.GroupRefOption.IsSet)
                writer.WriteString("groupRef", cpVariation.GroupRef);
        }
    }
}
