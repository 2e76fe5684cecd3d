using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Connection
    /// </summary>
    public class Connection : IValidatableObject
    {
        /// <summary>
        /// Defines State
        /// </summary>
        public enum StateEnum
        {
            /// <summary>
            /// Enum Online for value: online
            /// </summary>
            Online = 1,

            /// <summary>
            /// Enum Offline for value: offline
            /// </summary>
            Offline = 2,

            /// <summary>
            /// Enum Syncing for value: syncing
            /// </summary>
            Syncing = 3
        }


        /// <summary>
        /// Returns a <see cref="StateEnum"/>
        /// </summary>
        public static StateEnum StateEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Online" or " online" fall through to the
            // exception; a null value throws NullReferenceException before any check.
            if (value.Equals("online"))
                return StateEnum.Online;

            if (value.Equals("offline"))
                return StateEnum.Offline;

            if (value.Equals("syncing"))
                return StateEnum.Syncing;

            // Unknown text is an error here; callers that must tolerate new server states should
            // use StateEnumFromStringOrDefault instead.
            throw new NotImplementedException($"Could not convert value to type StateEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="StateEnum"/>
        /// </summary>
        public static StateEnum? StateEnumFromStringOrDefault(string value)
        {
            // Same ordinal, case-sensitive match as StateEnumFromString; a null value still throws
            // because Equals is called on it.
            if (value.Equals("online"))
                return StateEnum.Online;

            if (value.Equals("offline"))
                return StateEnum.Offline;

            if (value.Equals("syncing"))
                return StateEnum.Syncing;

            // Null signals an unrecognised state, which the JSON converter turns into a
            // JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="StateEnum"/> to the json value
        /// </summary>
        public static string StateEnumToJsonValue(StateEnum value)
        {
            // These strings must stay the exact inverse of StateEnumFromString, or a value written
            // here will not read back.
            if (value == StateEnum.Online)
                return "online";

            if (value == StateEnum.Offline)
                return "offline";

            if (value == StateEnum.Syncing)
                return "syncing";

            // Reached only for a cast integer outside 1..3, such as (StateEnum)0, the default of
            // an uninitialised field.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Connection" /> class.
        /// </summary>
        /// <param name="state">state (required).</param>
        /// <param name="queued">queued (required).</param>
        /// <param name="lastSyncAt">lastSyncAt (required).</param>
        /// <param name="progress">Present when syncing.</param>
        [JsonConstructor]
        public Connection(StateEnum state, int queued, DateTimeOffset lastSyncAt, double? progress = default)
        {
            // No range checks run here; Queued and Progress limits are enforced only when Validate
            // is called.
            State = state;
            Queued = queued;
            LastSyncAt = lastSyncAt;
            Progress = progress;
        }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public StateEnum State { get; set; }

        /// <summary>
        /// Gets or Sets Queued
        /// </summary>
        [JsonPropertyName("queued")]
        public int Queued { get; set; }

        /// <summary>
        /// Gets or Sets LastSyncAt
        /// </summary>
        [JsonPropertyName("lastSyncAt")]
        public DateTimeOffset LastSyncAt { get; set; }

        /// <summary>
        /// Present when syncing
        /// </summary>
        [JsonPropertyName("progress")]
        public double? Progress { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Connection {\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  Queued: ").Append(Queued).Append("\n");
            sb.Append("  LastSyncAt: ").Append(LastSyncAt).Append("\n");
            sb.Append("  Progress: ").Append(Progress).Append("\n");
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
            // Queued is a count of pending items, so only zero or more is accepted.
            if (Queued < 0)
            {
                yield return new ValidationResult("Invalid value for Queued, must be a value greater than or equal to 0.", [ "Queued" ]);
            }
            

            // Progress is a fraction from 0 to 1, e.g. 0.25 for a quarter done. A null Progress
            // makes both comparisons false, so it passes.
            if (this.Progress > 1)
            {
                yield return new ValidationResult("Invalid value for Progress, must be a value less than or equal to 1.", [ "Progress" ]);
            }

            // Both Progress checks are independent, but a single value can fail at most one of
            // them.
            if (this.Progress < 0)
            {
                yield return new ValidationResult("Invalid value for Progress, must be a value greater than or equal to 0.", [ "Progress" ]);
            }
        }
    }
}
