/*
 * IpcRules holds three percentage numbers, an advance held as an integer string, and two optional
 * fields, advancePaid and deductions. The two optional fields live in Option wrappers so that "not
 * given" is kept apart from "given". Validate checks both integer strings against a pattern of an
 * optional minus followed by digits. IpcRulesJsonConverter.Read requires the four core fields and
 * accepts the optional two, but rejects an explicit null on any field. It passes the optional
 * Options through unchanged, so an absent field stays unset on the model. WriteProperties then
 * writes the optional fields only when their Option is set, which lets an object read from JSON be
 * written back with the same fields.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model {
    /// <summary>
    /// IpcRules
    /// </summary>
    public class IpcRules : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcRules" /> class.
        /// </summary>
        /// <param name="retentionPct">retentionPct (required).</param>
        /// <param name="advanceRecoveryPct">advanceRecoveryPct (required).</param>
        /// <param name="taxPct">taxPct (required).</param>
        /// <param name="advance">advance (required).</param>
        /// <param name="advancePaid">advancePaid.</param>
        /// <param name="deductions">deductions.</param>
        [JsonConstructor]
        public IpcRules(double retentionPct, double advanceRecoveryPct, double taxPct, string advance, Client.Option<string> advancePaid = default, Client.Option<List<IpcRuleDeduction>> deductions = default) {
            // The optional arguments default to unset Options, so a caller who omits them gets an
            // object that writes no advancePaid or deductions.
            RetentionPct = retentionPct;
            AdvanceRecoveryPct = advanceRecoveryPct;
            TaxPct = taxPct;
            Advance = advance;
            // The Options are stored as passed, with no check that a set Option holds a non-null
            // value. Write rejects that case later.
            AdvancePaidOption = advancePaid;
            DeductionsOption = deductions;
        }

        /// <summary>
        /// Gets or Sets RetentionPct
        /// </summary>
        [JsonPropertyName("retentionPct")]
        public double RetentionPct { get; set; }

        /// <summary>
        /// Gets or Sets AdvanceRecoveryPct
        /// </summary>
        [JsonPropertyName("advanceRecoveryPct")]
        public double AdvanceRecoveryPct { get; set; }

        /// <summary>
        /// Gets or Sets TaxPct
        /// </summary>
        [JsonPropertyName("taxPct")]
        public double TaxPct { get; set; }

        /// <summary>
        /// Gets or Sets Advance
        /// </summary>
        [JsonPropertyName("advance")]
        public string Advance { get; set; }

        /// <summary>
        /// Used to track the state of AdvancePaid
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> AdvancePaidOption { get; private set; }

        /// <summary>
        /// Gets or Sets AdvancePaid
        /// </summary>
        [JsonPropertyName("advancePaid")]
        public string AdvancePaid {
            // The getter reads the wrapped value without changing whether the Option is set.
            get{ return this.AdvancePaidOption.Value; }
            // Any assignment, including null, replaces the Option with one built from the value,
            // which the converter treats as present. A null assigned here makes Write throw.
            set{ this.AdvancePaidOption = new(value); }
        }

        /// <summary>
        /// Used to track the state of Deductions
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<List<IpcRuleDeduction>> DeductionsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Deductions
        /// </summary>
        [JsonPropertyName("deductions")]
        public List<IpcRuleDeduction> Deductions {
            get{ return this.DeductionsOption.Value; }
            // Like AdvancePaid, assigning null marks Deductions as given, which Write then
            // rejects.
            set{ this.DeductionsOption = new(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class IpcRules {\n");
            sb.Append("  RetentionPct: ").Append(RetentionPct).Append("\n");
            sb.Append("  AdvanceRecoveryPct: ").Append(AdvanceRecoveryPct).Append("\n");
            sb.Append("  TaxPct: ").Append(TaxPct).Append("\n");
            sb.Append("  Advance: ").Append(Advance).Append("\n");
            sb.Append("  AdvancePaid: ").Append(AdvancePaid).Append("\n");
            // A List prints its type name here, not its items.
            sb.Append("  Deductions: ").Append(Deductions).Append("\n");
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
            // Advance (string) pattern
            Regex regexAdvance = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
            // The pattern is an optional leading minus and then one or more digits, with no length
            // limit. For example, "-1500" and "0" match, while "15.5", "+3" and "" do not. A null
            // Advance is not checked.
            if (Advance != null && false == regexAdvance.Match(Advance).Success)
            {
                yield return new ValidationResult("Invalid value for Advance, must match a pattern of " + regexAdvance, new [] { "Advance" });
            }

            // AdvancePaid (string) pattern
            Regex regexAdvancePaid = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
            // The wrapped value is checked instead, so an unset AdvancePaid is passed over. It
            // uses the same digits-only pattern as Advance.
            if (AdvancePaidOption.Value != null && false == regexAdvancePaid.Match(AdvancePaidOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for AdvancePaid, must match a pattern of " + regexAdvancePaid, new [] { "AdvancePaid" });
            }

            // The two checks are independent, so both errors can be yielded for one object.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcRules" />
    /// </summary>
    public class IpcRulesJsonConverter : JsonConverter<IpcRules>
    {
        /// <summary>
        /// Deserializes json to <see cref="IpcRules" />
        /// </summary>
        public override IpcRules Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
            // The starting depth keeps reading to this object's own properties and finds its
            // matching end token.
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The numbers are held as nullable doubles so that a JSON null can be recorded and
            // reported by name, rather than failing inside GetDouble.
            Client.Option<double?> retentionPct = default;
            Client.Option<double?> advanceRecoveryPct = default;
            Client.Option<double?> taxPct = default;
            Client.Option<string> advance = default;
            Client.Option<string> advancePaid = default;
            Client.Option<List<IpcRuleDeduction>> deductions = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside deductions entries sit deeper and are skipped here. The following
                // Read() moves onto the value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName) {
                        case "retentionPct":
                            // GetDouble needs a number token, so a quoted number such as "5"
                            // throws here instead of being converted.
                            retentionPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "advanceRecoveryPct":
                            advanceRecoveryPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "taxPct":
                            taxPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "advance":
                            // The advance text is read without a pattern check, because Read does
                            // not call Validate.
                            advance = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "advancePaid":
                            advancePaid = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "deductions":
                            // Entries are read through the options, so whatever handles
                            // IpcRuleDeduction there decides their form. An empty array is
                            // accepted.
                            deductions = new Client.Option<List<IpcRuleDeduction>>(JsonSerializer.Deserialize<List<IpcRuleDeduction>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only these four are required. Leaving out advancePaid or deductions is allowed.
            if (!retentionPct.IsSet) throw new ArgumentException("Property is required for class IpcRules.", nameof(retentionPct));
            if (!advanceRecoveryPct.IsSet) throw new ArgumentException("Property is required for class IpcRules.", nameof(advanceRecoveryPct));
            if (!taxPct.IsSet) throw new ArgumentException("Property is required for class IpcRules.", nameof(taxPct));
            if (!advance.IsSet) throw new ArgumentException("Property is required for class IpcRules.", nameof(advance));

            if (retentionPct.IsSet && retentionPct.Value == null) throw new ArgumentNullException(nameof(retentionPct), "Property is not nullable for class IpcRules.");
            if (advanceRecoveryPct.IsSet && advanceRecoveryPct.Value == null) throw new ArgumentNullException(nameof(advanceRecoveryPct), "Property is not nullable for class IpcRules.");
            if (taxPct.IsSet && taxPct.Value == null) throw new ArgumentNullException(nameof(taxPct), "Property is not nullable for class IpcRules.");
            if (advance.IsSet && advance.Value == null) throw new ArgumentNullException(nameof(advance), "Property is not nullable for class IpcRules.");
            // An optional field that is present must not be null: "advancePaid": null throws,
            // while leaving it out does not.
            if (advancePaid.IsSet && advancePaid.Value == null) throw new ArgumentNullException(nameof(advancePaid), "Property is not nullable for class IpcRules.");
            if (deductions.IsSet && deductions.Value == null) throw new ArgumentNullException(nameof(deductions), "Property is not nullable for class IpcRules.");

            // The optional Options are passed through whole, so their set or unset state carries
            // over to the model and controls what Write emits.
            return new IpcRules(retentionPct.Value!.Value!, advanceRecoveryPct.Value!.Value!, taxPct.Value!.Value!, advance.Value!, advancePaid, deductions);
        }

        /// <summary>
        /// Serializes a <see cref="IpcRules" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, IpcRules ipcRules, JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();
            WriteProperties(writer, ipcRules, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcRules" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, IpcRules ipcRules, JsonSerializerOptions jsonSerializerOptions) {

            // All null checks run before any field is written, so a failure leaves only the
            // opening brace from Write.
            if (ipcRules.Advance == null)
                throw new ArgumentNullException(nameof(ipcRules.Advance), "Property is required for class IpcRules.");

            // An unset Option is accepted. A set Option holding null, for example after assigning
            // null to AdvancePaid, throws.
            if (ipcRules.AdvancePaidOption.IsSet && ipcRules.AdvancePaid == null)
                throw new ArgumentNullException(nameof(ipcRules.AdvancePaid), "Property is required for class IpcRules.");

            if (ipcRules.DeductionsOption.IsSet && ipcRules.Deductions == null)
                throw new ArgumentNullException(nameof(ipcRules.Deductions), "Property is required for class IpcRules.");

            // Utf8JsonWriter rejects NaN and infinities when writing a double, so a non-finite
            // percentage throws here.
            writer.WriteNumber("retentionPct", ipcRules.RetentionPct);
            writer.WriteNumber("advanceRecoveryPct", ipcRules.AdvanceRecoveryPct);
            writer.WriteNumber("taxPct", ipcRules.TaxPct);
            // Advance is written as a JSON string, not a number, so its digits are kept exactly as
            // held.
            writer.WriteString("advance", ipcRules.Advance);

            // An unset advancePaid is left out entirely instead of being written as null.
            if (ipcRules.AdvancePaidOption.IsSet)
                writer.WriteString("advancePaid", ipcRules.AdvancePaid);

            if (ipcRules.DeductionsOption.IsSet)
            {
                // Deductions are written through the same options used for reading, only when the
                // Option is set.
                writer.WritePropertyName("deductions");
                JsonSerializer.Serialize(writer, ipcRules.Deductions, jsonSerializerOptions);
            }
        }
    }
}
