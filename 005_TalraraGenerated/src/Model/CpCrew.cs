/*
 * Holds one crew entry made of four required text fields and converts it to and from a JSON object
 * through CpCrewJsonConverter. The quantity and net amount stay strings, and Validate checks them
 * against a decimal pattern and an integer pattern. Read walks the reader token by token and
 * collects each top-level property into an Option, so an absent key can be told apart from an
 * explicit null. It then rejects missing values before null ones and calls the constructor. Write
 * opens the object and hands off to WriteProperties, which refuses any null field before it emits
 * the four strings in a fixed order.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpCrew
    /// </summary>
    public class CpCrew : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpCrew" /> class.
        /// </summary>
        /// <param name="agreementId">agreementId (required).</param>
        /// <param name="crewName">crewName (required).</param>
        /// <param name="payableQty">payableQty (required).</param>
        /// <param name="payableNet">payableNet (required).</param>
        [JsonConstructor]
        public CpCrew(string agreementId, string crewName, string payableQty, string payableNet)
        {
            // The constructor stores the arguments as given, with no null or pattern checks. Nulls
            // are caught only by the converter's Read and WriteProperties, and patterns only by
            // Validate.
            AgreementId = agreementId;
            CrewName = crewName;
            PayableQty = payableQty;
            PayableNet = payableNet;
        }

        /// <summary>
        /// Gets or Sets AgreementId
        /// </summary>
        [JsonPropertyName("agreementId")]
        public string AgreementId { get; set; }

        /// <summary>
        /// Gets or Sets CrewName
        /// </summary>
        [JsonPropertyName("crewName")]
        public string CrewName { get; set; }

        /// <summary>
        /// Gets or Sets PayableQty
        /// </summary>
        [JsonPropertyName("payableQty")]
        public string PayableQty { get; set; }

        /// <summary>
        /// Gets or Sets PayableNet
        /// </summary>
        [JsonPropertyName("payableNet")]
        public string PayableNet { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null property appends nothing, so a missing CrewName shows as an empty value after
            // its label rather than as the word null.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpCrew {\n");
            sb.Append("  AgreementId: ").Append(AgreementId).Append("\n");
            sb.Append("  CrewName: ").Append(CrewName).Append("\n");
            sb.Append("  PayableQty: ").Append(PayableQty).Append("\n");
            sb.Append("  PayableNet: ").Append(PayableNet).Append("\n");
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
            // A null PayableQty gives no result here, because Validate only checks the format of
            // values that are present. It is an explicit interface member built with yield, so it
            // runs lazily through IValidatableObject, and one call can return both failures.
            if (PayableQty != null)
            {
                // Accepts an optional minus, then digits, then an optional fraction with at least
                // one digit. "12.50" and "-3" pass, while "12.", ".5", "+3" and "1e3" fail.
                // Because RegexOptions.ECMAScript is not set, \d also matches non-ASCII decimal
                // digits.
                Regex regexPayableQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexPayableQty.Match(PayableQty).Success)
                {
                    yield return new ValidationResult("Invalid value for PayableQty, must match a pattern of " + regexPayableQty, new [] { "PayableQty" });
                }
            }

            if (PayableNet != null)
            {
                // Integers only: "1500" and "-20" pass and "15.00" fails, so the net amount must
                // arrive without a fractional part.
                Regex regexPayableNet = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexPayableNet.Match(PayableNet).Success)
                {
                    yield return new ValidationResult("Invalid value for PayableNet, must match a pattern of " + regexPayableNet, new [] { "PayableNet" });
                }
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpCrew" />
    /// </summary>
    public class CpCrewJsonConverter : JsonConverter<CpCrew>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpCrew" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override CpCrew Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. Top-level property names sit one level
            // deeper, which lets the loop skip names inside nested values and recognise the
            // matching closing token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted too, but any property names inside its elements sit two
            // levels deeper. An array input therefore collects nothing and ends in the
            // missing-property error below.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option, which the presence checks below treat as not
            // seen. A later duplicate key overwrites an earlier one, so the last occurrence wins.
            Option<string> agreementId = default;
            Option<string> crewName = default;
            Option<string> payableQty = default;
            Option<string> payableNet = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names at currentDepth + 1 are read. Unknown names fall to default, and the
                // loop walks past their values token by token, even when those values are nested
                // objects.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves onto the value. GetString then returns null for a JSON null and throws
                    // InvalidOperationException for a number, boolean, object or array, so every
                    // field must be a JSON string.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "agreementId":
                            agreementId = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "crewName":
                            crewName = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "payableQty":
                            payableQty = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "payableNet":
                            payableNet = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check, and they throw ArgumentException, not
            // JsonException. For example, input that lacks crewName and has a null agreementId
            // reports crewName first.
            if (agreementId.IsSet == false)
                throw new ArgumentException("Property is required for class CpCrew.", nameof(agreementId));

            if (crewName.IsSet == false)
                throw new ArgumentException("Property is required for class CpCrew.", nameof(crewName));

            if (payableQty.IsSet == false)
                throw new ArgumentException("Property is required for class CpCrew.", nameof(payableQty));

            if (payableNet.IsSet == false)
                throw new ArgumentException("Property is required for class CpCrew.", nameof(payableNet));

            // A key present with a JSON null passes the presence check but fails here with
            // ArgumentNullException.
            if (agreementId.IsSet && agreementId.Value == null)
                throw new ArgumentNullException(nameof(agreementId), "Property is not nullable for class CpCrew.");

            if (crewName.IsSet && crewName.Value == null)
                throw new ArgumentNullException(nameof(crewName), "Property is not nullable for class CpCrew.");

            if (payableQty.IsSet && payableQty.Value == null)
                throw new ArgumentNullException(nameof(payableQty), "Property is not nullable for class CpCrew.");

            if (payableNet.IsSet && payableNet.Value == null)
                throw new ArgumentNullException(nameof(payableNet), "Property is not nullable for class CpCrew.");

            return new CpCrew(agreementId.Value, crewName.Value, payableQty.Value, payableNet.Value);
        }

        /// <summary>
        /// Serializes a <see cref="CpCrew" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpCrew cpCrew, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties can throw after the start token has been written; the object is
            // closed only when it returns normally.
            WriteProperties(writer, cpCrew, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CpCrew" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CpCrew cpCrew, JsonSerializerOptions jsonSerializerOptions)
        {     
            // All four null checks come before any write, so one null field stops serialization
            // before any of this object's properties are emitted.
            if (cpCrew.AgreementId == null)
                throw new ArgumentNullException(nameof(cpCrew.AgreementId), "Property is required for class CpCrew.");

            if (cpCrew.CrewName == null)
                throw new ArgumentNullException(nameof(cpCrew.CrewName), "Property is required for class CpCrew.");

            if (cpCrew.PayableQty == null)
                throw new ArgumentNullException(nameof(cpCrew.PayableQty), "Property is required for class CpCrew.");

            if (cpCrew.PayableNet == null)
                throw new ArgumentNullException(nameof(cpCrew.PayableNet), "Property is required for class CpCrew.");

            // Quantity and net are written as JSON strings exactly as held. No pattern check runs
            // here, so a value that fails Validate still serializes.
            writer.WriteString("agreementId", cpCrew.AgreementId);
            writer.WriteString("crewName", cpCrew.CrewName);
            writer.WriteString("payableQty", cpCrew.PayableQty);
            writer.WriteString("payableNet", cpCrew.PayableNet);
        }
    }
}
