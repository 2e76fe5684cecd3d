/*
 * Holds one approval step and converts it to and from JSON through ApprovalStepJsonConverter. Read
 * walks the tokens of one object, collects role, name, state and at into Option holders, then
 * rejects a missing or null role, name or state before calling the constructor. The state text is
 * mapped through the StateEnum helpers in the partial class's Enums file, in both directions. The
 * at value is kept in AtOption, so Write adds "at" only when AtOption.IsSet holds and Read passes
 * default when the property was absent.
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
    /// One step of an approval chain: who acts, and whether the step is done, current or still to do.
    /// </summary>
    public partial class ApprovalStep : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApprovalStep" /> class.
        /// </summary>
        /// <param name="role">Role</param>
        /// <param name="name">Name</param>
        /// <param name="state">State</param>
        /// <param name="at">At</param>
        [JsonConstructor]
        public ApprovalStep(string role, string name, StateEnum state, Option<DateTimeOffset?> at = default)
        {
            // The constructor does no null checks; Read's checks are what keep role, name and
            // state non-null when building from JSON.
            Role = role;
            Name = name;
            State = state;
            // AtOption is stored as given rather than through the At setter, so a default Option
            // passed in for a missing "at" stays as it is.
            AtOption = at;
            OnCreated();
        }

        /// <summary>
        /// This is a partial method with no body here; if no other part of the class implements it,
        /// the C# compiler removes the call in the constructor.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Role
        /// </summary>
        [JsonPropertyName("role")]
        public string Role { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public StateEnum State { get; set; }

        /// <summary>
        /// Used to track the state of At
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> AtOption { get; private set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset? At { get { return this.AtOption; } set { this.AtOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ApprovalStep {\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            // This appends the enum member name, such as "Current", not the JSON text "current".
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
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
            // This yields no results, so validation through IValidatableObject reports nothing for
            // this type.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ApprovalStep" />
    /// </summary>
    public class ApprovalStepJsonConverter : JsonConverter<ApprovalStep>
    {
        /// <summary>
        /// Deserializes json to <see cref="ApprovalStep" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ApprovalStep Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is recorded so the loop can find the matching end token and
            // accept only property names one level deeper; for a top-level object at depth 0, its
            // own names are at depth 1, and names inside nested values are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> role = default;
            Option<string?> name = default;
            Option<ApprovalStep.StateEnum?> state = default;
            Option<DateTimeOffset?> at = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name onto its value, which every
                    // case below then reads.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "role":
                            // A JSON null here still produces an Option, one holding null, which
                            // the not-nullable check below rejects.
                            role = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "name":
                            name = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "state":
                            // If the value is JSON null, state stays unset and the later required
                            // check throws. An unknown string such as "skipped" maps to null and
                            // raises JsonException. Utf8JsonReader.GetString throws
                            // InvalidOperationException on a number or boolean token.
                            string? stateRawValue = utf8JsonReader.GetString();
                            if (stateRawValue != null)
                                state = new Option<ApprovalStep.StateEnum?>(ApprovalStep.StateEnumFromStringOrDefault(stateRawValue) ?? throw new JsonException());
                            break;
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip consumes the whole value, nested objects and arrays included,
                            // so unknown properties are dropped rather than kept.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // The checks run in the order role, name, state, and only the first failure is
            // reported, as ArgumentException when the property is missing or ArgumentNullException
            // when it is null.
            if (!role.IsSet)
                throw new ArgumentException("Property is required for class ApprovalStep.", nameof(role));

            if (role.IsSet && role.Value == null)
                throw new ArgumentNullException(nameof(role), "Property is not nullable for class ApprovalStep.");

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class ApprovalStep.", nameof(name));

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class ApprovalStep.");

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class ApprovalStep.", nameof(state));

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class ApprovalStep.");

            // The at value is re-wrapped only when the property appeared, even if it was null;
            // otherwise default is passed, so Write will later leave "at" out.
            ApprovalStep result = new ApprovalStep(role.Value!, name.Value!, state.Value!.Value, at.IsSet ? new Option<DateTimeOffset?>(at.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ApprovalStep" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="approvalStep"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ApprovalStep approvalStep, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name and value pairs, so Write opens and closes the
            // surrounding object around it.
            writer.WriteStartObject();

            WriteProperties(writer, approvalStep, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ApprovalStep" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="approvalStep"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ApprovalStep approvalStep, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WritePropertyName("role");
            // Role and Name are serialized with the caller's options, and no null check is made on
            // this path.
            JsonSerializer.Serialize(writer, approvalStep.Role, jsonSerializerOptions);
            writer.WritePropertyName("name");
            JsonSerializer.Serialize(writer, approvalStep.Name, jsonSerializerOptions);
            // The state is written through StateEnumToJsonValue, so Current becomes "current"; a
            // value outside the three members throws NotImplementedException.
            writer.WriteString("state", ApprovalStep.StateEnumToJsonValue(approvalStep.State));
            // When AtOption is set but holds null, this writes "at": null rather than omitting the
            // property.
            if (approvalStep.AtOption.IsSet)
            {
                writer.WritePropertyName("at");
                JsonSerializer.Serialize(writer, approvalStep.At, jsonSerializerOptions);
            }
        }
    }
}
