/*
 * Models a partial update of a journal entry in which each of seven fields sits in its own Option,
 * so the patch can tell a supplied field from one that was left out. The constructor and the
 * property setters fill these Option wrappers. Validate checks length and pattern limits on
 * whichever non-null values are present. JournalPatchJsonConverter moves the type to and from
 * JSON: reading collects only top-level properties and rejects explicit JSON nulls, and writing
 * emits only the properties whose Option is set, so an untouched field is absent from the output
 * rather than written as null.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// RFC 7396 JSON Merge Patch for a journal entry. Send <see langword="null"/> to clear a nullable field
    /// </summary>
    public class JournalPatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JournalPatch" /> class.
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="label"></param>
        /// <param name="text"></param>
        /// <param name="qty"></param>
        /// <param name="unit"></param>
        /// <param name="money"></param>
        /// <param name="codeRef"></param>
        [JsonConstructor]
        public JournalPatch(Option<JournalKind?> kind = default, Option<string> label = default, Option<string> text = default, Option<string> qty = default, Option<Unit?> unit = default, Option<string> money = default, Option<string> codeRef = default)
        {
            // Each argument is stored as given; a field the caller leaves out stays at
            // default(Option<T>), and the converter tests it with IsSet to decide whether to write
            // it.
            KindOption = kind;
            LabelOption = label;
            TextOption = text;
            QtyOption = qty;
            UnitOption = unit;
            MoneyOption = money;
            CodeRefOption = codeRef;
        }

        /// <summary>
        /// Tracks whether Kind has been set
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<JournalKind?> KindOption { get; private set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public JournalKind? Kind { get { return this.KindOption.Value; } set { this.KindOption = new Option<JournalKind?>(value); } }

        /// <summary>
        /// Tracks whether Unit has been set
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Unit?> UnitOption { get; private set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit? Unit { get { return this.UnitOption.Value; } set { this.UnitOption = new Option<Unit?>(value); } }

        /// <summary>
        /// Tracks whether Label has been set
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> LabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get { return this.LabelOption.Value; } set { this.LabelOption = new Option<string>(value); } }

        /// <summary>
        /// Tracks whether Text has been set
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> TextOption { get; private set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text { get { return this.TextOption.Value; } set { this.TextOption = new Option<string>(value); } }

        /// <summary>
        /// Tracks whether Qty has been set
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> QtyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get { return this.QtyOption.Value; } set { this.QtyOption = new Option<string>(value); } }

        /// <summary>
        /// Tracks whether Money has been set
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> MoneyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Money
        /// </summary>
        [JsonPropertyName("money")]
        public string Money { get { return this.MoneyOption.Value; } set { this.MoneyOption = new Option<string>(value); } }

        /// <summary>
        /// Tracks whether CodeRef has been set
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> CodeRefOption { get; private set; }

        /// <summary>
        /// Gets or Sets CodeRef
        /// </summary>
        [JsonPropertyName("codeRef")]
        public string CodeRef { get { return this.CodeRefOption.Value; } set { this.CodeRefOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints the values, not the Options: appending a null string or a null enum adds
            // nothing, so an unset field and a field set to null both print as "  Label: "
            // followed by a newline.
            StringBuilder sb = new StringBuilder();
            sb.Append("class JournalPatch {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Money: ").Append(Money).Append("\n");
            sb.Append("  CodeRef: ").Append(CodeRef).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Label (string) maxLength
            if(this.Label != null && this.Label.Length > 60)
            {
                // The limit is inclusive: a 60-character label passes and a 61-character one
                // fails. A null Label, whether unset or cleared, is skipped, as is every null
                // field in this method.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Label, length must be less than 60.", new [] { "Label" });
            }

            // Text (string) maxLength
            if(this.Text != null && this.Text.Length > 4000)
            {
                // Same inclusive rule: up to 4000 characters pass.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Text, length must be less than 4000.", new [] { "Text" });
            }

            // Text (string) minLength
            if(this.Text != null && this.Text.Length < 1)
            {
                // Only the empty string reaches this branch, since a length below 1 can only be 0;
                // a one-character text passes.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Text, length must be greater than 1.", new [] { "Text" });
            }

            // Qty (string) maxLength
            if(this.Qty != null && this.Qty.Length > 16)
            {
                // Up to 16 characters pass. The pattern below already caps a valid quantity at 12
                // + 1 + 3 = 16 characters, so any longer value gets both this result and the
                // pattern result.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Qty, length must be less than 16.", new [] { "Qty" });
            }

            // The regex is built and run only when a quantity is present, and a new Regex is
            // constructed on each Validate call.
            if (this.QtyOption.Value != null)
            {
                // Qty (string) pattern
                Regex regexQty = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
                // Accepts 1 to 12 digits with an optional fraction of 1 to 3 digits: "12", "12.5"
                // and "0.125" pass, while ".5", "12.", "1,5" and "-3" fail. In .NET, \d also
                // matches non-ASCII Unicode decimal digits.
                if (this.QtyOption.Value != null && false == regexQty.Match(this.QtyOption.Value).Success)
                {
                    // Regex.ToString returns the pattern, so the message carries the pattern text
                    // itself.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
                }
            }

            // Money (string) maxLength
            if(this.Money != null && this.Money.Length > 16)
            {
                // Up to 16 characters pass. As with Qty, the pattern below allows at most 1 + 15 =
                // 16 characters, so any longer value gets both results.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Money, length must be less than 16.", new [] { "Money" });
            }

            if (this.MoneyOption.Value != null)
            {
                // Money (string) pattern
                Regex regexMoney = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
                // Accepts an optional leading minus and 1 to 15 digits, with no separator or
                // fraction: "-12345" and "0" pass, while "12.50", "+5" and "1 000" fail.
                if (this.MoneyOption.Value != null && false == regexMoney.Match(this.MoneyOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Money, must match a pattern of " + regexMoney, new [] { "Money" });
                }
            }

            // CodeRef (string) maxLength
            if(this.CodeRef != null && this.CodeRef.Length > 120)
            {
                // Up to 120 characters pass; CodeRef has no pattern check.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CodeRef, length must be less than 120.", new [] { "CodeRef" });
            }

            // Validate is an iterator, so nothing runs until the caller enumerates it. Results
            // come out in field order, and one field can report several.
            yield break;
        }
    }

    /// <summary>
    /// A Custom JSON converter for <see cref="JournalPatch"/>
    /// </summary>
    public class JournalPatchJsonConverter : JsonConverter<JournalPatch>
    {
        /// <summary>
        /// The method called to deserialize <see cref="JournalPatch"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override JournalPatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. Only property names exactly one level deeper
            // belong to this patch, and the matching end token at this same depth ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted as well as an object start; any other token, such as a
            // bare string or null, is rejected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts unset, so a property missing from the JSON stays unset and is
            // left out again when the patch is written back.
            Option<JournalKind?> kind = default;
            Option<string> label = default;
            Option<string> text = default;
            Option<string> qty = default;
            Option<Unit?> unit = default;
            Option<string> money = default;
            Option<string> codeRef = default;

            while (utf8JsonReader.Read())
            {
                // Stops on the closing token at the starting depth, leaving the reader on it, as a
                // JsonConverter must when Read returns.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) ||
                  (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                    break;

                // Property names inside nested values fail the depth test, so an unknown property
                // whose value is an object or array is walked token by token without its inner
                // names being matched. After an array start, no property names sit at depth + 1,
                // so every field stays unset.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token. For string fields, GetString then reads that
                    // value, and it returns null when the token is JSON null.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // Delegates to whatever converter the options hold for JournalKind?,
                            // which leaves the reader on the value's last token for the loop to
                            // continue from.
                            kind = new Option<JournalKind?>(JsonSerializer.Deserialize<JournalKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "label":
                            // GetString throws InvalidOperationException if the value is a number,
                            // boolean, object or array. A JSON null gives a set Option holding
                            // null, which the checks after the loop reject.
                            label = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "text":
                            text = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            qty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "money":
                            money = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "codeRef":
                            codeRef = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are ignored, and the loop carries on over their value
                        // tokens.
                        default:
                            break;
                    }
                }
            }
            // An explicitly null property, such as {"label": null}, ends here with
            // ArgumentNullException rather than JsonException, while an omitted property passes.
            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class JournalPatch.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class JournalPatch.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class JournalPatch.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class JournalPatch.");

            if (unit.IsSet)
                if (unit.Value == null)
                    throw new ArgumentNullException(nameof(unit), "Property is not nullable for class JournalPatch.");

            if (money.IsSet && money.Value == null)
                throw new ArgumentNullException(nameof(money), "Property is not nullable for class JournalPatch.");

            if (codeRef.IsSet && codeRef.Value == null)
                throw new ArgumentNullException(nameof(codeRef), "Property is not nullable for class JournalPatch.");

            return new JournalPatch(kind, label, text, qty, unit, money, codeRef);
        }

        /// <summary>
        /// The method called to serialize <see cref="JournalPatch"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="journalPatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, JournalPatch journalPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // Writes one JSON object. The null checks and property output live in WriteProperties,
            // which can also write into an object opened by another converter.
            writer.WriteStartObject();
            WriteProperties(writer, journalPatch, jsonSerializerOptions);            
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method called to serialize <see cref="JournalPatch"/> properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="journalPatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, JournalPatch journalPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // All string null checks run before any property is written, so a string field that is
            // set but null throws before this patch adds anything after the opening brace.
            if (journalPatch.LabelOption.IsSet && journalPatch.Label == null)
                throw new ArgumentNullException(nameof(journalPatch.Label), "Property is required for class JournalPatch.");

            if (journalPatch.TextOption.IsSet && journalPatch.Text == null)
                throw new ArgumentNullException(nameof(journalPatch.Text), "Property is required for class JournalPatch.");

            if (journalPatch.QtyOption.IsSet && journalPatch.Qty == null)
                throw new ArgumentNullException(nameof(journalPatch.Qty), "Property is required for class JournalPatch.");

            if (journalPatch.MoneyOption.IsSet && journalPatch.Money == null)
                throw new ArgumentNullException(nameof(journalPatch.Money), "Property is required for class JournalPatch.");

            if (journalPatch.CodeRefOption.IsSet && journalPatch.CodeRef == null)
                throw new ArgumentNullException(nameof(journalPatch.CodeRef), "Property is required for class JournalPatch.");

            // Kind and Unit have no null check above: if either was set to null, Nullable<T>.Value
            // throws InvalidOperationException here.
            if (journalPatch.KindOption.IsSet)
            {
                // The enum is written as the string returned by
                // JournalKindValueConverter.ToJsonValue, not as its number.
                var kindRawValue = JournalKindValueConverter.ToJsonValue(journalPatch.Kind!.Value);
                writer.WriteString("kind", kindRawValue);
            }

            // Only set fields are written, in the order kind, label, text, qty, unit, money,
            // codeRef.
            if (journalPatch.LabelOption.IsSet)
                writer.WriteString("label", journalPatch.Label);

            if (journalPatch.TextOption.IsSet)
                writer.WriteString("text", journalPatch.Text);

            if (journalPatch.QtyOption.IsSet)
                writer.WriteString("qty", journalPatch.Qty);

            if (journalPatch.UnitOption.IsSet)
            {
                var unitRawValue = UnitValueConverter.ToJsonValue(journalPatch.Unit!.Value);
                writer.WriteString("unit", unitRawValue);
            }

            if (journalPatch.MoneyOption.IsSet)
                writer.WriteString("money", journalPatch.Money);

            if (journalPatch.CodeRefOption.IsSet)
                writer.WriteString("codeRef", journalPatch.CodeRef);
        }
    }
}
