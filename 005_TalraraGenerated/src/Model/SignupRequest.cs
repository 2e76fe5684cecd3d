/*
 * Holds a signup payload (email, name, plan type and an optional organization name) and converts
 * it to and from JSON. The organization name lives in a Client.Option, so the model can tell a
 * value that was never given from one that was, and the OrgName property reads and writes through
 * that option. Read walks the tokens of one object, fills one option per known key, then rejects
 * missing or null required values before building the model. Write opens the object and delegates
 * to WriteProperties, which checks required strings, maps PlanType to its JSON string and emits
 * orgName only when its option is set. Validate separately reports length limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// SignupRequest
    /// </summary>
    public class SignupRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SignupRequest" /> class.
        /// </summary>
        /// <param name="email"></param>
        /// <param name="name"></param>
        /// <param name="orgName"></param>
        /// <param name="planType"></param>
        [JsonConstructor]
        public SignupRequest(string email, string name, PlanType planType, Client.Option<string?> orgName = default)
        {
            Email = email;
            Name = name;
            PlanType = planType;
            // The option is kept as passed, so the default (unset) argument leaves IsSet false and
            // the writer later omits orgName.
            OrgNameOption = orgName;
        }

        /// <summary>
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public PlanType PlanType { get; set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Used to track if the property OrgName was set.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> OrgNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonPropertyName("orgName")]
        public string? OrgName { get { return this.OrgNameOption.Value; } set { this.OrgNameOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class SignupRequest {\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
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
            // Limits are inclusive: a 254-character email passes and a 255-character one is
            // reported.
            if (Email != null && this.Email.Length > 254)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Email, length must be less than 254.", [ "Email" ]);
            }

            if (Name != null && this.Name.Length > 120)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be less than 120.", [ "Name" ]);
            }

            // Since a length can't be negative, only an empty name (length 0) is reported here; a
            // one-character name passes.
            if (Name != null && this.Name.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be greater than 1.", [ "Name" ]);
            }

            // A null OrgName, whether unset or set to null, skips this check.
            if (OrgName != null && this.OrgName.Length > 160)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OrgName, length must be less than 160.", [ "OrgName" ]);
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SignupRequest" />
    /// </summary>
    public class SignupRequestJsonConverter : JsonConverter<SignupRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="SignupRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SignupRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token: the loop stops at the matching end token at this
            // same depth, and only property names exactly one level deeper belong to this object,
            // so keys inside nested values are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An opening array is accepted too; in that case the loop ends at the EndArray of the
            // same depth.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each option starts unset, so after the loop IsSet shows whether the key appeared at
            // all; a JSON null still sets it, with a null value, because GetString returns null
            // for a Null token.
            Client.Option<string?> email = default;
            Client.Option<string?> name = default;
            Client.Option<PlanType?> planType = default;
            Client.Option<string?> orgName = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which the matching case
                    // then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "email":
                            email = new Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "name":
                            name = new Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "planType":
                            // Goes through the serializer options, so whatever converter is
                            // registered there for PlanType? decides how the value is read.
                            planType = new Client.Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orgName":
                            orgName = new Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown keys are ignored; if their value is an object or array, the
                        // outer loop steps through its tokens, but their names sit deeper and are
                        // skipped.
                        default:
                            break;
                    }
                }
            }

            // Absent keys raise ArgumentException rather than JsonException; orgName has no such
            // check because it may be left out.
            if (email.IsSet == false)
                throw new ArgumentException("Property is required for class SignupRequest.", nameof(email));

            if (name.IsSet == false)
                throw new ArgumentException("Property is required for class SignupRequest.", nameof(name));

            if (planType.IsSet == false)
                throw new ArgumentException("Property is required for class SignupRequest.", nameof(planType));

            if (email.IsSet && email.Value is null)
                throw new ArgumentNullException(nameof(email), "Property is not nullable for class SignupRequest.");

            if (name.IsSet && name.Value is null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class SignupRequest.");

            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class SignupRequest.");

            // orgName may be absent but not null, so {"orgName": null} throws here.
            if (orgName.IsSet && orgName.Value is null)
                throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class SignupRequest.");

            // The null-forgiving operators rely on the checks above; orgName is passed as the
            // whole option so its set or unset state carries into the model and on to
            // serialization.
            return new SignupRequest(email.Value!, name.Value!, planType.Value!.Value!, orgName);
        }

        /// <summary>
        /// Serializes a <see cref="SignupRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="signupRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SignupRequest signupRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces while WriteProperties, being public, writes only the
            // members and can be called inside an object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, signupRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SignupRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="signupRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SignupRequest signupRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The required strings are checked before any member is written, so a missing email or
            // name throws with only the opening brace emitted.
            if (signupRequest.Email == null)
                throw new ArgumentNullException(nameof(signupRequest.Email), "Property is required for class SignupRequest.");

            if (signupRequest.Name == null)
                throw new ArgumentNullException(nameof(signupRequest.Name), "Property is required for class SignupRequest.");

            // Assigning OrgName, even to null, always marks the option set, so a set-but-null name
            // is rejected; leaving it unset is the way to omit the key.
            if (signupRequest.OrgNameOption.IsSet && signupRequest.OrgName == null)
                throw new ArgumentNullException(nameof(signupRequest.OrgName), "Property is required for class SignupRequest.");

            writer.WriteString("email", signupRequest.Email);

            writer.WriteString("name", signupRequest.Name);

            // The enum is written as the string that PlanTypeValueConverter maps it to.
            string? planTypeRawValue = PlanTypeValueConverter.ToJsonValue(signupRequest.PlanType);
            writer.WriteString("planType", planTypeRawValue);

            // When unset, the key is left out entirely rather than written as null, matching what
            // Read accepts.
            if (signupRequest.OrgNameOption.IsSet)
                writer.WriteString("orgName", signupRequest.OrgName);
        }
    }
}
