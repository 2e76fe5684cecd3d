/*
 * Holds a list of passkey entries plus two booleans, required and enrollRequired, and converts it
 * to and from JSON. Read scans the direct properties of one object, deserializes the passkeys
 * array through the supplied options and reads the two flags. It builds the object only if all
 * three properties were present and non-null. Write wraps WriteProperties in an object, which
 * emits passkeys first and then the two flags. Validation through IValidatableObject reports
 * nothing for this type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffPasskeyList
    /// </summary>
    public class StaffPasskeyList : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Passkeys
        /// </summary>
        [JsonPropertyName("passkeys")]
        public List<StaffPasskey> Passkeys { get; set; }

        /// <summary>
        /// Gets or Sets Required
        /// </summary>
        [JsonPropertyName("required")]
        public bool Required { get; set; }

        /// <summary>
        /// Gets or Sets EnrollRequired
        /// </summary>
        [JsonPropertyName("enrollRequired")]
        public bool EnrollRequired { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffPasskeyList" /> class.
        /// </summary>
        /// <param name="passkeys">passkeys.</param>
        /// <param name="required">required.</param>
        /// <param name="enrollRequired">enrollRequired.</param>
        [JsonConstructor]
        public StaffPasskeyList(List<StaffPasskey> passkeys, bool required, bool enrollRequired)
        {
            // Stores the list reference as given; a null list is allowed here and rejected only
            // when written.
            Passkeys = passkeys;
            Required = required;
            EnrollRequired = enrollRequired;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StaffPasskeyList {\n");
            // Appending a List uses its ToString, which gives the type name rather than the
            // entries, so the passkeys themselves do not appear in this text.
            sb.Append("  Passkeys: ").Append(Passkeys).Append("\n");
            // Booleans append as True or False.
            sb.Append("  Required: ").Append(Required).Append("\n");
            sb.Append("  EnrollRequired: ").Append(EnrollRequired).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Yields an empty sequence, so validating this type never reports an error.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StaffPasskeyList" />
    /// </summary>
    public class StaffPasskeyListJsonConverter : JsonConverter<StaffPasskeyList>
    {

        /// <summary>
        /// Returns a StaffPasskeyList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StaffPasskeyList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It is used both to stop at the matching end token and to
            // select only names one level below it, so names inside passkey entries are not
            // mistaken for this object's properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted here, but no name sits one level below it, so nothing is
            // collected and the passkeys required check throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // An unset holder means the property never appeared, while a set holder with a null
            // value means it appeared as JSON null.
            Option<List<StaffPasskey>> passkeys = default;
            Option<bool?> required = default;
            Option<bool?> enrollRequired = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The Read inside this branch moves onto the value. A property not in the switch
                // is left unread, the loop steps through its tokens, and the depth test stops any
                // nested name from matching.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "passkeys":
                            // Each element goes through whatever converter the options hold for
                            // StaffPasskey, and the call leaves the reader on the array's closing
                            // token. A JSON null yields a null list, which the check below
                            // rejects; an empty array gives an empty list, which is accepted.
                            passkeys = new Option<List<StaffPasskey>>(JsonSerializer.Deserialize<List<StaffPasskey>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "required":
                            // GetBoolean throws unless the token is true or false. A JSON null is
                            // kept as a null value so the check below can report it by name.
                            required = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "enrollRequired":
                            enrollRequired = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. For example, an object with passkeys
            // set to null and no required field fails on required with ArgumentException.
            if (!passkeys.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyList.", nameof(passkeys));

            if (!required.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyList.", nameof(required));

            if (!enrollRequired.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyList.", nameof(enrollRequired));

            if (passkeys.IsSet && passkeys.Value == null)
                throw new ArgumentNullException(nameof(passkeys), "Property is not nullable for class StaffPasskeyList.");

            if (required.IsSet && required.Value is null)
                throw new ArgumentNullException(nameof(required), "Property is not nullable for class StaffPasskeyList.");

            if (enrollRequired.IsSet && enrollRequired.Value is null)
                throw new ArgumentNullException(nameof(enrollRequired), "Property is not nullable for class StaffPasskeyList.");

            // Every Value is known to be non-null at this point, which the null-forgiving unwraps
            // rely on.
            return new StaffPasskeyList(passkeys.Value!, required.Value!.Value, enrollRequired.Value!.Value);
        }

        /// <summary>
        /// Serializes a StaffPasskeyList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StaffPasskeyList staffPasskeyList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, staffPasskeyList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StaffPasskeyList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StaffPasskeyList staffPasskeyList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the list can be null; the two flags are value types and are always written.
            if (staffPasskeyList.Passkeys == null)
                throw new ArgumentNullException(nameof(staffPasskeyList.Passkeys), "Property is required for class StaffPasskeyList.");

            writer.WritePropertyName("passkeys");
            JsonSerializer.Serialize(writer, staffPasskeyList.Passkeys, jsonSerializerOptions);
            writer.WriteBoolean("required", staffPasskeyList.Required);
            writer.WriteBoolean("enrollRequired", staffPasskeyList.EnrollRequired);
        }
    }
}
