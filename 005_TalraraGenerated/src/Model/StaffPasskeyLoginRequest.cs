/*
 * Holds a login body made of an mfaToken string, a challengeId Guid and a credential map of
 * arbitrary JSON values, and converts it to and from JSON. Read collects the three direct
 * properties of one object. It then throws ArgumentException for any property that is absent and
 * ArgumentNullException for any that is JSON null, and only then calls the constructor.
 * WriteProperties rejects a null token or credential and writes the three properties in a fixed
 * order. The length limits on mfaToken live only in Validate; neither Read nor Write applies them.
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
    /// StaffPasskeyLoginRequest
    /// </summary>
    public class StaffPasskeyLoginRequest : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets MfaToken
        /// </summary>
        [JsonPropertyName("mfaToken")]
        public string MfaToken { get; set; }

        /// <summary>
        /// Gets or Sets ChallengeId
        /// </summary>
        [JsonPropertyName("challengeId")]
        public Guid ChallengeId { get; set; }

        /// <summary>
        /// Gets or Sets Credential
        /// </summary>
        [JsonPropertyName("credential")]
        public Dictionary<string, object> Credential { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffPasskeyLoginRequest" /> class.
        /// </summary>
        /// <param name="mfaToken">mfaToken.</param>
        /// <param name="challengeId">challengeId.</param>
        /// <param name="credential">credential.</param>
        [JsonConstructor]
        public StaffPasskeyLoginRequest(string mfaToken, Guid challengeId, Dictionary<string, object> credential)
        {
            // Assigns the arguments without checks, so a null or out-of-range token is accepted
            // here.
            MfaToken = mfaToken;
            ChallengeId = challengeId;
            Credential = credential;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StaffPasskeyLoginRequest {\n");
            sb.Append("  MfaToken: ").Append(MfaToken).Append("\n");
            sb.Append("  ChallengeId: ").Append(ChallengeId).Append("\n");
            // A Dictionary appends as its type name, not as its entries.
            sb.Append("  Credential: ").Append(Credential).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Together the two checks accept lengths from 10 to 2048 inclusive. A 9-character
            // token yields one result from the second check, a 2049-character token yields one
            // from the first, and no length can trigger both. A null token skips both checks and
            // is rejected by the converter instead.
            if (MfaToken != null && MfaToken.Length > 2048)
            {
                yield return new ValidationResult($"Invalid value for MfaToken, length must be less than 2048.", new [] { "MfaToken" });
            }

            if (MfaToken != null && MfaToken.Length < 10)
            {
                yield return new ValidationResult($"Invalid value for MfaToken, length must be greater than 10.", new [] { "MfaToken" });
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StaffPasskeyLoginRequest" />
    /// </summary>
    public class StaffPasskeyLoginRequestJsonConverter : JsonConverter<StaffPasskeyLoginRequest>
    {

        /// <summary>
        /// Returns a StaffPasskeyLoginRequest from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StaffPasskeyLoginRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop ends on the matching end token at this depth
            // and reads only names exactly one level deeper, so keys inside the credential map are
            // never mistaken for top-level properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes, but no name sits one level below it, so nothing is collected
            // and the mfaToken required check throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Holders start unset. Unset means absent, while set with a null value means present
            // as JSON null, and the two groups of checks below treat these cases differently.
            Option<string?> mfaToken = default;
            Option<Guid?> challengeId = default;
            Option<Dictionary<string, object>> credential = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader onto the property's value. The value of an unknown property
                    // is not skipped; the loop walks its tokens and the depth test ignores any
                    // names inside it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "mfaToken":
                            // No Null branch is needed here. GetString returns null for a JSON
                            // null, which the later null check rejects, and it throws for any
                            // token that is not a string.
                            mfaToken = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "challengeId":
                            // A JSON null is stored as a null value; a string not in a Guid format
                            // makes GetGuid throw.
                            challengeId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "credential":
                            // Deserializing through the options consumes the whole nested value
                            // and leaves the reader on its closing token, so the loop resumes at
                            // the next property. A JSON null gives a null map.
                            credential = new Option<Dictionary<string, object>>(JsonSerializer.Deserialize<Dictionary<string, object>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Every presence check runs before any null check. For example, an object with no
            // credential and a null mfaToken fails on credential with ArgumentException.
            if (!mfaToken.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyLoginRequest.", nameof(mfaToken));

            if (!challengeId.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyLoginRequest.", nameof(challengeId));

            if (!credential.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyLoginRequest.", nameof(credential));

            if (mfaToken.IsSet && mfaToken.Value is null)
                throw new ArgumentNullException(nameof(mfaToken), "Property is not nullable for class StaffPasskeyLoginRequest.");

            if (challengeId.IsSet && challengeId.Value is null)
                throw new ArgumentNullException(nameof(challengeId), "Property is not nullable for class StaffPasskeyLoginRequest.");

            if (credential.IsSet && credential.Value is null)
                throw new ArgumentNullException(nameof(credential), "Property is not nullable for class StaffPasskeyLoginRequest.");

            // All three values are non-null here, as the preceding checks guarantee for the
            // null-forgiving unwraps.
            return new StaffPasskeyLoginRequest(mfaToken.Value!, challengeId.Value!.Value, credential.Value!);
        }

        /// <summary>
        /// Serializes a StaffPasskeyLoginRequest
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyLoginRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StaffPasskeyLoginRequest staffPasskeyLoginRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, staffPasskeyLoginRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StaffPasskeyLoginRequest
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyLoginRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StaffPasskeyLoginRequest staffPasskeyLoginRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both reference properties are checked before anything is written; challengeId is a
            // value type and needs no check.
            if (staffPasskeyLoginRequest.MfaToken == null)
                throw new ArgumentNullException(nameof(staffPasskeyLoginRequest.MfaToken), "Property is required for class StaffPasskeyLoginRequest.");

            if (staffPasskeyLoginRequest.Credential == null)
                throw new ArgumentNullException(nameof(staffPasskeyLoginRequest.Credential), "Property is required for class StaffPasskeyLoginRequest.");

            writer.WriteString("mfaToken", staffPasskeyLoginRequest.MfaToken);
            writer.WriteString("challengeId", staffPasskeyLoginRequest.ChallengeId);
            writer.WritePropertyName("credential");
            // Written through the same options, so the map's values go through the converters
            // those options hold.
            JsonSerializer.Serialize(writer, staffPasskeyLoginRequest.Credential, jsonSerializerOptions);
        }
    }
}
