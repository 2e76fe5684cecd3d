/*
 * IpcRuleDeduction models one deduction made of a label, a DeductionBasis and a value string,
 * together with its JSON converter. Read collects the three properties found directly inside the
 * starting object into Option wrappers, requires all three to be present and non-null, and then
 * builds the model. The basis takes two different routes: on reading it goes through
 * JsonSerializer with the caller's options, and on writing it is turned into text by
 * DeductionBasisValueConverter.ToJsonValue. A round trip therefore works only if both map the same
 * text. Value is kept as an unchecked string, and Validate adds no rules.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model {
    /// <summary>
    /// IpcRuleDeduction
    /// </summary>
    public class IpcRuleDeduction : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcRuleDeduction" /> class.
        /// </summary>
        [JsonConstructor]
        public IpcRuleDeduction(string label, DeductionBasis basis, string value) {
            // All three arguments are stored without checks, and the converter rejects null before
            // calling.
            Label = label;
            Basis = basis;
            Value = value;
        }

        /// <summary>
        /// Gets or Sets Basis
        /// </summary>
        [JsonPropertyName("basis")]
        public DeductionBasis Basis { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public string Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class IpcRuleDeduction {\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Basis: ").Append(Basis).Append("\n");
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
            // No validation, so any text is accepted in Label and Value.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcRuleDeduction" />
    /// </summary>
    public class IpcRuleDeductionJsonConverter : JsonConverter<IpcRuleDeduction>
    {
        /// <summary>
        /// Deserializes json to <see cref="IpcRuleDeduction" />
        /// </summary>
        public override IpcRuleDeduction Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
            // The starting depth ties the loop to this value's own end token and its direct
            // properties.
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<string> label = default;
            // Basis is held as a nullable value type so that a JSON null can be recorded and then
            // reported by name below.
            Client.Option<DeductionBasis?> basis = default;
            Client.Option<string> value = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level deeper than the start belong here. The following Read()
                // moves onto the value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName) {
                        case "label":
                            // GetString returns null for a JSON null and throws for a non-string
                            // token such as a number.
                            label = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "basis":
                            // Basis is read through the serializer options, while Write uses
                            // DeductionBasisValueConverter directly. Both must map the same
                            // strings.
                            basis = new Client.Option<DeductionBasis?>(JsonSerializer.Deserialize<DeductionBasis?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "value":
                            // The value is read as a string, so a bare JSON number here makes
                            // GetString throw.
                            value = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are ignored, and a later duplicate overwrites an
                        // earlier one.
                        default:
                            break;
                    }
                }
            }

            // Each missing property throws ArgumentException, checked in the order label, basis,
            // value.
            if (!label.IsSet) throw new ArgumentException("Property is required for class IpcRuleDeduction.", nameof(label));
            if (!basis.IsSet) throw new ArgumentException("Property is required for class IpcRuleDeduction.", nameof(basis));
            if (!value.IsSet) throw new ArgumentException("Property is required for class IpcRuleDeduction.", nameof(value));

            if (label.IsSet && label.Value == null) throw new ArgumentNullException(nameof(label), "Property is not nullable for class IpcRuleDeduction.");
            // A basis given as JSON null has no HasValue and is reported as null.
            if (basis.IsSet && !basis.Value.HasValue) throw new ArgumentNullException(nameof(basis), "Property is not nullable for class IpcRuleDeduction.");
            if (value.IsSet && value.Value == null) throw new ArgumentNullException(nameof(value), "Property is not nullable for class IpcRuleDeduction.");

            // Every Option is known to be set and non-null here, so the unwraps hold.
            return new IpcRuleDeduction(label.Value!, basis.Value!.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="IpcRuleDeduction" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, IpcRuleDeduction ipcRuleDeduction, JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();
            WriteProperties(writer, ipcRuleDeduction, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcRuleDeduction" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, IpcRuleDeduction ipcRuleDeduction, JsonSerializerOptions jsonSerializerOptions) {

            // Basis is a value type and needs no null check. Only the two strings are checked, and
            // this happens before any property is written.
            if (ipcRuleDeduction.Label == null)
                throw new ArgumentNullException(nameof(ipcRuleDeduction.Label), "Property is required for class IpcRuleDeduction.");

            if (ipcRuleDeduction.Value == null)
                throw new ArgumentNullException(nameof(ipcRuleDeduction.Value), "Property is required for class IpcRuleDeduction.");

            writer.WriteString("label", ipcRuleDeduction.Label);

            // The basis is turned into its text form without the options, so its output does not
            // change with serializer settings.
            var basisRawValue = DeductionBasisValueConverter.ToJsonValue(ipcRuleDeduction.Basis);
            writer.WriteString("basis", basisRawValue);
            // Properties come out in the order label, basis, value.
            writer.WriteString("value", ipcRuleDeduction.Value);
        }
    }
}
