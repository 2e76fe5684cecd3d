/*
 * Holds the request body for a support grant and converts it to and from JSON. The model carries a
 * required org GUID, scope and reason, plus three optional fields whose set-or-unset state is kept
 * in Option wrappers. Validate checks string lengths and an hours range.
 * SupportGrantRequestJsonConverter.Read walks one JSON object, collects each known property into
 * an Option, rejects missing required values or explicit nulls, and builds the model through the
 * constructor. Write always emits the required fields and emits each optional one according to its
 * Option's IsSet, not according to whether its value is null.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// SupportGrantRequest
    /// </summary>
    public class SupportGrantRequest : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportGrantRequest" /> class.
        /// </summary>
        /// <param name="orgId">orgId.</param>
        /// <param name="hours">Max 72h. (optional)</param>
        /// <param name="reason">reason.</param>
        /// <param name="scope">scope.</param>
        /// <param name="ticketId">ticketId. (optional)</param>
        /// <param name="breakGlass"> (optional).</param>
        [JsonConstructor]
        public SupportGrantRequest(Guid orgId, string scope, string reason, Option<int?> hours = default, Option<Guid?> ticketId = default, Option<bool?> breakGlass = default)
        {
            OrgId = orgId;
            Scope = scope;
            Reason = reason;
            // Optional arguments are stored as given, so their Option state passes straight into
            // the model. No range or length rule runs here; those checks happen only when Validate
            // is called.
            HoursOption = hours;
            TicketIdOption = ticketId;
            BreakGlassOption = breakGlass;
        }

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public Guid OrgId { get; set; }

        /// <summary>
        /// Gets or Sets Scope
        /// </summary>
        [JsonPropertyName("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Used to track the state of Hours
        /// </summary>
        [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> HoursOption { get; private set; }

        /// <summary>
        /// Max 72h.
        /// </summary>
        /// <value>Max 72h.</value>
        [JsonPropertyName("hours")]
        public int? Hours { get { return this.HoursOption; } set { this.HoursOption = new Option<int?>(value); } }
        /// <summary>
        /// Used to track the state of TicketId
        /// </summary>
        [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Guid?> TicketIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets TicketId
        /// </summary>
        [JsonPropertyName("ticketId")]
        public Guid? TicketId { get { return this.TicketIdOption; } set { this.TicketIdOption = new Option<Guid?>(value); } }
        /// <summary>
        /// Used to track the state of BreakGlass
        /// </summary>
        [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> BreakGlassOption { get; private set; }

        /// <summary>
        /// Gets or Sets BreakGlass
        /// </summary>
        [JsonPropertyName("breakGlass")]
        public bool? BreakGlass { get { return this.BreakGlassOption; } set { this.BreakGlassOption = new Option<bool?>(value); } }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SupportGrantRequest {\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  Scope: ").Append(Scope).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            // These three read through their Option. A null nullable is boxed to a null object,
            // which StringBuilder.Append writes as nothing, leaving the label followed by an empty
            // value.
            sb.Append("  Hours: ").Append(Hours).Append("\n");
            sb.Append("  TicketId: ").Append(TicketId).Append("\n");
            sb.Append("  BreakGlass: ").Append(BreakGlass).Append("\n");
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
            // Each rule yields on its own, so every failed rule is reported rather than only the
            // first. A null Scope or Reason skips its length checks entirely. A Reason of 3
            // characters yields only the minimum-length result.
            if (this.Scope != null && this.Scope.Length > 20)
            {
                yield return new ValidationResult("Invalid value for Scope, length must be less than 20.", new [] { "Scope" });
            }
            // Reason (string) maxLength
            if (this.Reason != null && this.Reason.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }
            // Reason (string) minLength
            if (this.Reason != null && this.Reason.Length < 8)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be greater than 8.", new [] { "Reason" });
            }
            // Hours is range-checked from 1 to 72 inclusive, and only when HoursOption is set. If
            // it is set to null, the lifted comparisons Hours > 72 and Hours < 1 are both false,
            // so null passes. A value of 0 yields the second result, and 73 yields this one.
            if (this.HoursOption.IsSet && this.Hours > 72)
            {
                yield return new ValidationResult("Invalid value for Hours, must be a value less than or equal to 72.", new [] { "Hours" });
            }

            if (this.HoursOption.IsSet && this.Hours < 1)
            {
                yield return new ValidationResult("Invalid value for Hours, must be a value greater than or equal to 1.", new [] { "Hours" });
            }

        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SupportGrantRequest" />
    /// </summary>
    public class SupportGrantRequestJsonConverter : JsonConverter<SupportGrantRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="SupportGrantRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SupportGrantRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert,  JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded so the loop can stop at the matching
            // close and accept only top-level property names. Any start token other than an object
            // or array throws JsonException.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option, so the checks after the loop can tell a
            // property that never appeared from one that appeared with null.
            Option<Guid?> orgId = default;
            Option<string> scope = default;
            Option<string> reason = default;
            Option<int?> hours = default;
            Option<Guid?> ticketId = default;
            Option<bool?> breakGlass = default;
            
            while (utf8JsonReader.Read())
            {
                // The loop ends only at the closing token of the same kind and depth as the
                // opening one. A nested object's closing brace sits deeper and does not stop the
                // loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are handled. An unknown property falls to
                // default; if its value is an object or array, the loop steps through its tokens,
                // and this depth test stops a nested name such as a child's orgId from being
                // taken.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which the switch then
                    // reads.
                    utf8JsonReader.Read();

                    // A property that appears twice overwrites its Option, so the last occurrence
                    // wins.
                    switch (localVarJsonPropertyName)
                    {
                        case "orgId":
                            // A JSON null becomes a null Guid?, so it reaches the not-nullable
                            // check below instead of failing inside GetGuid. A string that is not
                            // a GUID makes GetGuid throw FormatException.
                            orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "scope":
                            // GetString returns null for a JSON null token, and the check after
                            // the loop rejects it. A number or boolean here makes GetString throw
                            // InvalidOperationException.
                            scope = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "reason":
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "hours":
                            // GetInt32 throws FormatException for a number with a fraction or one
                            // outside the int range.
                            hours = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "ticketId":
                            ticketId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "breakGlass":
                            breakGlass = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All missing-property checks run before any null check. A body that lacks orgId and
            // carries a null scope therefore reports orgId with ArgumentException.
            if (orgId.IsSet == false)
                throw new ArgumentException("Property is required for class SupportGrantRequest.", nameof(orgId));

            if (scope.IsSet == false)
                throw new ArgumentException("Property is required for class SupportGrantRequest.", nameof(scope));

            if (reason.IsSet == false)
                throw new ArgumentException("Property is required for class SupportGrantRequest.", nameof(reason));

            if (orgId.IsSet == true && orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class SupportGrantRequest.");

            if (scope.IsSet == true && scope.Value is null)
                throw new ArgumentNullException(nameof(scope), "Property is not nullable for class SupportGrantRequest.");

            if (reason.IsSet == true && reason.Value is null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class SupportGrantRequest.");

            // Optional fields may be absent but not explicitly null. {"hours": null} passes the
            // switch as a set Option holding null and is rejected here, while omitting hours is
            // accepted.
            if (hours.IsSet == true && hours.Value == null)
                throw new ArgumentNullException(nameof(hours), "Property is not nullable for class SupportGrantRequest.");

            if (ticketId.IsSet == true && ticketId.Value == null)
                throw new ArgumentNullException(nameof(ticketId), "Property is not nullable for class SupportGrantRequest.");

            if (breakGlass.IsSet == true && breakGlass.Value == null)
                throw new ArgumentNullException(nameof(breakGlass), "Property is not nullable for class SupportGrantRequest.");

            // The double unwrap takes the Guid? out of its Option and then the Guid out of the
            // nullable; both were shown non-null above. Optional fields are passed as Options, so
            // their set state carries into the model and then into WriteProperties.
            return new SupportGrantRequest(orgId.Value!.Value!, scope.Value!, reason.Value!, hours, ticketId, breakGlass);
        }

        /// <summary>
        /// Serializes a <see cref="SupportGrantRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportGrantRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SupportGrantRequest supportGrantRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object is opened before WriteProperties runs, so a required-field exception
            // there leaves the start token already on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, supportGrantRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SupportGrantRequest" />'s properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportGrantRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SupportGrantRequest supportGrantRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Scope and Reason are checked before any property is written. OrgId is a Guid and
            // cannot be null, so it needs no check.
            if (supportGrantRequest.Scope == null)
                throw new ArgumentNullException(nameof(supportGrantRequest.Scope), "Property is required for class SupportGrantRequest.");

            if (supportGrantRequest.Reason == null)
                throw new ArgumentNullException(nameof(supportGrantRequest.Reason), "Property is required for class SupportGrantRequest.");

            // Utf8JsonWriter writes a Guid as a JSON string in the standard hyphenated form.
            writer.WriteString("orgId", supportGrantRequest.OrgId);

            writer.WriteString("scope", supportGrantRequest.Scope);

            writer.WriteString("reason", supportGrantRequest.Reason);

            // Each optional field is written only when its Option is set. A set Option holding
            // null makes .Value!.Value throw InvalidOperationException, because reading Value on
            // an empty nullable throws.
            if (supportGrantRequest.HoursOption.IsSet)
                writer.WriteNumber("hours", supportGrantRequest.HoursOption.Value!.Value);

            if (supportGrantRequest.TicketIdOption.IsSet)
                writer.WriteString("ticketId", supportGrantRequest.TicketIdOption.Value!.Value!);

            if (supportGrantRequest.BreakGlassOption.IsSet)
                writer.WriteBoolean("breakGlass", supportGrantRequest.BreakGlassOption.Value!.Value);
        }
    }
}
