/*
 * Holds the four fields of a partial update (qty, newRate, reason, justification), each in an
 * Option so that an omitted field stays distinct from one that was supplied.
 * VariationPatchJsonConverter.Read sets an Option only when its key appears directly in the object
 * being read and then builds the patch through the constructor. WriteProperties writes only the
 * set fields, so the JSON carries just what was assigned or read, and Write wraps those properties
 * in an object. A field that is set but holds null is refused on both read and write.
 * IValidatableObject.Validate adds format and length rules that run only when a caller invokes it.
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
    /// Partial update.
    /// </summary>
    public class VariationPatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariationPatch" /> class.
        /// </summary>
        /// <param name="qty">qty.</param>
        /// <param name="newRate">newRate.</param>
        /// <param name="reason">reason.</param>
        /// <param name="justification">justification.</param>
        [JsonConstructor]
        public VariationPatch(Option<string?> qty = default, Option<string?> newRate = default, Option<VariationReason?> reason = default, Option<string?> justification = default)
        {
            // The Options are stored exactly as passed; an omitted argument is the same default
            // Option Read uses for a missing key. Each property setter wraps its value in a new
            // Option, so assigning null still marks that field as set, and WriteProperties then
            // throws for qty, newRate or justification.
            QtyOption = qty;
            NewRateOption = newRate;
            ReasonOption = reason;
            JustificationOption = justification;
        }

        /// <summary>
        /// Used to track the state of Reason
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<VariationReason?> ReasonOption { get; private set; }

        /// <summary>
        /// Get or Set Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public VariationReason? Reason { get { return this.ReasonOption.Value; } set { this.ReasonOption = new Option<VariationReason?>(value); } }

        /// <summary>
        /// Used to track the state of Qty
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> QtyOption { get; private set; }

        /// <summary>
        /// Get or Set Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string? Qty { get { return this.QtyOption.Value; } set { this.QtyOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of NewRate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NewRateOption { get; private set; }

        /// <summary>
        /// Get or Set NewRate
        /// </summary>
        [JsonPropertyName("newRate")]
        public string? NewRate { get { return this.NewRateOption.Value; } set { this.NewRateOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Justification
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> JustificationOption { get; private set; }

        /// <summary>
        /// Get or Set Justification
        /// </summary>
        [JsonPropertyName("justification")]
        public string? Justification { get { return this.JustificationOption.Value; } set { this.JustificationOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null or unset field appends nothing, so it prints as a bare label; the text is for
            // reading, not for JSON.
            StringBuilder sb = new StringBuilder();
            sb.Append("class VariationPatch {\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  NewRate: ").Append(NewRate).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  Justification: ").Append(Justification).Append("\n");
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
            // Qty (string) pattern
            Regex regexQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Qty is a signed decimal as text with no length limit: "-2.5", "10" and "0.75" pass,
            // while "3.", ".5", "+1" and "1e3" fail. An unset or null Qty skips the check.
            if (this.QtyOption.Value != null && !regexQty.Match(this.QtyOption.Value).Success)
                yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });

            // NewRate fails only above 12 characters, so a 13-digit value also fails the pattern
            // below and yields two results for NewRate.
            if (NewRate != null && NewRate.Length > 12)
                yield return new ValidationResult("Invalid value for NewRate, length must be less than 12.", new [] { "NewRate" });

            // NewRate (string) pattern
            Regex regexNewRate = new Regex(@"^\d{1,12}$", RegexOptions.CultureInvariant);
            // Same rule as a new item's Rate: 1 to 12 digit characters only, so "250" passes and
            // "2.50" or "-250" fail.
            if (this.NewRateOption.Value != null && !regexNewRate.Match(this.NewRateOption.Value).Success)
                yield return new ValidationResult("Invalid value for NewRate, must match a pattern of " + regexNewRate, new [] { "NewRate" });

            // Justification may be up to 2000 characters; 2000 passes because the test is strict.
            if (Justification != null && Justification.Length > 2000)
                yield return new ValidationResult("Invalid value for Justification, length must be less than 2000.", new [] { "Justification" });

            // Only "" is shorter than 1, so an empty justification is rejected while an unset one
            // passes. Validate is an iterator, so these checks run as the results are enumerated.
            if (Justification != null && Justification.Length < 1)
                yield return new ValidationResult("Invalid value for Justification, length must be greater than 1.", new [] { "Justification" });
        }
    }

    /// <summary>
    /// A Json converter for type VariationPatch
    /// </summary>
    public class VariationPatchJsonConverter : JsonConverter<VariationPatch>
    {
        /// <summary>
        /// Deserializes json to <see cref="VariationPatch"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override VariationPatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used both to find the matching end token and to accept
            // only direct child properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must start on an object or array start token; anything else throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option and is replaced only when its key is read, so
            // absent keys stay unset in the patch.
            Option<string?> qty = default;
            Option<string?> newRate = default;
            Option<VariationReason?> reason = default;
            Option<string?> justification = default;

            while (utf8JsonReader.Read())
            {
                // Nested objects and arrays end at a greater depth, so only the end token at the
                // starting depth ends the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When Read starts on an array, the loop runs until the matching EndArray at the
                // same depth.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names deeper than one level are skipped. Unknown keys are not skipped
                // as a whole, and their nested tokens simply fail this depth test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the property name onto its value so the reads below see the value
                    // token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "qty":
                            // Qty must be a JSON string such as "-2.5"; a bare number makes
                            // GetString throw InvalidOperationException. A JSON null yields null,
                            // which is rejected after the loop, and a repeated key keeps its last
                            // value.
                            qty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "newRate":
                            // NewRate is taken as a string without any digit or length check;
                            // those live only in Validate.
                            newRate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "reason":
                            // Reason is read through the serializer with the caller's options, so
                            // the converter those options supply for VariationReason decides which
                            // values are valid. The reader ends on the value's last token for the
                            // next Read.
                            reason = new Option<VariationReason?>(JsonSerializer.Deserialize<VariationReason?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "justification":
                            justification = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored without error.
                        default:
                            break;
                    }
                }
            }

            // A key given with a JSON null is refused for every field; a key that is absent leaves
            // its Option unset, which is how a patch omits a field.
            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class VariationPatch.");

            if (newRate.IsSet && newRate.Value == null)
                throw new ArgumentNullException(nameof(newRate), "Property is not nullable for class VariationPatch.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class VariationPatch.");

            if (justification.IsSet && justification.Value == null)
                throw new ArgumentNullException(nameof(justification), "Property is not nullable for class VariationPatch.");

            // The constructor receives the Options unchanged, so fields that were not in the JSON
            // stay unset in the patch.
            return new VariationPatch(qty, newRate, reason, justification);
        }

        /// <summary>
        /// Serializes a <see cref="VariationPatch"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationPatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, VariationPatch variationPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the object braces around WriteProperties, which a caller can also use
            // alone to write these properties into an object it has already started.
            writer.WriteStartObject();

            WriteProperties(writer, variationPatch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="VariationPatch"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationPatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, VariationPatch variationPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // A field that is set but null throws before any property is written, so this call
            // leaves no partial set of patch properties in the writer.
            if (variationPatch.QtyOption.IsSet && variationPatch.Qty == null)
                throw new ArgumentNullException(nameof(variationPatch.Qty), "Property is required for class VariationPatch.");

            if (variationPatch.NewRateOption.IsSet && variationPatch.NewRate == null)
                throw new ArgumentNullException(nameof(variationPatch.NewRate), "Property is required for class VariationPatch.");

            if (variationPatch.JustificationOption.IsSet && variationPatch.Justification == null)
                throw new ArgumentNullException(nameof(variationPatch.Justification), "Property is required for class VariationPatch.");

            // Fields whose Option is unset are omitted instead of written as null, so the JSON
            // holds only the fields the patch supplies.
            if (variationPatch.QtyOption.IsSet)
                writer.WriteString("qty", variationPatch.Qty);

            if (variationPatch.NewRateOption.IsSet)
                writer.WriteString("newRate", variationPatch.NewRate);

            if (variationPatch.ReasonOption.IsSet)
            {
                // The ! asserts that a set Reason has a value, since .Value on an empty nullable
                // throws InvalidOperationException. The string written comes from
                // VariationReasonValueConverter.ToJsonValue rather than from the serializer
                // options Read uses.
                string reasonRawValue = Talrara.Generated.Model.VariationReasonValueConverter.ToJsonValue(variationPatch.Reason!.Value)!;
                writer.WriteString("reason", reasonRawValue);
            }

            // Justification is written last; property order on output is qty, newRate, reason,
            // justification, whatever order they had on read.
            if (variationPatch.JustificationOption.IsSet)
                writer.WriteString("justification", variationPatch.Justification);
        }
    }
}
