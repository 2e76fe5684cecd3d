/*
 * Holds nine boolean flags named edit, archive, approve, question, resolve, reply, submit, sign
 * and decide, and maps them to and from a JSON object with exactly those nine properties.
 * CpAllowed is a mutable holder with a text dump and a validation hook that reports nothing.
 * CpAllowedJsonConverter reads tokens in the same depth-tracked way as
 * CostStatementTotalsJsonConverter and collects each flag in an Option wrapper. It then requires
 * all nine flags to be present and non-null before building the instance, while writing emits all
 * nine unconditionally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpAllowed
    /// </summary>
    public class CpAllowed : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpAllowed" /> class.
        /// </summary>
        [JsonConstructor]
        public CpAllowed(bool edit, bool archive, bool approve, bool question, bool resolve, bool reply, bool submit, bool sign, bool decide)
        {
            // Each parameter is copied straight to its property without checks; since all are
            // non-nullable bool, every instance starts with all nine flags defined. The
            // JsonConstructor attribute makes System.Text.Json bind these parameters by name when
            // it builds the type without the custom converter.
            Edit = edit;
            Archive = archive;
            Approve = approve;
            Question = question;
            Resolve = resolve;
            Reply = reply;
            Submit = submit;
            Sign = sign;
            Decide = decide;
        }


        /// <summary>
        /// Gets or Sets Edit
        /// </summary>
        [JsonPropertyName("edit")]
        public bool Edit { get; set; }

        /// <summary>
        /// Gets or Sets Archive
        /// </summary>
        [JsonPropertyName("archive")]
        public bool Archive { get; set; }

        /// <summary>
        /// Gets or Sets Approve
        /// </summary>
        [JsonPropertyName("approve")]
        public bool Approve { get; set; }

        /// <summary>
        /// Gets or Sets Question
        /// </summary>
        [JsonPropertyName("question")]
        public bool Question { get; set; }

        /// <summary>
        /// Gets or Sets Resolve
        /// </summary>
        [JsonPropertyName("resolve")]
        public bool Resolve { get; set; }

        /// <summary>
        /// Gets or Sets Reply
        /// </summary>
        [JsonPropertyName("reply")]
        public bool Reply { get; set; }

        /// <summary>
        /// Gets or Sets Submit
        /// </summary>
        [JsonPropertyName("submit")]
        public bool Submit { get; set; }

        /// <summary>
        /// Gets or Sets Sign
        /// </summary>
        [JsonPropertyName("sign")]
        public bool Sign { get; set; }

        /// <summary>
        /// Gets or Sets Decide
        /// </summary>
        [JsonPropertyName("decide")]
        public bool Decide { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists each flag on its own indented line using bool's text form; for example, an
            // instance with only Edit true gives "  Edit: True", then eight lines ending in False,
            // then the closing brace line.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpAllowed {\n");
            sb.Append("  Edit: ").Append(Edit).Append("\n");
            sb.Append("  Archive: ").Append(Archive).Append("\n");
            sb.Append("  Approve: ").Append(Approve).Append("\n");
            sb.Append("  Question: ").Append(Question).Append("\n");
            sb.Append("  Resolve: ").Append(Resolve).Append("\n");
            sb.Append("  Reply: ").Append(Reply).Append("\n");
            sb.Append("  Submit: ").Append(Submit).Append("\n");
            sb.Append("  Sign: ").Append(Sign).Append("\n");
            sb.Append("  Decide: ").Append(Decide).Append("\n");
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
            // Reports no errors, so validation of a CpAllowed always succeeds; every flag is a
            // plain bool with no range or format to check.
            yield break;
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="CpAllowed" />
    /// </summary>
    public class CpAllowedJsonConverter : JsonConverter<CpAllowed>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpAllowed" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CpAllowed Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token separates this value's own closing token and direct
            // property names from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare true, false, string or null at this position throws JsonException; only an
            // object or array start is read further.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each flag is held as bool? inside an Option so the checks after the loop can tell
            // three cases apart: name absent (not set), name sent with null (set, null), and name
            // sent with true or false.
            global::Talrara.Generated.Client.Option<bool?> edit = default;
            global::Talrara.Generated.Client.Option<bool?> archive = default;
            global::Talrara.Generated.Client.Option<bool?> approve = default;
            global::Talrara.Generated.Client.Option<bool?> question = default;
            global::Talrara.Generated.Client.Option<bool?> resolve = default;
            global::Talrara.Generated.Client.Option<bool?> reply = default;
            global::Talrara.Generated.Client.Option<bool?> submit = default;
            global::Talrara.Generated.Client.Option<bool?> sign = default;
            global::Talrara.Generated.Client.Option<bool?> decide = default;

            // Stops on the closing bracket at the opening depth, which leaves the reader on it as
            // System.Text.Json requires; nested objects or arrays under unknown names are walked
            // through, and their names are filtered out by the depth check.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the opening token are taken, so a flag name inside a
                // nested value cannot set a flag. An array input never contains such names, so it
                // reaches the required check for edit and throws.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the value token that each case reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "edit":
                            // A JSON null becomes a set Option holding null, and true or false
                            // becomes the bool; a quoted "true", a number or an object makes
                            // GetBoolean throw InvalidOperationException. Every case below follows
                            // the same rule and is matched by exact, case-sensitive name.
                            edit = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "archive":
                            archive = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "approve":
                            approve = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "question":
                            question = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "resolve":
                            resolve = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "reply":
                            reply = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "submit":
                            submit = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "sign":
                            sign = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "decide":
                            decide = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown names are ignored, and a repeated name keeps its last value.
                        default:
                            break;
                    }
                }
            }

            // All nine flags are required, and the first missing one in declaration order throws
            // ArgumentException naming it; for example, {"edit":true} reports archive.
            if (!edit.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(edit));

            if (!archive.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(archive));

            if (!approve.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(approve));

            if (!question.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(question));

            if (!resolve.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(resolve));

            if (!reply.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(reply));

            if (!submit.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(submit));

            if (!sign.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(sign));

            if (!decide.IsSet)
                throw new ArgumentException("Property is required for class CpAllowed.", nameof(decide));

            // A flag sent as null throws ArgumentNullException, so once all checks pass, every
            // Option is set and holds a bool.
            if (edit.IsSet && edit.Value == null)
                throw new ArgumentNullException(nameof(edit), "Property is not nullable for class CpAllowed.");

            if (archive.IsSet && archive.Value == null)
                throw new ArgumentNullException(nameof(archive), "Property is not nullable for class CpAllowed.");

            if (approve.IsSet && approve.Value == null)
                throw new ArgumentNullException(nameof(approve), "Property is not nullable for class CpAllowed.");

            if (question.IsSet && question.Value == null)
                throw new ArgumentNullException(nameof(question), "Property is not nullable for class CpAllowed.");

            if (resolve.IsSet && resolve.Value == null)
                throw new ArgumentNullException(nameof(resolve), "Property is not nullable for class CpAllowed.");

            if (reply.IsSet && reply.Value == null)
                throw new ArgumentNullException(nameof(reply), "Property is not nullable for class CpAllowed.");

            if (submit.IsSet && submit.Value == null)
                throw new ArgumentNullException(nameof(submit), "Property is not nullable for class CpAllowed.");

            if (sign.IsSet && sign.Value == null)
                throw new ArgumentNullException(nameof(sign), "Property is not nullable for class CpAllowed.");

            if (decide.IsSet && decide.Value == null)
                throw new ArgumentNullException(nameof(decide), "Property is not nullable for class CpAllowed.");

            // The double unwrap takes the bool? out of the Option and then the bool out of the
            // bool?; the checks above are what guarantee both layers hold a value.
            return new CpAllowed(edit.Value!.Value!, archive.Value!.Value!, approve.Value!.Value!, question.Value!.Value!, resolve.Value!.Value!, reply.Value!.Value!, submit.Value!.Value!, sign.Value!.Value!, decide.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="CpAllowed" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAllowed"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpAllowed cpAllowed, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds only the braces around the nine properties; WriteProperties is public, so
            // it can also add them to an object the caller has opened.
            writer.WriteStartObject();
            WriteProperties(writer, cpAllowed, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CpAllowed" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAllowed"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CpAllowed cpAllowed, JsonSerializerOptions jsonSerializerOptions)
        {
            // No checks are needed because the properties are non-nullable bool. All nine are
            // always written, with fixed literal names in a fixed order, so naming options do not
            // apply and the output meets Read's required and non-null rules.
            writer.WriteBoolean("edit", cpAllowed.Edit);
            writer.WriteBoolean("archive", cpAllowed.Archive);
            writer.WriteBoolean("approve", cpAllowed.Approve);
            writer.WriteBoolean("question", cpAllowed.Question);
            writer.WriteBoolean("resolve", cpAllowed.Resolve);
            writer.WriteBoolean("reply", cpAllowed.Reply);
            writer.WriteBoolean("submit", cpAllowed.Submit);
            writer.WriteBoolean("sign", cpAllowed.Sign);
            writer.WriteBoolean("decide", cpAllowed.Decide);
        }
    }
}
