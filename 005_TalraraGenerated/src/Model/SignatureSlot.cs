using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A signature or approval slot on a daily record.
    /// </summary>
    public class SignatureSlot : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SignatureSlot" /> class.
        /// </summary>
        /// <param name="role">Role (e.g. teamlead, hse, designlead, pm).</param>
        /// <param name="signed">Whether the slot is signed.</param>
        /// <param name="name">Signer&#x27;s name (nullable).</param>
        /// <param name="date">Signature date (nullable).</param>
        [JsonConstructor]
        public SignatureSlot(string role, bool signed, string name = default, DateOnly? date = default)
        {
            Role = role;
            Signed = signed;
            Name = name;
            Date = date;
        }

        /// <summary>
        /// Role (e.g. teamlead, hse, designlead, pm)
        /// </summary>
        /// <value>Role (e.g. teamlead, hse, designlead, pm)</value>
        [JsonPropertyName("role")]
        public string Role { get; set; }

        /// <summary>
        /// Whether the slot is signed
        /// </summary>
        /// <value>Whether the slot is signed</value>
        [JsonPropertyName("signed")]
        public bool Signed { get; set; }

        /// <summary>
        /// Signer&#x27;s name (nullable)
        /// </summary>
        /// <value>Signer&#x27;s name (nullable)</value>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Signature date (nullable)
        /// </summary>
        /// <value>Signature date (nullable)</value>
        [JsonPropertyName("date")]
        public DateOnly? Date { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class SignatureSlot {\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  Signed: ").Append(Signed).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SignatureSlot" />
    /// </summary>
    public class SignatureSlotJsonConverter : JsonConverter<SignatureSlot>
    {
        /// <summary>
        /// The format to use to serialize Date
        /// </summary>
        public string DateFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="SignatureSlot" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SignatureSlot Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token; the loop uses it to find the matching end token and to
            // pick out only this object's own property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted here; any other token, including a JSON
            // null, throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<string?> role = default;
            Client.Option<bool?> signed = default;
            Client.Option<string?> name = default;
            Client.Option<DateOnly?> date = default;

            while (utf8JsonReader.Read())
            {
                // The depth check keeps the end token of a nested object or array in a value from
                // ending the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names from nested values sit deeper than this and are passed over, so
                // only top-level keys are read.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves to the value token that the switch reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "role":
                            role = new Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "signed":
                            // A JSON null is kept as set-with-null, so it fails the not-nullable
                            // check below and not the required check.
                            signed = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "name":
                            name = new Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "date":
                            // The date is parsed by whatever DateOnly handling
                            // jsonSerializerOptions supplies, not by DateFormat.
                            date = new Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored; any nested tokens in their values are skipped
                        // by the depth check.
                        default:
                            break;
                    }
                }
            }

            // All four keys must be present, even name and date, which may hold null. A missing
            // key throws ArgumentException, not JsonException.
            if (role.IsSet == false)
                throw new ArgumentException("Property is required for class SignatureSlot.", nameof(role));

            if (signed.IsSet == false)
                throw new ArgumentException("Property is required for class SignatureSlot.", nameof(signed));

            if (name.IsSet == false)
                throw new ArgumentException("Property is required for class SignatureSlot.", nameof(name));

            if (date.IsSet == false)
                throw new ArgumentException("Property is required for class SignatureSlot.", nameof(date));

            // Only role and signed must be non-null; name and date may be null.
            if (role.IsSet && role.Value is null)
                throw new ArgumentNullException(nameof(role), "Property is not nullable for class SignatureSlot.");

            if (signed.IsSet && signed.Value is null)
                throw new ArgumentNullException(nameof(signed), "Property is not nullable for class SignatureSlot.");

            // signed.Value cannot be null here because of the check above.
            return new SignatureSlot(role.Value!, signed.Value.Value!, name.Value, date.Value);
        }

        /// <summary>
        /// Serializes a <see cref="SignatureSlot" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="signatureSlot"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SignatureSlot signatureSlot, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, signatureSlot, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SignatureSlot" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="signatureSlot"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SignatureSlot signatureSlot, JsonSerializerOptions jsonSerializerOptions)
        {
            // This throws after Write has already started the object, so the writer is left with
            // an open object.
            if (signatureSlot.Role == null)
                throw new ArgumentNullException(nameof(signatureSlot.Role), "Property is required for class SignatureSlot.");

            writer.WriteString("role", signatureSlot.Role);
            writer.WriteBoolean("signed", signatureSlot.Signed);

            // Name and date are always written, as null when absent, so Read's rule that every key
            // is present holds on a round trip.
            if (signatureSlot.Name != null)
                writer.WriteString("name", signatureSlot.Name);
            else
                writer.WriteNull("name");

            // The quoted hyphens in DateFormat are literal, and the invariant culture keeps the
            // digits and separators the same on every machine.
            if (signatureSlot.Date != null)
                writer.WriteString("date", signatureSlot.Date.Value.ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("date");
        }
    }
}
