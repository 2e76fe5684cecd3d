/*
 * Models one delivered-material entry with three required strings (material, qty, unit) and two
 * optional ones (supplier, note), and converts it to and from a JSON object with System.Text.Json.
 * The optional values live in Option wrappers so the class can tell a value never supplied from
 * one that was assigned. The converter's Read builds those wrappers only for properties actually
 * present, and WriteProperties emits an optional property only when its wrapper is set. During
 * conversion the code checks only that required properties are present and not null. The length
 * and pattern limits are enforced separately by IValidatableObject.Validate, which neither
 * converter method calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// DailyDelivery
    /// </summary>
    public class DailyDelivery : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DailyDelivery" /> class.
        /// </summary>
        [JsonConstructor]
        public DailyDelivery(string material, string qty, string unit, Option<string> supplier = default, Option<string> note = default)
        {
            // Required values are stored as given with no null check here; a null one is rejected
            // later, when WriteProperties serializes the object.
            Material = material;
            Qty = qty;
            Unit = unit;
            // The optional Options are kept exactly as passed, so an omitted argument stays unset
            // and its property is left out of the JSON that WriteProperties writes.
            SupplierOption = supplier;
            NoteOption = note;
        }

        /// <summary>
        /// Gets or Sets Material
        /// </summary>
        [JsonPropertyName("material")]
        public string Material { get; set; }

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
        /// Used to track the state of Supplier
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SupplierOption { get; private set; }

        /// <summary>
        /// Gets or Sets Supplier
        /// </summary>
        [JsonPropertyName("supplier")]
        public string Supplier { get { return this.SupplierOption.Value; } set { this.SupplierOption = new(value); } }

        /// <summary>
        /// Used to track the state of Note
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string Note { get { return this.NoteOption.Value; } set { this.NoteOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text dump of all five properties; any property whose value is
            // null appends nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class DailyDelivery {\n");
            sb.Append("  Material: ").Append(Material).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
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
            // Each rule is checked independently and results are yielded lazily as the caller
            // enumerates, so one object can produce several results, and a null value skips its
            // rule. The limit is inclusive: a 160-character material passes and a 161-character
            // one yields this result.
            if (this.Material != null && this.Material.Length > 160)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Material, length must be less than 160.", new [] { "Material" });
            }

            // Qty (string) pattern
            Regex regexQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // The pattern needs an optional minus sign, one or more digits, then optionally a dot
            // followed by at least one digit: "12.5" and "-3" match, while "1.", ".5", "1e3" and
            // "12 kg" fail. The regex is constructed anew on every call.
            if (this.Qty != null && !regexQty.Match(this.Qty).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
            }

            // Unit (string) maxLength
            if (this.Unit != null && this.Unit.Length > 20)
            {
                // Inclusive limit as above: 20 characters pass, 21 fail.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Unit, length must be less than 20.", new [] { "Unit" });
            }

            // Supplier allows up to 200 characters and, below, Note up to 300; both limits are
            // inclusive and are read through the getters, i.e. the values held in the Option
            // wrappers.
            if (this.Supplier != null && this.Supplier.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Supplier, length must be less than 200.", new [] { "Supplier" });
            }

            if (this.Note != null && this.Note.Length > 300)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 300.", new [] { "Note" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A Converter for <see cref="DailyDelivery"/>
    /// </summary>
    public class DailyDeliveryJsonConverter : JsonConverter<DailyDelivery>
    {
        /// <summary>
        /// Deserializes json to <see cref="DailyDelivery"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override DailyDelivery Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembers the depth of the opening token so the loop can recognize its own closing
            // token and pick out only this object's direct properties, which sit exactly one level
            // deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as a default Option and is replaced only when its property name is
            // read, which is what the IsSet checks after the loop test.
            Option<string> material = default;
            Option<string> qty = default;
            Option<string> unit = default;
            Option<string> supplier = default;
            Option<string> note = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the EndObject matching the start token; closers of nested objects or
                // arrays are at greater depths and do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the start are handled. For an unknown
                // property whose value is an object, e.g. {"extra":{"qty":"1"}}, the inner "qty"
                // is at depth+2 and is ignored as the loop walks past it.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value token, which the switch then
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // GetString returns null for a JSON null, which is stored as a set Option
                        // holding null and rejected after the loop; a number or boolean makes
                        // GetString throw, so "qty": 5 fails where "qty": "5" succeeds. A repeated
                        // property overwrites the earlier value.
                        case "material":
                            material = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            qty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "supplier":
                            supplier = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "note":
                            note = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing required properties raise ArgumentException naming the property; the checks
            // run material, qty, unit in that order, so only the first missing one is reported.
            if (!material.IsSet)
                throw new ArgumentException("Property is required for class DailyDelivery.", nameof(material));

            if (!qty.IsSet)
                throw new ArgumentException("Property is required for class DailyDelivery.", nameof(qty));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class DailyDelivery.", nameof(unit));

            // Present but null values raise ArgumentNullException instead; this covers the
            // optional supplier and note too, so "note": null is rejected while omitting note is
            // accepted.
            if (material.IsSet && material.Value == null)
                throw new ArgumentNullException(nameof(material), "Property is not nullable for class DailyDelivery.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class DailyDelivery.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class DailyDelivery.");

            if (supplier.IsSet && supplier.Value == null)
                throw new ArgumentNullException(nameof(supplier), "Property is not nullable for class DailyDelivery.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class DailyDelivery.");

            // The optional Options are passed through unchanged, so the object remembers whether
            // supplier and note appeared in the JSON and writes them back only if they did.
            return new DailyDelivery(material.Value!, qty.Value!, unit.Value!, supplier, note);
        }

        /// <summary>
        /// Serializes a <see cref="DailyDelivery"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyDelivery"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DailyDelivery dailyDelivery, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            // Write only adds the object braces; WriteProperties writes the members and can be
            // called on its own to emit them into an object the caller has already opened.
            WriteProperties(writer, dailyDelivery, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="DailyDelivery"/> using camelCase formatting
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyDelivery"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DailyDelivery dailyDelivery, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only null is checked before writing; the length and pattern rules from Validate are
            // not applied, so an over-long material or a qty of "abc" is written as is.
            if (dailyDelivery.Material == null)
                throw new ArgumentNullException(nameof(dailyDelivery.Material), "Property is required for class DailyDelivery.");

            if (dailyDelivery.Qty == null)
                throw new ArgumentNullException(nameof(dailyDelivery.Qty), "Property is required for class DailyDelivery.");

            if (dailyDelivery.Unit == null)
                throw new ArgumentNullException(nameof(dailyDelivery.Unit), "Property is required for class DailyDelivery.");

            // An optional property assigned null through its setter counts as set: after
            // d.Supplier = null, SupplierOption.IsSet is true and this throws, whereas never
            // assigning Supplier just omits it.
            if (dailyDelivery.SupplierOption.IsSet && dailyDelivery.Supplier == null)
                throw new ArgumentNullException(nameof(dailyDelivery.Supplier), "Property is required for class DailyDelivery.");

            if (dailyDelivery.NoteOption.IsSet && dailyDelivery.Note == null)
                throw new ArgumentNullException(nameof(dailyDelivery.Note), "Property is required for class DailyDelivery.");

            // Once the checks pass, the three required members are written in this fixed order.
            writer.WriteString("material", dailyDelivery.Material);
            writer.WriteString("qty", dailyDelivery.Qty);
            writer.WriteString("unit", dailyDelivery.Unit);

            // Unset optional properties are left out entirely rather than written as null.
            if (dailyDelivery.SupplierOption.IsSet)
                writer.WriteString("supplier", dailyDelivery.Supplier);

            if (dailyDelivery.NoteOption.IsSet)
                writer.WriteString("note", dailyDelivery.Note);
        }
    }
}
