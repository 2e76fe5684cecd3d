/*
 * Turns a JSON object into a CorporateProfile and back, treating every field as a string and
 * requiring all six to be present and non-null in both directions. Read walks the tokens of one
 * object, fills one Option per field, checks presence before nullness, then calls the constructor.
 * Write opens an object and hands off to WriteProperties, which checks the fields and writes them
 * in a fixed order. No state is kept between calls.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CorporateProfile" />
    /// </summary>
    public class CorporateProfileJsonConverter : JsonConverter<CorporateProfile>
    {
        /// <summary>
        /// Deserializes json to <see cref="CorporateProfile" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override CorporateProfile Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used both to find the matching closing token and to pick
            // out only this object's own properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Other tokens, such as a bare string or null, are rejected before anything is
            // consumed. An array start gets through, but its elements are values, so no property
            // name matches and the required checks below fail.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset, which is how the checks after the loop tell a missing
            // property from one sent as JSON null.
            Option<string?> legalName = default;
            Option<string?> registrationNo = default;
            Option<string?> taxId = default;
            Option<string?> address = default;
            Option<string?> contactEmail = default;
            Option<string?> contactPhone = default;

            while (utf8JsonReader.Read())
            {
                // Only the closing brace at the starting depth ends the object; starting at depth
                // 0, a nested object's end is seen at depth 1 and passed over. The reader is left
                // on the final brace.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level down belong to this object: in
                // {"legalName":"A","extra":{"legalName":"B"}} the first name is at depth 1 and is
                // taken, while the nested one at depth 2 is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // GetString gives null for a JSON null, which is stored and rejected below
                        // despite the null-forgiving operator; a number or boolean makes GetString
                        // throw instead. A repeated name overwrites the earlier value.
                        case "legalName":
                            legalName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "registrationNo":
                            registrationNo = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "taxId":
                            taxId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "address":
                            address = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "contactEmail":
                            contactEmail = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "contactPhone":
                            contactPhone = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are skipped, and their values, nested containers included,
                        // are stepped through by the same loop.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all six before nullness, so an absent field raises
            // ArgumentException naming it, while an explicit null reaches the later block and
            // raises ArgumentNullException.
            if (!legalName.IsSet)
                throw new ArgumentException("Property is required for class CorporateProfile.", nameof(legalName));

            if (!registrationNo.IsSet)
                throw new ArgumentException("Property is required for class CorporateProfile.", nameof(registrationNo));

            if (!taxId.IsSet)
                throw new ArgumentException("Property is required for class CorporateProfile.", nameof(taxId));

            if (!address.IsSet)
                throw new ArgumentException("Property is required for class CorporateProfile.", nameof(address));

            if (!contactEmail.IsSet)
                throw new ArgumentException("Property is required for class CorporateProfile.", nameof(contactEmail));

            if (!contactPhone.IsSet)
                throw new ArgumentException("Property is required for class CorporateProfile.", nameof(contactPhone));

            if (legalName.IsSet && legalName.Value == null)
                throw new ArgumentNullException(nameof(legalName), "Property is not nullable for class CorporateProfile.");

            if (registrationNo.IsSet && registrationNo.Value == null)
                throw new ArgumentNullException(nameof(registrationNo), "Property is not nullable for class CorporateProfile.");

            if (taxId.IsSet && taxId.Value == null)
                throw new ArgumentNullException(nameof(taxId), "Property is not nullable for class CorporateProfile.");

            if (address.IsSet && address.Value == null)
                throw new ArgumentNullException(nameof(address), "Property is not nullable for class CorporateProfile.");

            if (contactEmail.IsSet && contactEmail.Value == null)
                throw new ArgumentNullException(nameof(contactEmail), "Property is not nullable for class CorporateProfile.");

            if (contactPhone.IsSet && contactPhone.Value == null)
                throw new ArgumentNullException(nameof(contactPhone), "Property is not nullable for class CorporateProfile.");

            // After the checks every Value is a non-null string, so the null-forgiving operators
            // only quiet the compiler.
            return new CorporateProfile(legalName.Value!, registrationNo.Value!, taxId.Value!, address.Value!, contactEmail.Value!, contactPhone.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="CorporateProfile" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CorporateProfile corporateProfile, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, corporateProfile, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CorporateProfile" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CorporateProfile corporateProfile, JsonSerializerOptions jsonSerializerOptions)
        {
            // All six null checks run before the first property is written; the message says
            // required even though the cause is a null value.
            if (corporateProfile.LegalName == null)
                throw new ArgumentNullException(nameof(corporateProfile.LegalName), "Property is required for class CorporateProfile.");

            if (corporateProfile.RegistrationNo == null)
                throw new ArgumentNullException(nameof(corporateProfile.RegistrationNo), "Property is required for class CorporateProfile.");

            if (corporateProfile.TaxId == null)
                throw new ArgumentNullException(nameof(corporateProfile.TaxId), "Property is required for class CorporateProfile.");

            if (corporateProfile.Address == null)
                throw new ArgumentNullException(nameof(corporateProfile.Address), "Property is required for class CorporateProfile.");

            if (corporateProfile.ContactEmail == null)
                throw new ArgumentNullException(nameof(corporateProfile.ContactEmail), "Property is required for class CorporateProfile.");

            if (corporateProfile.ContactPhone == null)
                throw new ArgumentNullException(nameof(corporateProfile.ContactPhone), "Property is required for class CorporateProfile.");

            // Names match those Read looks for, so output written here reads back into an equal
            // set of fields.
            writer.WriteString("legalName", corporateProfile.LegalName);

            writer.WriteString("registrationNo", corporateProfile.RegistrationNo);

            writer.WriteString("taxId", corporateProfile.TaxId);

            writer.WriteString("address", corporateProfile.Address);

            writer.WriteString("contactEmail", corporateProfile.ContactEmail);

            writer.WriteString("contactPhone", corporateProfile.ContactPhone);
        }
    }
}
