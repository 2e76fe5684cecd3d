/*
 * Carries whether an action is allowed, together with a required text and optional party and
 * settings-hint strings, and converts it to and from JSON. The converter's Read scans the tokens
 * of one object at a single depth and collects each known property into an Option. It then rejects
 * missing required fields and explicit nulls before constructing the instance. Write and
 * WriteProperties reverse this, always emitting allowed and text and adding party and settingsHint
 * only when their Options are set, so absence survives a round trip. Validate checks the optional
 * strings against maximum lengths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// FinalActionGate
    /// </summary>
    public class FinalActionGate : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinalActionGate" /> class.
        /// </summary>
        /// <param name="allowed">allowed (required).</param>
        /// <param name="text">text (required).</param>
        /// <param name="party">party.</param>
        /// <param name="settingsHint">settingsHint.</param>
        [JsonConstructor]
        public FinalActionGate(bool allowed, string text, Option<string> party = default, Option<string> settingsHint = default)
        {
            // The constructor does not check its arguments, so a null text is only stopped when
            // WriteProperties runs.
            Allowed = allowed;
            Text = text;
            // Keeping the Options means party and settingsHint omitted at construction stay
            // omitted on write. Assigning the public property instead replaces the Option with one
            // wrapping the value, the same form Read builds for a property that is present.
            PartyOption = party;
            SettingsHintOption = settingsHint;
        }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public bool Allowed { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// Used to track if the property <see cref="Party" /> has been set (and its json value).
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PartyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Party
        /// </summary>
        [JsonPropertyName("party")]
        public string Party { get { return this.PartyOption; } set { this.PartyOption = new(value); } }

        /// <summary>
        /// Used to track if the property <see cref="SettingsHint" /> has been set (and its json value).
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SettingsHintOption { get; private set; }

        /// <summary>
        /// Gets or Sets SettingsHint
        /// </summary>
        [JsonPropertyName("settingsHint")]
        public string SettingsHint { get { return this.SettingsHintOption; } set { this.SettingsHintOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text dump. Allowed prints through the boolean's own text, True
            // or False, and null strings leave only their labels.
            StringBuilder sb = new StringBuilder();
            sb.Append("class FinalActionGate {\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Party: ").Append(Party).Append("\n");
            sb.Append("  SettingsHint: ").Append(SettingsHint).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // A null value skips the check. A Party of 16 characters passes and one of 17 yields a
            // result.
            if (this.Party != null)
            {
                if (this.Party.Length > 16)
                {
                    yield return new ValidationResult("Invalid value for Party, length must be less than 16.", new [] { "Party" });
                }
            }

            // The same rule applies with a limit of 32: 32 characters pass and 33 yield a result.
            if (this.SettingsHint != null)
            {
                if (this.SettingsHint.Length > 32)
                {
                    yield return new ValidationResult("Invalid value for SettingsHint, length must be less than 32.", new [] { "SettingsHint" });
                }
            }

            yield break;
        }
    }

    /// <summary>
    /// A Converter for <see cref="FinalActionGate"/>.
    /// </summary>
    public class FinalActionGateJsonConverter : JsonConverter<FinalActionGate>
    {
        /// <summary>
        /// Deserializes json to <see cref="FinalActionGate"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override FinalActionGate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the opening depth so only this object's own property names, one level
            // deeper, are matched, and the loop stops at its own closing token rather than at a
            // nested one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start raises JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // allowed is held as bool? so a JSON null can be kept and rejected after the loop with
            // ArgumentNullException, instead of failing inside the switch.
            Option<bool?> allowed = default;
            Option<string> text = default;
            Option<string> party = default;
            Option<string> settingsHint = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value before the switch reads it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "allowed":
                            // A null token gives null, and true or false is read by GetBoolean.
                            // Any other token type, such as the string "true", makes GetBoolean
                            // throw InvalidOperationException.
                            allowed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?) null : utf8JsonReader.GetBoolean());
                            break;
                        case "text":
                            // GetString yields null for a JSON null, which is rejected after the
                            // loop. A non-string token makes it throw InvalidOperationException.
                            text = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "party":
                            party = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "settingsHint":
                            settingsHint = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only allowed and text are required, so party and settingsHint may be missing without
            // error.
            if (!allowed.IsSet)
                throw new ArgumentException("Property is required for class FinalActionGate.", nameof(allowed));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class FinalActionGate.", nameof(text));

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class FinalActionGate.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class FinalActionGate.");

            // Optional fields may be absent, but an explicit null for party or settingsHint is
            // still rejected.
            if (party.IsSet && party.Value == null)
                throw new ArgumentNullException(nameof(party), "Property is not nullable for class FinalActionGate.");

            if (settingsHint.IsSet && settingsHint.Value == null)
                throw new ArgumentNullException(nameof(settingsHint), "Property is not nullable for class FinalActionGate.");

            // Party and settingsHint are passed as Options, so whether each appeared in the JSON
            // carries through to the instance.
            return new FinalActionGate(allowed.Value!.Value!, text.Value!, party, settingsHint);
        }

        /// <summary>
        /// Serializes a <see cref="FinalActionGate"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalActionGate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, FinalActionGate finalActionGate, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, finalActionGate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="FinalActionGate"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalActionGate"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, FinalActionGate finalActionGate, JsonSerializerOptions jsonSerializerOptions)
        {
            // Allowed needs no null check because a bool cannot be null. All checks finish before
            // any property is written.
            if (finalActionGate.Text == null)
                throw new ArgumentNullException(nameof(finalActionGate.Text), "Property is required for class FinalActionGate.");

            if (finalActionGate.PartyOption.IsSet && finalActionGate.Party == null)
                throw new ArgumentNullException(nameof(finalActionGate.Party), "Property is required for class FinalActionGate.");

            if (finalActionGate.SettingsHintOption.IsSet && finalActionGate.SettingsHint == null)
                throw new ArgumentNullException(nameof(finalActionGate.SettingsHint), "Property is required for class FinalActionGate.");

            // allowed is written on every call, as a JSON boolean.
            writer.WriteBoolean("allowed", finalActionGate.Allowed);

            writer.WriteString("text", finalActionGate.Text);

            // party is left out when unset, so a gate read without it is written back without it.
            if (finalActionGate.PartyOption.IsSet)
                writer.WriteString("party", finalActionGate.Party);

            // settingsHint follows the same rule as party: it is written only when its Option is
            // set.
            if (finalActionGate.SettingsHintOption.IsSet)
                writer.WriteString("settingsHint", finalActionGate.SettingsHint);
        }
    }
}
