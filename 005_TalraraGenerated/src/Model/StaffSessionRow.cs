using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffSessionRow
    /// </summary>
    public class StaffSessionRow : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StaffSessionRow" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="createdAt">createdAt (required).</param>
        /// <param name="expiresAt">expiresAt (required).</param>
        /// <param name="lastSeenAt">lastSeenAt (required).</param>
        /// <param name="ip">ip (required).</param>
        /// <param name="userAgent">userAgent (required).</param>
        /// <param name="current">current (required).</param>
        /// <param name="revokedAt">revokedAt.</param>
        [JsonConstructor]
        public StaffSessionRow(Guid id, DateTimeOffset createdAt, DateTimeOffset expiresAt, DateTimeOffset lastSeenAt, string ip, string userAgent, bool current, DateTimeOffset? revokedAt = default)
        {
            // Values are stored as given; no consistency between the timestamps is checked.
            Id = id;
            CreatedAt = createdAt;
            ExpiresAt = expiresAt;
            LastSeenAt = lastSeenAt;
            Ip = ip;
            UserAgent = userAgent;
            Current = current;
            // RevokedAt defaults to null when the argument is omitted.
            RevokedAt = revokedAt;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets ExpiresAt
        /// </summary>
        [JsonPropertyName("expiresAt")]
        public DateTimeOffset ExpiresAt { get; set; }

        /// <summary>
        /// Gets or Sets LastSeenAt
        /// </summary>
        [JsonPropertyName("lastSeenAt")]
        public DateTimeOffset LastSeenAt { get; set; }

        /// <summary>
        /// Gets or Sets Ip
        /// </summary>
        [JsonPropertyName("ip")]
        public string Ip { get; set; }

        /// <summary>
        /// Gets or Sets UserAgent
        /// </summary>
        [JsonPropertyName("userAgent")]
        public string UserAgent { get; set; }

        /// <summary>
        /// Gets or Sets Current
        /// </summary>
        [JsonPropertyName("current")]
        public bool Current { get; set; }

        /// <summary>
        /// Gets or Sets RevokedAt
        /// </summary>
        [JsonPropertyName("revokedAt")]
        public DateTimeOffset? RevokedAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StaffSessionRow {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
            sb.Append("  LastSeenAt: ").Append(LastSeenAt).Append("\n");
            sb.Append("  Ip: ").Append(Ip).Append("\n");
            sb.Append("  UserAgent: ").Append(UserAgent).Append("\n");
            sb.Append("  Current: ").Append(Current).Append("\n");
            // A null RevokedAt appends nothing after the label.
            sb.Append("  RevokedAt: ").Append(RevokedAt).Append("\n");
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
            // No field rules; Ip and UserAgent may be any string, including empty.
            yield break;
        }
    }
}
