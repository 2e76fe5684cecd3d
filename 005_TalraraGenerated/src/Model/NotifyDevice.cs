using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NotifyDevice
    /// </summary>
    public partial class NotifyDevice : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyDevice" /> class.
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="id"></param> 
        /// <param name="deviceId"></param>
        /// <param name="channel"></param>
        /// <param name="createdAt"></param>
        /// <param name="lastSeenAt"></param>
        /// <param name="lastOkAt"></param>
        [JsonConstructor]
        public NotifyDevice(
            string id,
            string deviceId,
            NotifyPlatform platform,
            NotifyDeviceChannel channel,
            DateTimeOffset createdAt,
            DateTimeOffset lastSeenAt,
            DateTimeOffset? lastOkAt = default
        )
        {
            // The constructor stores the values as given and checks nothing; the length rule on Id
            // lives only in Validate.
            Id = id;
            DeviceId = deviceId;
            Platform = platform;
            Channel = channel;
            CreatedAt = createdAt;
            LastSeenAt = lastSeenAt;
            LastOkAt = lastOkAt;
        }

        /// <summary>
        /// Gets or Sets Platform
        /// </summary>
        [JsonPropertyName("platform")]
        public NotifyPlatform Platform { get; set; }

        /// <summary>
        /// Gets or Sets Channel
        /// </summary>
        [JsonPropertyName("channel")]
        public NotifyDeviceChannel Channel { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets DeviceId
        /// </summary>
        [JsonPropertyName("deviceId")]
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets LastSeenAt
        /// </summary>
        [JsonPropertyName("lastSeenAt")]
        public DateTimeOffset LastSeenAt { get; set; }

        /// <summary>
        /// Gets or Sets LastOkAt
        /// </summary>
        [JsonPropertyName("lastOkAt")]
        public DateTimeOffset? LastOkAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class NotifyDevice {\n");
            // A null Id or DeviceId appends nothing, which leaves an empty value after the label.
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  DeviceId: ").Append(DeviceId).Append("\n");
            sb.Append("  Platform: ").Append(Platform).Append("\n");
            sb.Append("  Channel: ").Append(Channel).Append("\n");
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  LastSeenAt: ").Append(LastSeenAt).Append("\n");
            sb.Append("  LastOkAt: ").Append(LastOkAt).Append("\n");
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
            // A null Id passes this check and an empty string fails it, so only a length of zero
            // is reported, even though the message says "greater than 1".
            if (this.Id != null && this.Id.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new[] { "Id" });
            }

            // Other properties carry no rules, so a device whose Id holds one or more characters
            // yields no results.
            yield break;
        }
    }
}
