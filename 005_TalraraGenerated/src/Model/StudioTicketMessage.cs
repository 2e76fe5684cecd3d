using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioTicketMessage
    /// </summary>
    public class StudioTicketMessage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioTicketMessage" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="direction">direction.</param>
        /// <param name="body">body.</param>
        /// <param name="mailed">mailed.</param>
        /// <param name="at">at.</param>
        /// <param name="staffId">staffId.</param>
        /// <param name="staffName">staffName.</param>
        [JsonConstructor]
        public StudioTicketMessage(Guid id, string direction, string body, bool mailed, DateTimeOffset at, Guid? staffId = default, string staffName = default)
        {
            // There is no dedicated converter for this type in these files, so the serializer
            // binds the parameters of this constructor by their JSON names.
            Id = id;
            Direction = direction;
            Body = body;
            Mailed = mailed;
            At = at;
            // StaffId and StaffName default to null when they are absent from the JSON.
            StaffId = staffId;
            StaffName = staffName;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets Direction
        /// </summary>
        [JsonPropertyName("direction")]
        public string Direction { get; set; }

        /// <summary>
        /// Gets or Sets Body
        /// </summary>
        [JsonPropertyName("body")]
        public string Body { get; set; }

        /// <summary>
        /// Gets or Sets Mailed
        /// </summary>
        [JsonPropertyName("mailed")]
        public bool Mailed { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Gets or Sets StaffId
        /// </summary>
        [JsonPropertyName("staffId")]
        public Guid? StaffId { get; set; }

        /// <summary>
        /// Gets or Sets StaffName
        /// </summary>
        [JsonPropertyName("staffName")]
        public string StaffName { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class StudioTicketMessage {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Direction: ").Append(Direction).Append("\n");
            sb.Append("  Body: ").Append(Body).Append("\n");
            sb.Append("  Mailed: ").Append(Mailed).Append("\n");
            // DateTimeOffset is printed with the current culture's format, so this output can
            // differ from one machine to another.
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  StaffId: ").Append(StaffId).Append("\n");
            sb.Append("  StaffName: ").Append(StaffName).Append("\n");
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
            // Direction, Body and StaffName are not checked; any string, or null, passes
            // validation.
            yield break;
        }
    }
}
