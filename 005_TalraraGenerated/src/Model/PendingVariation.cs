/*
 * Represents one pending variation: a reference, a quantity and an optional value, all held as
 * strings, converted to and from JSON. Value is kept in an Option so that a value never supplied
 * can be told apart from one that was. The constructor stores the Option as given, and the Value
 * setter wraps whatever it receives in a new Option. The converter's Read and WriteProperties both
 * check IsSet to decide whether "value" is present. Validate checks only the number formats, and
 * the converter does not call it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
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
    /// PendingVariation
    /// </summary>
    public partial class PendingVariation : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PendingVariation" /> class.
        /// </summary>
        /// <param name="ref">ref (required).</param>
        /// <param name="qty">qty (required).</param>
        /// <param name="value">value.</param>
        [JsonConstructor]
        public PendingVariation(string @ref, string qty, Option<string> value = default)
        {
            // Ref and Qty accept null here; only the converter rejects a null.
            Ref = @ref;
            Qty = qty;
            // The Option is stored exactly as passed, so an omitted argument keeps its default,
            // and WriteProperties checks IsSet before writing it.
            ValueOption = value;
        }
        
        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [JsonPropertyName("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get; set; }

        /// <summary>
        /// Used to track the state of Value
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ValueOption { get; private set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public string Value { get { return this.ValueOption.Value; } set { this.ValueOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PendingVariation {\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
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
            // Qty allows an optional minus, digits, and an optional fraction after a single dot:
            // "3", "-2" and "2.5" pass, while "2.", ".5" and "1e3" fail. Ref has no format rule.
            if (Qty != null && !regexQty.Match(this.Qty).Success)
            {
                yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
            }

            // Value (string) pattern
            Regex regexValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Value must be a signed whole number, so "2.5" fails here even though it would pass
            // as a Qty; a null value is skipped.
            if (this.ValueOption.Value != null && !regexValue.Match(this.ValueOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for Value, must match a pattern of " + regexValue, new [] { "Value" });
            }

            // Ends with zero, one or two results.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PendingVariation" />
    /// </summary>
    public class PendingVariationJsonConverter : JsonConverter<PendingVariation>
    {
        /// <summary>
        /// Returns a PendingVariation from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PendingVariation Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Uses the same depth scheme as PaymentTotalsJsonConverter: the start token's depth
            // marks where this object ends, and its own property names sit one level below.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // Named varRef because ref is a C# keyword; the constructor parameter uses @ref
            // instead.
            Option<string> varRef = default;
            Option<string> qty = default;
            Option<string> value = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "ref":
                            // A JSON null gives null here, and a non-string token throws
                            // InvalidOperationException.
                            varRef = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            qty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "value":
                            // Reading "value" marks it set even when it is JSON null; the null
                            // check below then rejects it.
                            value = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only ref and qty must be present; a missing value is allowed and stays unset.
            if (!varRef.IsSet)
                throw new ArgumentException("Property is required for class PendingVariation.", nameof(varRef));

            if (!qty.IsSet)
                throw new ArgumentException("Property is required for class PendingVariation.", nameof(qty));

            if (varRef.IsSet && varRef.Value == null)
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class PendingVariation.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class PendingVariation.");

            // An explicit "value": null is refused, while leaving the key out entirely is
            // accepted.
            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class PendingVariation.");

            
            // The value Option is passed on unchanged, so a value missing from the JSON stays
            // unset on the new object.
            return new PendingVariation(varRef.Value!, qty.Value!, value);
        }

        /// <summary>
        /// Serializes a PendingVariation
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pendingVariation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            PendingVariation pendingVariation,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here; WriteProperties writes only the members.
            writer.WriteStartObject();

            WriteProperties(writer, pendingVariation, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of PendingVariation
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pendingVariation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            PendingVariation pendingVariation,
            JsonSerializerOptions jsonSerializerOptions)
        {
            if (pendingVariation.Ref == null)
                throw new ArgumentNullException(nameof(pendingVariation.Ref), "Property is required for class PendingVariation.");

            if (pendingVariation.Qty == null)
                throw new ArgumentNullException(nameof(pendingVariation.Qty), "Property is required for class PendingVariation.");

            // A null Value throws only when its Option is set; assigning Value through its setter
            // always stores a new Option wrapping the assigned value.
            if (pendingVariation.ValueOption.IsSet && pendingVariation.Value == null)
                throw new ArgumentNullException(nameof(pendingVariation.Value), "Property is required for class PendingVariation.");

            writer.WriteString("ref", pendingVariation.Ref);
            writer.WriteString("qty", pendingVariation.Qty);

            // An unset value is left out entirely rather than written as null, so Read later finds
            // the key missing and leaves it unset.
            if (pendingVariation.ValueOption.IsSet)
                writer.WriteString("value", pendingVariation.Value);
        }
    }
}
