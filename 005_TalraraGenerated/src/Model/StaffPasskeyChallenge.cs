/*
 * Holds a challenge record made of a Guid challengeId, a publicKey map of arbitrary JSON values
 * and an integer expiresIn, and converts it to and from JSON. The converter's Read walks the
 * tokens of one object and collects the three known properties into Option holders, ignoring any
 * others. It then throws ArgumentException for a missing property and ArgumentNullException for a
 * JSON null before it calls the constructor. Write opens an object and lets WriteProperties emit
 * the three properties in a fixed order. The model itself checks nothing, so a null publicKey is
 * only caught on writing.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffPasskeyChallenge
    /// </summary>
    public class StaffPasskeyChallenge
    {
        /// <summary>
        /// Gets or Sets ChallengeId
        /// </summary>
        [JsonPropertyName("challengeId")]
        public Guid ChallengeId { get; set; }

        /// <summary>
        /// Gets or Sets PublicKey
        /// </summary>
        [JsonPropertyName("publicKey")]
        public Dictionary<string, object> PublicKey { get; set; }

        /// <summary>
        /// Gets or Sets ExpiresIn
        /// </summary>
        [JsonPropertyName("expiresIn")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffPasskeyChallenge" /> class.
        /// </summary>
        /// <param name="challengeId">challengeId.</param>
        /// <param name="publicKey">publicKey.</param>
        /// <param name="expiresIn">expiresIn.</param>
        [JsonConstructor]
        public StaffPasskeyChallenge(Guid challengeId, Dictionary<string, object> publicKey, int expiresIn)
        {
            // Assigns the arguments unchanged; a null publicKey is accepted here and rejected only
            // by WriteProperties.
            ChallengeId = challengeId;
            PublicKey = publicKey;
            ExpiresIn = expiresIn;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StaffPasskeyChallenge" />
    /// </summary>
    public class StaffPasskeyChallengeJsonConverter : JsonConverter<StaffPasskeyChallenge>
    {

        /// <summary>
        /// Returns a StaffPasskeyChallenge from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StaffPasskeyChallenge Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop uses it to stop at the matching end token and
            // to select only names one level below it, so keys inside the publicKey map never
            // match.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check, but no property name sits one level below it, so
            // nothing is collected and the challengeId required check throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder stays at its default, unset, until its property is seen. Unset means
            // absent, while set with a null value means present as JSON null, and the two groups
            // of checks below tell these cases apart.
            Option<Guid?> challengeId = default;
            Option<Dictionary<string, object>> publicKey = default;
            Option<int?> expiresIn = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The next Read moves onto the value. The value of an unknown property is not
                // skipped; the loop walks through its tokens and the depth test ignores any names
                // nested inside it.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "challengeId":
                            // GetGuid throws if the string is not in a Guid format.
                            challengeId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "publicKey":
                            // Deserializing through the options consumes the whole nested value
                            // and leaves the reader on its closing token. A JSON null gives a null
                            // map, which the null check below rejects.
                            publicKey = new Option<Dictionary<string, object>>(JsonSerializer.Deserialize<Dictionary<string, object>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "expiresIn":
                            // GetInt32 throws if the token is not a number that fits in an int.
                            expiresIn = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. For example, an object with no
            // challengeId and a null publicKey fails on challengeId with ArgumentException.
            if (!challengeId.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyChallenge.", nameof(challengeId));

            if (!publicKey.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyChallenge.", nameof(publicKey));

            if (!expiresIn.IsSet)
                throw new ArgumentException("Property is required for class StaffPasskeyChallenge.", nameof(expiresIn));

            // After these checks every Value is non-null, which the null-forgiving unwraps in the
            // return rely on.
            if (challengeId.IsSet && challengeId.Value is null)
                throw new ArgumentNullException(nameof(challengeId), "Property is not nullable for class StaffPasskeyChallenge.");

            if (publicKey.IsSet && publicKey.Value is null)
                throw new ArgumentNullException(nameof(publicKey), "Property is not nullable for class StaffPasskeyChallenge.");

            if (expiresIn.IsSet && expiresIn.Value is null)
                throw new ArgumentNullException(nameof(expiresIn), "Property is not nullable for class StaffPasskeyChallenge.");

            return new StaffPasskeyChallenge(challengeId.Value!.Value, publicKey.Value!, expiresIn.Value!.Value);
        }

        /// <summary>
        /// Serializes a StaffPasskeyChallenge
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyChallenge"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StaffPasskeyChallenge staffPasskeyChallenge, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, staffPasskeyChallenge, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StaffPasskeyChallenge
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffPasskeyChallenge"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StaffPasskeyChallenge staffPasskeyChallenge, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the map needs a check, because challengeId and expiresIn are value types.
            if (staffPasskeyChallenge.PublicKey == null)
                throw new ArgumentNullException(nameof(staffPasskeyChallenge.PublicKey), "Property is required for class StaffPasskeyChallenge.");

            writer.WriteString("challengeId", staffPasskeyChallenge.ChallengeId);
            writer.WritePropertyName("publicKey");
            // Written through the same options, so the map's values go through whatever converters
            // those options hold.
            JsonSerializer.Serialize(writer, staffPasskeyChallenge.PublicKey, jsonSerializerOptions);
            writer.WriteNumber("expiresIn", staffPasskeyChallenge.ExpiresIn);
        }
    }
}
