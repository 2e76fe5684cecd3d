#pragma warning disable CS8618, CS8603, CS8625

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// SyncOpResult
    /// </summary>
    public class SyncOpResult : IValidatableObject
    {
        /// <summary>
        /// Returns the OutcomeEnum from the string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>OutcomeEnum</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static OutcomeEnum OutcomeEnumFromString(string value)
        {
            // The comparison is case-sensitive and ordinal, so only the lower-case wire names are
            // accepted.
            if (value.Equals("applied"))
                return OutcomeEnum.Applied;

            if (value.Equals("duplicate"))
                return OutcomeEnum.Duplicate;

            if (value.Equals("conflict"))
                return OutcomeEnum.Conflict;

            if (value.Equals("locked"))
                return OutcomeEnum.Locked;

            if (value.Equals("blocked"))
                return OutcomeEnum.Blocked;

            if (value.Equals("denied"))
                return OutcomeEnum.Denied;

            if (value.Equals("error"))
                return OutcomeEnum.Error;

            // A null value throws NullReferenceException at the first Equals before this line is
            // reached.
            throw new NotImplementedException($"Could not convert value to type OutcomeEnum: '{value}'");
        }

        /// <summary>
        /// Returns the OutcomeEnum from the string value if possible
        /// </summary>
        /// <param name="value"></param>
        /// <returns>OutcomeEnum or null</returns>
        public static OutcomeEnum? OutcomeEnumFromStringOrDefault(string value)
        {
            // Same table as OutcomeEnumFromString, but an unknown value gives null instead of
            // throwing.
            if (value.Equals("applied"))
                return OutcomeEnum.Applied;

            if (value.Equals("duplicate"))
                return OutcomeEnum.Duplicate;

            if (value.Equals("conflict"))
                return OutcomeEnum.Conflict;

            if (value.Equals("locked"))
                return OutcomeEnum.Locked;

            if (value.Equals("blocked"))
                return OutcomeEnum.Blocked;

            if (value.Equals("denied"))
                return OutcomeEnum.Denied;

            if (value.Equals("error"))
                return OutcomeEnum.Error;

            return null;
        }

        /// <summary>
        /// Converts the OutcomeEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Json value</returns>
        public static string OutcomeEnumToJsonValue(OutcomeEnum value)
        {
            // Must mirror the two parsing methods; an enum number outside 1 to 7 reaches the throw
            // below.
            if (value == OutcomeEnum.Applied)
                return "applied";

            if (value == OutcomeEnum.Duplicate)
                return "duplicate";

            if (value == OutcomeEnum.Conflict)
                return "conflict";

            if (value == OutcomeEnum.Locked)
                return "locked";

            if (value == OutcomeEnum.Blocked)
                return "blocked";

            if (value == OutcomeEnum.Denied)
                return "denied";

            if (value == OutcomeEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Defines Outcome
        /// </summary>
        public enum OutcomeEnum
        {
            /// <summary>
            /// Enum Applied for value: applied
            /// </summary>
            Applied = 1,

            /// <summary>
            /// Enum Duplicate for value: duplicate
            /// </summary>
            Duplicate = 2,

            /// <summary>
            /// Enum Conflict for value: conflict
            /// </summary>
            Conflict = 3,

            /// <summary>
            /// Enum Locked for value: locked
            /// </summary>
            Locked = 4,

            /// <summary>
            /// Enum Blocked for value: blocked
            /// </summary>
            Blocked = 5,

            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 6,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 7
        }

        /// <summary>
        /// Gets or Sets Outcome
        /// </summary>
        [JsonPropertyName("outcome")]
        public OutcomeEnum Outcome { get; set; }

        /// <summary>
        /// Gets or Sets ClientOpId
        /// </summary>
        [JsonPropertyName("clientOpId")]
        public string ClientOpId { get; set; }

        /// <summary>
        /// Used to track the state of Conflict
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<QueueConflict?> ConflictOption { get; private set; }

        /// <summary>
        /// Gets or Sets Conflict
        /// </summary>
        [JsonPropertyName("conflict")]
        public QueueConflict? Conflict { get { return this.ConflictOption.Value; } set { this.ConflictOption = new Option<QueueConflict?>(value); } }

        /// <summary>
        /// Used to track the state of Lock
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Lock?> LockOption { get; private set; }

        /// <summary>
        /// Gets or Sets Lock
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock? Lock { get { return this.LockOption.Value; } set { this.LockOption = new Option<Lock?>(value); } }

        /// <summary>
        /// Used to track the state of Breach
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Breach?> BreachOption { get; private set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach? Breach { get { return this.BreachOption.Value; } set { this.BreachOption = new Option<Breach?>(value); } }

        /// <summary>
        /// Used to track the state of Denial
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Denial?> DenialOption { get; private set; }

        /// <summary>
        /// Gets or Sets Denial
        /// </summary>
        [JsonPropertyName("denial")]
        public Denial? Denial { get { return this.DenialOption.Value; } set { this.DenialOption = new Option<Denial?>(value); } }

        /// <summary>
        /// Used to track the state of Error
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ReadError?> ErrorOption { get; private set; }

        /// <summary>
        /// Gets or Sets Error
        /// </summary>
        [JsonPropertyName("error")]
        public ReadError? Error { get { return this.ErrorOption.Value; } set { this.ErrorOption = new Option<ReadError?>(value); } }

        /// <summary>
        /// Used to track the state of EntityId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> EntityIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets EntityId
        /// </summary>
        [JsonPropertyName("entityId")]
        public string? EntityId { get { return this.EntityIdOption.Value; } set { this.EntityIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Message
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> MessageOption { get; private set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [JsonPropertyName("message")]
        public string? Message { get { return this.MessageOption.Value; } set { this.MessageOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Field
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FieldOption { get; private set; }

        /// <summary>
        /// Gets or Sets Field
        /// </summary>
        [JsonPropertyName("field")]
        public string? Field { get { return this.FieldOption.Value; } set { this.FieldOption = new Option<string?>(value); } }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyncOpResult" /> class.
        /// </summary>
        /// <param name="clientOpId">clientOpId (required).</param>
        /// <param name="outcome">outcome (required).</param>
        /// <param name="conflict">conflict.</param>
        /// <param name="lock">lock.</param>
        /// <param name="breach">breach.</param>
        /// <param name="denial">denial.</param>
        /// <param name="error">error.</param>
        /// <param name="entityId">entityId.</param>
        /// <param name="message">message.</param>
        /// <param name="field">field.</param>
        [JsonConstructor]
        public SyncOpResult(string clientOpId, OutcomeEnum outcome, Option<QueueConflict?> conflict = default, Option<Lock?> @lock = default, Option<Breach?> breach = default, Option<Denial?> denial = default, Option<ReadError?> error = default, Option<string?> entityId = default, Option<string?> message = default, Option<string?> field = default)
        {
            // Properties are assigned in order, but ClientOpId is never checked for null here, so
            // a null passed in is stored as is.
            ClientOpId = clientOpId;
            Outcome = outcome;
            // The Option values are stored unchanged, so an omitted argument stays unset and can
            // be told apart from one passed as null.
            ConflictOption = conflict;
            LockOption = @lock;
            BreachOption = breach;
            DenialOption = denial;
            ErrorOption = error;
            EntityIdOption = entityId;
            MessageOption = message;
            FieldOption = field;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Unset and null optional fields both print as empty text, so this output cannot tell
            // the two apart.
            StringBuilder sb = new StringBuilder();
            sb.Append("class SyncOpResult {\n");
            sb.Append("  ClientOpId: ").Append(ClientOpId).Append("\n");
            sb.Append("  Outcome: ").Append(Outcome).Append("\n");
            sb.Append("  Conflict: ").Append(Conflict).Append("\n");
            sb.Append("  Lock: ").Append(Lock).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("  Denial: ").Append(Denial).Append("\n");
            sb.Append("  Error: ").Append(Error).Append("\n");
            sb.Append("  EntityId: ").Append(EntityId).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Field: ").Append(Field).Append("\n");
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
            // No rule is checked; Validate always yields no results, whatever the outcome or field
            // values.
            yield break;
        }
    }
}
