/*
 * Describes one budget line: a required amount held as an integer string, plus five optional
 * fields. Each optional field is backed by an Option, which records whether it was given at all.
 * The converter's Read fills those Options only for properties found in the input. WriteProperties
 * emits only the set ones, writing explicit nulls for wbsNodeId, categoryId and remainingOverride,
 * while it rejects null for id and label. Validate limits amount and remainingOverride to at most
 * fifteen digits with an optional minus sign, and label to 120 characters. Neither converter calls
 * Validate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostBudgetLine
    /// </summary>
    public partial class CostBudgetLine : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostBudgetLine" /> class
        /// </summary>
        /// <param name="amount">amount</param>
        /// <param name="id">id</param>
        /// <param name="wbsNodeId">wbsNodeId</param>
        /// <param name="categoryId">categoryId</param>
        /// <param name="label">label</param>
        /// <param name="remainingOverride">remainingOverride</param>
        [JsonConstructor]
        public CostBudgetLine(string amount, Option<string> id = default, Option<string> wbsNodeId = default, Option<string> categoryId = default, Option<string> label = default, Option<string> remainingOverride = default)
        {
            // Amount is stored without checks. The optional arguments default to unset Options, so
            // a line built with only an amount writes only "amount".
            Amount = amount;
            // Each public string property reads through its Option. Each setter wraps the new
            // value in a set Option, so assigning null marks the field as given-but-null rather
            // than absent. For Id and Label, that state makes WriteProperties throw.
            IdOption = id;
            WbsNodeIdOption = wbsNodeId;
            CategoryIdOption = categoryId;
            LabelOption = label;
            RemainingOverrideOption = remainingOverride;
        }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Used to track explicit use of a property value of type <see cref="string" />.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> IdOption { get; private set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get { return this.IdOption.Value; } set { this.IdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track explicit use of a property value of type <see cref="string" />.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> WbsNodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets WbsNodeId
        /// </summary>
        [JsonPropertyName("wbsNodeId")]
        public string WbsNodeId { get { return this.WbsNodeIdOption.Value; } set { this.WbsNodeIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track explicit use of a property value of type <see cref="string" />.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CategoryIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets CategoryId
        /// </summary>
        [JsonPropertyName("categoryId")]
        public string CategoryId { get { return this.CategoryIdOption.Value; } set { this.CategoryIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track explicit use of a property value of type <see cref="string" />.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> LabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get { return this.LabelOption.Value; } set { this.LabelOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track explicit use of a property value of type <see cref="string" />.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RemainingOverrideOption { get; private set; }

        /// <summary>
        /// Gets or Sets RemainingOverride
        /// </summary>
        [JsonPropertyName("remainingOverride")]
        public string RemainingOverride { get { return this.RemainingOverrideOption.Value; } set { this.RemainingOverrideOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostBudgetLine {\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            // The optional values are read through their getters, so an unset field and a field
            // set to null print the same way.
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  WbsNodeId: ").Append(WbsNodeId).Append("\n");
            sb.Append("  CategoryId: ").Append(CategoryId).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  RemainingOverride: ").Append(RemainingOverride).Append("\n");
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
            // Amount (string) maxLength
            if (Amount != null && Amount.Length > 16)
            {
                // This check fires only above 16 characters. A 16-character value still goes on to
                // the pattern check below.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Amount, length must be less than 16.", new [] { "Amount" });
            }

            // Amount (string) pattern
            Regex regexAmount = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
            // The pattern allows one to fifteen digits after an optional minus, so at most 16
            // characters. "-123456789012345" (16 characters) passes both checks.
            // "1234567890123456" (16 digits) passes the length check but fails here. "" and "1.5"
            // fail here too.
            if (Amount != null && false == regexAmount.Match(Amount).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }

            // Label (string) maxLength
            if (Label != null && Label.Length > 120)
            {
                // Labels of up to 120 characters pass. A null label, whether unset or set to null,
                // is skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Label, length must be less than 120.", new [] { "Label" });
            }

            // RemainingOverride (string) maxLength
            if (RemainingOverride != null && RemainingOverride.Length > 16)
            {
                // RemainingOverride gets the same 16-character ceiling as Amount, skipped when
                // null.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RemainingOverride, length must be less than 16.", new [] { "RemainingOverride" });
            }

            // RemainingOverride (string) pattern
            Regex regexRemainingOverride = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
            // RemainingOverrideOption.Value is the same value the RemainingOverride getter
            // returns, so null is skipped here just as in the length check.
            if (RemainingOverrideOption.Value != null)
            {
                // This is the same fifteen-digit rule as Amount. An override such as "0" or "-40"
                // passes, and "40.00" yields a result.
                if (false == regexRemainingOverride.Match(RemainingOverrideOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RemainingOverride, must match a pattern of " + regexRemainingOverride, new [] { "RemainingOverride" });
                }
            }
        }
    }
    /// <summary>
    /// A Json converter for type CostBudgetLine
    /// </summary>
    public class CostBudgetLineJsonConverter : JsonConverter<CostBudgetLine>
    {
        /// <summary>
        /// Returns a CostBudgetLine from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostBudgetLine Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth identifies this line's direct properties and its own closing
            // token, so nested or ignored values do not end the read early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the line's opening token. A string or number there
            // throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset. Only properties found in the input become set, and that
            // state carries into the constructor and on to WriteProperties.
            Option<string> amount = default;
            Option<string> id = default;
            Option<string> wbsNodeId = default;
            Option<string> categoryId = default;
            Option<string> label = default;
            Option<string> remainingOverride = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are read. Anything nested deeper, including
                // inside unknown properties, is stepped over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "amount":
                            // GetString returns null for a JSON null and throws for a non-string
                            // token. An unquoted "amount":500 fails here, while "amount":"500" is
                            // accepted.
                            amount = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "id":
                            id = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "wbsNodeId":
                            wbsNodeId = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "categoryId":
                            categoryId = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "label":
                            label = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "remainingOverride":
                            remainingOverride = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            // Unknown property names are ignored without error.
                            break;
                    }
                }
            }

            // Amount is the only required property. Every other field may be absent.
            if (amount.IsSet == false)
                throw new ArgumentException("Property is required for class CostBudgetLine.", nameof(amount));

            // An explicit "amount":null is present but rejected, with ArgumentNullException rather
            // than JsonException.
            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class CostBudgetLine.");

            // Id and label may be omitted but not sent as null. The other three optional fields
            // have no null check, so "wbsNodeId":null is accepted and kept as a set Option with a
            // null value.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CostBudgetLine.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class CostBudgetLine.");

            // The Options themselves are passed, not their values. This keeps absent fields unset,
            // so writing the line back omits them instead of adding nulls.
            return new CostBudgetLine(amount.Value, id, wbsNodeId, categoryId, label, remainingOverride);
        }

        /// <summary>
        /// Serializes a CostBudgetLine
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costBudgetLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostBudgetLine costBudgetLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces. WriteProperties alone expects an object already open on
            // the writer.
            writer.WriteStartObject();

            WriteProperties(writer, costBudgetLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes CostBudgetLine properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costBudgetLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostBudgetLine costBudgetLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // All three checks run before anything is written. A failure leaves only the opening
            // brace that Write has already emitted.
            if (costBudgetLine.Amount == null)
                throw new ArgumentNullException(nameof(costBudgetLine.Amount), "Property is required for class CostBudgetLine.");

            // An Id that was never set is allowed. An Id assigned null through the setter is set
            // with a null value and is refused here.
            if (costBudgetLine.IdOption.IsSet && costBudgetLine.Id == null)
                throw new ArgumentNullException(nameof(costBudgetLine.Id), "Property is required for class CostBudgetLine.");

            if (costBudgetLine.LabelOption.IsSet && costBudgetLine.Label == null)
                throw new ArgumentNullException(nameof(costBudgetLine.Label), "Property is required for class CostBudgetLine.");

            // Amount is always written, as a JSON string.
            writer.WriteString("amount", costBudgetLine.Amount);

            // An unset Id is left out entirely rather than written as null. This mirrors Read,
            // which rejects a null id.
            if (costBudgetLine.IdOption.IsSet)
                writer.WriteString("id", costBudgetLine.Id);

            if (costBudgetLine.WbsNodeIdOption.IsSet)
            {
                // A set wbsNodeId with a null value becomes "wbsNodeId":null, which Read accepts.
                // A set value is written as a string, and an unset one is omitted.
                if (costBudgetLine.WbsNodeIdOption.Value != null)
                    writer.WriteString("wbsNodeId", costBudgetLine.WbsNodeId);
                else
                    writer.WriteNull("wbsNodeId");
            }

            if (costBudgetLine.CategoryIdOption.IsSet)
            {
                // CategoryId follows the same three-way rule as wbsNodeId: omitted if unset, null
                // if set to null, a string otherwise.
                if (costBudgetLine.CategoryIdOption.Value != null)
                    writer.WriteString("categoryId", costBudgetLine.CategoryId);
                else
                    writer.WriteNull("categoryId");
            }

            // Label is written only when set. Its null case was already refused above, so the
            // value here is never null.
            if (costBudgetLine.LabelOption.IsSet)
                writer.WriteString("label", costBudgetLine.Label);

            if (costBudgetLine.RemainingOverrideOption.IsSet)
            {
                // RemainingOverride follows the same rule as wbsNodeId, so a null override
                // survives a round trip as an explicit null.
                if (costBudgetLine.RemainingOverrideOption.Value != null)
                    writer.WriteString("remainingOverride", costBudgetLine.RemainingOverride);
                else
                    writer.WriteNull("remainingOverride");
            }
        }
    }
}
