/*
 * Holds ten integer counts under JSON keys such as total, trial, active and closed, and converts
 * them to and from JSON by hand. The converter's Read walks the reader token by token and collects
 * each known top-level key into an Option, so it can tell a missing key from an explicit null. It
 * then rejects every missing required key, checking all of those before any null one, and builds
 * the model through the constructor. Write emits the nine required counts as numbers and adds
 * unsubscribed only when its Option is set, so an instance read without that key is written back
 * without it. Validate adds no checks.
 */
using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioDashboardOffices
    /// </summary>
    public class StudioDashboardOffices : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioDashboardOffices" /> class.
        /// </summary>
        /// <param name="total">total (required).</param>
        /// <param name="trial">trial (required).</param>
        /// <param name="active">active (required).</param>
        /// <param name="grace">grace (required).</param>
        /// <param name="readOnly">readOnly (required).</param>
        /// <param name="suspended">suspended (required).</param>
        /// <param name="granted">granted (required).</param>
        /// <param name="closed">closed (required).</param>
        /// <param name="none">none (required).</param>
        /// <param name="unsubscribed">unsubscribed (required).</param>
        [JsonConstructor]
        public StudioDashboardOffices(int total, int trial, int active, int grace, int readOnly, int suspended, int granted, int closed, int none, Option<int?> unsubscribed = default)    {
            // The nine required counts are stored exactly as given, with no range check, so
            // negative values are kept.
            Total = total;
            Trial = trial;
            Active = active;
            Grace = grace;
            ReadOnly = readOnly;
            Suspended = suspended;
            Granted = granted;
            Closed = closed;
            None = none;
            // Storing the Option itself, not its value, keeps track of whether unsubscribed was
            // supplied. The default argument leaves it unset, and that unset state is what makes
            // WriteProperties skip the key.
            UnsubscribedOption = unsubscribed;
        }
        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [JsonPropertyName("total")]
        public int Total { get; set; }

        /// <summary>
        /// Gets or Sets Trial
        /// </summary>
        [JsonPropertyName("trial")]
        public int Trial { get; set; }

        /// <summary>
        /// Gets or Sets Active
        /// </summary>
        [JsonPropertyName("active")]
        public int Active { get; set; }

        /// <summary>
        /// Gets or Sets Grace
        /// </summary>
        [JsonPropertyName("grace")]
        public int Grace { get; set; }

        /// <summary>
        /// Gets or Sets ReadOnly
        /// </summary>
        [JsonPropertyName("readOnly")]
        public int ReadOnly { get; set; }

        /// <summary>
        /// Gets or Sets Suspended
        /// </summary>
        [JsonPropertyName("suspended")]
        public int Suspended { get; set; }

        /// <summary>
        /// Gets or Sets Granted
        /// </summary>
        [JsonPropertyName("granted")]
        public int Granted { get; set; }

        /// <summary>
        /// Gets or Sets Closed
        /// </summary>
        [JsonPropertyName("closed")]
        public int Closed { get; set; }

        /// <summary>
        /// Gets or Sets None
        /// </summary>
        [JsonPropertyName("none")]
        public int None { get; set; }

        /// <summary>
        /// Used to track the state of Unsubscribed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> UnsubscribedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Unsubscribed
        /// </summary>
        [JsonPropertyName("unsubscribed")]
        public int? Unsubscribed { get { return this.UnsubscribedOption.Value; } set { this.UnsubscribedOption = new Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug text with one indented "Name: value" row per property,
            // enclosed in braces.
            var sb = new StringBuilder();
            sb.Append("class StudioDashboardOffices {\n");
            sb.Append("  Total: ").Append(Total).Append("\n");
            sb.Append("  Trial: ").Append(Trial).Append("\n");
            sb.Append("  Active: ").Append(Active).Append("\n");
            sb.Append("  Grace: ").Append(Grace).Append("\n");
            sb.Append("  ReadOnly: ").Append(ReadOnly).Append("\n");
            sb.Append("  Suspended: ").Append(Suspended).Append("\n");
            sb.Append("  Granted: ").Append(Granted).Append("\n");
            sb.Append("  Closed: ").Append(Closed).Append("\n");
            sb.Append("  None: ").Append(None).Append("\n");
            // Appending a null int? adds no characters, so a null Unsubscribed shows as a bare
            // label.
            sb.Append("  Unsubscribed: ").Append(Unsubscribed).Append("\n");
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
            // No rules are checked here, so validation through IValidatableObject yields no
            // results. Ranges and consistency between the counts, such as parts adding up to
            // Total, are not enforced by this type.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StudioDashboardOffices" />
    /// </summary>
    public class StudioDashboardOfficesJsonConverter : JsonConverter<StudioDashboardOffices>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioDashboardOffices" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioDashboardOffices Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded for two uses: the loop can stop at its
            // matching end token, and only property names exactly one level deeper are treated as
            // this object's own.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object start or an array start is accepted; a number, string or null in its
            // place throws JsonException before anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop knows whether an EndObject or an EndArray closes this value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot starts as a default Option, which the checks after the loop treat as not
            // set. The int? type lets an explicit JSON null be recorded separately from a missing
            // key.
            Option<int?> total = default;
            Option<int?> trial = default;
            Option<int?> active = default;
            Option<int?> grace = default;
            Option<int?> readOnly = default;
            Option<int?> suspended = default;
            Option<int?> granted = default;
            Option<int?> closed = default;
            Option<int?> none = default;
            Option<int?> unsubscribed = default;

            while (utf8JsonReader.Read())
            {
                // Ends the walk only at the end token whose depth equals the start depth, so the
                // end tokens of nested objects or arrays inside unknown properties do not stop it
                // early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names deeper than one level, such as keys inside a nested value, fail
                // this depth test and are passed over along with the rest of that nested value's
                // tokens.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the property's value so that the switch reads the value token
                    // rather than the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "total":
                            // A null token becomes a set Option holding null, which is rejected
                            // further down. Any other token goes to GetInt32, which throws if it
                            // is not a number that fits in an Int32, for example 1.5 or
                            // 3000000000. A repeated key overwrites the earlier value, so
                            // {"total":1,"total":2} yields 2.
                            total = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "trial":
                            trial = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "active":
                            active = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "grace":
                            grace = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "readOnly":
                            readOnly = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "suspended":
                            suspended = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "granted":
                            granted = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "closed":
                            closed = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "none":
                            none = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "unsubscribed":
                            unsubscribed = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Unknown keys are ignored. A scalar value has already been stepped onto,
                        // and the tokens of a nested value are skipped by the depth test on later
                        // passes.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. So input that both omits trial and
            // sets total to null fails with an ArgumentException naming trial, not an
            // ArgumentNullException. The key unsubscribed is not checked for presence because it
            // is optional.
            if (!total.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(total));

            if (!trial.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(trial));

            if (!active.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(active));

            if (!grace.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(grace));

            if (!readOnly.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(readOnly));

            if (!suspended.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(suspended));

            if (!granted.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(granted));

            if (!closed.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(closed));

            if (!none.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardOffices.", nameof(none));

            // A key that was present but given as JSON null passes the presence check above and is
            // rejected here instead.
            if (total.IsSet && total.Value == null)
                throw new ArgumentNullException(nameof(total), "Property is not nullable for class StudioDashboardOffices.");

            if (trial.IsSet && trial.Value == null)
                throw new ArgumentNullException(nameof(trial), "Property is not nullable for class StudioDashboardOffices.");

            if (active.IsSet && active.Value == null)
                throw new ArgumentNullException(nameof(active), "Property is not nullable for class StudioDashboardOffices.");

            if (grace.IsSet && grace.Value == null)
                throw new ArgumentNullException(nameof(grace), "Property is not nullable for class StudioDashboardOffices.");

            if (readOnly.IsSet && readOnly.Value == null)
                throw new ArgumentNullException(nameof(readOnly), "Property is not nullable for class StudioDashboardOffices.");

            if (suspended.IsSet && suspended.Value == null)
                throw new ArgumentNullException(nameof(suspended), "Property is not nullable for class StudioDashboardOffices.");

            if (granted.IsSet && granted.Value == null)
                throw new ArgumentNullException(nameof(granted), "Property is not nullable for class StudioDashboardOffices.");

            if (closed.IsSet && closed.Value == null)
                throw new ArgumentNullException(nameof(closed), "Property is not nullable for class StudioDashboardOffices.");

            if (none.IsSet && none.Value == null)
                throw new ArgumentNullException(nameof(none), "Property is not nullable for class StudioDashboardOffices.");

            // The key unsubscribed may be missing but not null: {"unsubscribed":null} throws here,
            // while leaving the key out is accepted.
            if (unsubscribed.IsSet && unsubscribed.Value == null)
                throw new ArgumentNullException(nameof(unsubscribed), "Property is not nullable for class StudioDashboardOffices.");

            // The double .Value unwraps the Option and then the int?, and the checks above
            // guarantee a value is present. The key unsubscribed is passed as the Option itself,
            // so its set or unset state carries into the model.
            return new StudioDashboardOffices(total.Value.Value, trial.Value.Value, active.Value.Value, grace.Value.Value, readOnly.Value.Value, suspended.Value.Value, granted.Value.Value, closed.Value.Value, none.Value.Value, unsubscribed);
        }

        /// <summary>
        /// Serializes a <see cref="StudioDashboardOffices" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDashboardOffices"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioDashboardOffices studioDashboardOffices, JsonSerializerOptions jsonSerializerOptions)
        {
            // Wraps the properties in one JSON object. WriteProperties writes no braces of its
            // own, so it can also add these keys to an object that was opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, studioDashboardOffices, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="StudioDashboardOffices" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDashboardOffices"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioDashboardOffices studioDashboardOffices, JsonSerializerOptions jsonSerializerOptions)
        {
            // The nine counts are written every time, zero included, in a fixed order under
            // literal names, so naming policies in the options do not change them.
            writer.WriteNumber("total", studioDashboardOffices.Total);
            writer.WriteNumber("trial", studioDashboardOffices.Trial);
            writer.WriteNumber("active", studioDashboardOffices.Active);
            writer.WriteNumber("grace", studioDashboardOffices.Grace);
            writer.WriteNumber("readOnly", studioDashboardOffices.ReadOnly);
            writer.WriteNumber("suspended", studioDashboardOffices.Suspended);
            writer.WriteNumber("granted", studioDashboardOffices.Granted);
            writer.WriteNumber("closed", studioDashboardOffices.Closed);
            writer.WriteNumber("none", studioDashboardOffices.None);
            // The key unsubscribed is written only when its Option is set, whether by the
            // constructor or by assigning the Unsubscribed property. So an instance built without
            // it produces JSON that also lacks the key.
            if (studioDashboardOffices.UnsubscribedOption.IsSet)
                writer.WriteNumber("unsubscribed", studioDashboardOffices.UnsubscribedOption.Value!.Value);
        }
    }
}
