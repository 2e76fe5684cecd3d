/*
 * Holds the details of one read error as eight optional values, each kept in an Option wrapper
 * that records whether the value was supplied at all, separately from whether it is null.
 * ReadErrorJsonConverter reads a JSON object into Option locals, marking each one set only when
 * its property name appears, and passes them to the constructor. Write emits only the properties
 * whose Option is set, so a field absent from the input stays absent and an explicit null is
 * written back as null. Assigning a plain property through its setter always marks that field set,
 * even when the value is null. What is kept as a raw string and is never converted to WhatEnum
 * here.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadError
    /// </summary>
    public partial class ReadError : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadError" /> class.
        /// </summary>
        /// <param name="what">What</param>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="field">Field</param>
        /// <param name="retryable">Retryable</param>
        /// <param name="settingsHint">SettingsHint</param>
        /// <param name="settingsText">SettingsText</param>
        /// <param name="varRef">Ref</param>
        [JsonConstructor]
        public ReadError(Option<string?> what = default, Option<string?> title = default, Option<string?> message = default, Option<string?> field = default, Option<bool?> retryable = default, Option<string?> settingsHint = default, Option<string?> settingsText = default, Option<string?> varRef = default)
        {
            // The constructor assigns the Option backing properties directly rather than going
            // through the plain setters. The setters wrap every value in a new Option, so using
            // them here would mark all eight fields as set, including those left at default.
            WhatOption = what;
            TitleOption = title;
            MessageOption = message;
            FieldOption = field;
            RetryableOption = retryable;
            SettingsHintOption = settingsHint;
            SettingsTextOption = settingsText;
            RefOption = varRef;
            // OnCreated runs last, so any partial implementation sees all eight Options already
            // assigned. If no implementation exists, the language drops this call.
            OnCreated();
        }

        /// <summary>
        /// This is an optional partial hook with no body here. It must return void and have no out
        /// parameters for the call above to be removable.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Used to track the state of What
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> WhatOption { get; private set; }

        /// <summary>
        /// Gets or Sets What
        /// </summary>
        [JsonPropertyName("what")]
        public string? What { get { return this.WhatOption; } set { this.WhatOption = new(value); } }

        /// <summary>
        /// Used to track the state of Title
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TitleOption { get; private set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [JsonPropertyName("title")]
        public string? Title { get { return this.TitleOption; } set { this.TitleOption = new(value); } }

        /// <summary>
        /// Used to track the state of Message
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> MessageOption { get; private set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [JsonPropertyName("message")]
        public string? Message { get { return this.MessageOption; } set { this.MessageOption = new(value); } }

        /// <summary>
        /// Used to track the state of Field
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> FieldOption { get; private set; }

        /// <summary>
        /// Gets or Sets Field
        /// </summary>
        [JsonPropertyName("field")]
        public string? Field { get { return this.FieldOption; } set { this.FieldOption = new(value); } }

        /// <summary>
        /// Used to track the state of Retryable
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> RetryableOption { get; private set; }

        /// <summary>
        /// Gets or Sets Retryable
        /// </summary>
        [JsonPropertyName("retryable")]
        public bool? Retryable { get { return this.RetryableOption; } set { this.RetryableOption = new(value); } }

        /// <summary>
        /// Used to track the state of SettingsHint
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> SettingsHintOption { get; private set; }

        /// <summary>
        /// Gets or Sets SettingsHint
        /// </summary>
        [JsonPropertyName("settingsHint")]
        public string? SettingsHint { get { return this.SettingsHintOption; } set { this.SettingsHintOption = new(value); } }

        /// <summary>
        /// Used to track the state of SettingsText
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> SettingsTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets SettingsText
        /// </summary>
        [JsonPropertyName("settingsText")]
        public string? SettingsText { get { return this.SettingsTextOption; } set { this.SettingsTextOption = new(value); } }

        /// <summary>
        /// Used to track the state of Ref
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> RefOption { get; private set; }

        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [JsonPropertyName("ref")]
        public string? Ref { get { return this.RefOption; } set { this.RefOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each value is read through its plain getter. An unset field and a null field both
            // print as nothing after their label, so this text cannot tell the two apart.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadError {\n");
            sb.Append("  What: ").Append(What).Append("\n");
            sb.Append("  Title: ").Append(Title).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Field: ").Append(Field).Append("\n");
            sb.Append("  Retryable: ").Append(Retryable).Append("\n");
            sb.Append("  SettingsHint: ").Append(SettingsHint).Append("\n");
            sb.Append("  SettingsText: ").Append(SettingsText).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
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
            // No constraints are checked, so any mix of set, unset or null fields passes
            // validation.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadError" />
    /// </summary>
    public class ReadErrorJsonConverter : JsonConverter<ReadError>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadError" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadError Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded for two uses: recognising its matching
            // closing token and accepting only property names exactly one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token. Any other token, such as a bare
            // string or number, is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The kind of container that opened is remembered so the loop stops only at the
            // matching end token.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local starts unset. A local becomes set as soon as its property name is met,
            // even when the JSON value is null.
            Option<string?> what = default;
            Option<string?> title = default;
            Option<string?> message = default;
            Option<string?> field = default;
            Option<bool?> retryable = default;
            Option<string?> settingsHint = default;
            Option<string?> settingsText = default;
            Option<string?> varRef = default;

            while (utf8JsonReader.Read())
            {
                // For a top-level object read at depth 0, its properties sit at depth 1 and its
                // closing brace reports depth 0, which ends the loop. Closing braces of nested
                // objects report depth 1 or more and do not match.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // This is the same end test for input that opened with an array.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names are handled only one level below the starting token; with the
                // object at depth 0, these are names at depth 1.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // GetString yields the property name, and the following Read moves onto its
                    // value so that Deserialize starts at that value token.
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Names are matched by exact, case-sensitive comparison. If a name repeats,
                    // the later value overwrites the earlier one.
                    switch (localVarJsonPropertyName)
                    {
                        case "what":
                            // A JSON null gives a set Option holding null. A value that is not a
                            // string makes the serializer throw JsonException under default
                            // options.
                            what = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "title":
                            title = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "message":
                            message = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "field":
                            field = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "retryable":
                            // Retryable takes true, false or null. The Option becomes set in all
                            // three cases.
                            retryable = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "settingsHint":
                            settingsHint = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "settingsText":
                            settingsText = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ref":
                            // The JSON name "ref" is stored in varRef because ref is a C# keyword.
                            varRef = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip moves past the entire value of an unknown property, including
                            // nested objects and arrays, so their inner property names never reach
                            // the depth check above.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Each Option is rebuilt from its value only when it is set; otherwise default is
            // passed and the field stays unset. A property that arrived as null therefore stays
            // set with a null value and is written out again as null.
            ReadError result = new ReadError(what.IsSet ? new Option<string?>(what.Value!) : default, title.IsSet ? new Option<string?>(title.Value!) : default, message.IsSet ? new Option<string?>(message.Value!) : default, field.IsSet ? new Option<string?>(field.Value!) : default, retryable.IsSet ? new Option<bool?>(retryable.Value!) : default, settingsHint.IsSet ? new Option<string?>(settingsHint.Value!) : default, settingsText.IsSet ? new Option<string?>(settingsText.Value!) : default, varRef.IsSet ? new Option<string?>(varRef.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ReadError" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readError"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadError readError, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies only the enclosing braces. WriteProperties is public and writes no
            // braces, so a caller can place these properties inside an object it opened itself.
            writer.WriteStartObject();

            WriteProperties(writer, readError, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadError" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readError"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadError readError, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each property is written only when its Option is set, and a set-but-null value
            // becomes JSON null. Output order is fixed in this sequence no matter what order the
            // input used.
            if (readError.WhatOption.IsSet)
            {
                writer.WritePropertyName("what");
                // The value is read through the plain getter, so the serializer receives the
                // Option's stored value.
                JsonSerializer.Serialize(writer, readError.What, jsonSerializerOptions);
            }
            if (readError.TitleOption.IsSet)
            {
                writer.WritePropertyName("title");
                JsonSerializer.Serialize(writer, readError.Title, jsonSerializerOptions);
            }
            if (readError.MessageOption.IsSet)
            {
                writer.WritePropertyName("message");
                JsonSerializer.Serialize(writer, readError.Message, jsonSerializerOptions);
            }
            if (readError.FieldOption.IsSet)
            {
                writer.WritePropertyName("field");
                JsonSerializer.Serialize(writer, readError.Field, jsonSerializerOptions);
            }
            if (readError.RetryableOption.IsSet)
            {
                writer.WritePropertyName("retryable");
                // Retryable is written as true, false or null, following the same set-only rule.
                JsonSerializer.Serialize(writer, readError.Retryable, jsonSerializerOptions);
            }
            if (readError.SettingsHintOption.IsSet)
            {
                writer.WritePropertyName("settingsHint");
                JsonSerializer.Serialize(writer, readError.SettingsHint, jsonSerializerOptions);
            }
            if (readError.SettingsTextOption.IsSet)
            {
                writer.WritePropertyName("settingsText");
                JsonSerializer.Serialize(writer, readError.SettingsText, jsonSerializerOptions);
            }
            if (readError.RefOption.IsSet)
            {
                writer.WritePropertyName("ref");
                // This is the last property in the fixed order. Fields never set are omitted
                // entirely, so an instance built with no arguments serializes as an empty object.
                JsonSerializer.Serialize(writer, readError.Ref, jsonSerializerOptions);
            }
        }
    }
}
