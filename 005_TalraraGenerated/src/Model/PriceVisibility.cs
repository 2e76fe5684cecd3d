/*
 * Holds four boolean flags, site, signup, billing and native, and converts them to and from a JSON
 * object with those keys. Read requires every key to be present and each value to be true or
 * false. Write always emits all four keys, so its output always passes Read's checks, and
 * validation adds no rules.
 */
using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PriceVisibility
    /// </summary>
    public class PriceVisibility : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PriceVisibility" /> class.
        /// </summary>
        [JsonConstructor]
        public PriceVisibility(bool site, bool signup, bool billing, bool native)
        {
            Site = site;
            Signup = signup;
            Billing = billing;
            Native = native;
        }

        /// <summary>
        /// Gets or Sets Site
        /// </summary>
        [JsonPropertyName("site")]
        public bool Site { get; set; }

        /// <summary>
        /// Gets or Sets Signup
        /// </summary>
        [JsonPropertyName("signup")]
        public bool Signup { get; set; }

        /// <summary>
        /// Gets or Sets Billing
        /// </summary>
        [JsonPropertyName("billing")]
        public bool Billing { get; set; }

        /// <summary>
        /// Gets or Sets Native
        /// </summary>
        [JsonPropertyName("native")]
        public bool Native { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceVisibility {\n");
            // Booleans are appended as True or False, the .NET spelling, and not as the lowercase
            // JSON literals.
            sb.Append("  Site: ").Append(Site).Append("\n");
            sb.Append("  Signup: ").Append(Signup).Append("\n");
            sb.Append("  Billing: ").Append(Billing).Append("\n");
            sb.Append("  Native: ").Append(Native).Append("\n");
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
            // No property has a rule, so validation always returns an empty sequence.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PriceVisibility" />
    /// </summary>
    public class PriceVisibilityJsonConverter : JsonConverter<PriceVisibility>
    {
        /// <summary>
        /// The PriceVisibilityJsonConverter constructor.
        /// </summary>
        public PriceVisibilityJsonConverter() : base()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="PriceVisibility"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public override PriceVisibility Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Only property names exactly one level deeper are this
            // object's own keys, and the close token at this same depth ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare true or false at the top level is not accepted, because Read must start on an
            // object or array token.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<bool?> site = default;
            Option<bool?> signup = default;
            Option<bool?> billing = default;
            Option<bool?> native = default;

            // Unknown keys and anything nested inside them are passed over, and if a key repeats,
            // its last value wins.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the key onto its value before the matching case reads it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "site":
                            // A JSON null becomes a null bool?, which is rejected below. Any other
                            // non-boolean token, such as the string "true" or the number 1, makes
                            // GetBoolean throw InvalidOperationException here.
                            site = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "signup":
                            signup = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "billing":
                            billing = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "native":
                            native = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all four keys before nullness, so with site missing and
            // signup null, the error names site as missing.
            if (!site.IsSet)
                throw new ArgumentException("Property is required for class PriceVisibility.", nameof(site));

            if (!signup.IsSet)
                throw new ArgumentException("Property is required for class PriceVisibility.", nameof(signup));

            if (!billing.IsSet)
                throw new ArgumentException("Property is required for class PriceVisibility.", nameof(billing));

            if (!native.IsSet)
                throw new ArgumentException("Property is required for class PriceVisibility.", nameof(native));

            // Without these checks, an explicit null would reach the .Value unwrap below and throw
            // InvalidOperationException instead of a named error.
            if (site.IsSet && site.Value == null)
                throw new ArgumentNullException(nameof(site), "Property is not nullable for class PriceVisibility.");

            if (signup.IsSet && signup.Value == null)
                throw new ArgumentNullException(nameof(signup), "Property is not nullable for class PriceVisibility.");

            if (billing.IsSet && billing.Value == null)
                throw new ArgumentNullException(nameof(billing), "Property is not nullable for class PriceVisibility.");

            if (native.IsSet && native.Value == null)
                throw new ArgumentNullException(nameof(native), "Property is not nullable for class PriceVisibility.");

            // Every Option holds a non-null bool here, so the double .Value unwrap yields plain
            // booleans, passed in the constructor's order of site, signup, billing and native.
            return new PriceVisibility(site.Value!.Value!, signup.Value!.Value!, billing.Value!.Value!, native.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PriceVisibility"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceVisibility"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PriceVisibility priceVisibility, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the keys, so it can also add them to an object opened
            // elsewhere, while Write supplies the surrounding braces.
            WriteProperties(writer, priceVisibility, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PriceVisibility"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceVisibility"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PriceVisibility priceVisibility, JsonSerializerOptions jsonSerializerOptions)
        {
            // Booleans cannot be null, so no checks come before the writes and all four keys are
            // emitted every time, as Read requires.
            writer.WriteBoolean("site", priceVisibility.Site);
            writer.WriteBoolean("signup", priceVisibility.Signup);
            writer.WriteBoolean("billing", priceVisibility.Billing);
            writer.WriteBoolean("native", priceVisibility.Native);
        }
    }
}
