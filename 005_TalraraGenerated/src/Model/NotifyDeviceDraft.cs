using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NotifyDeviceDraft
    /// </summary>
    public partial class NotifyDeviceDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyDeviceDraft" /> class.
        /// </summary>
        /// <param name="token">Raw device token. Required for apns/wns/mobile; omitted for sse. (optional)</param>
        /// <param name="platform"></param>
        /// <param name="caps"></param>
        /// <param name="channel"></param>
        [JsonConstructor]
        public NotifyDeviceDraft(
            NotifyPlatform platform,
            NotifyDeviceChannel channel,
            Option<string?> token = default,
            Option<List<NotifyCap>?> caps = default
        )
        {
            // Token and caps stay unset unless passed in, so an absent Option means the field was
            // never supplied.
            Platform = platform;
            Channel = channel;
            // Option keeps "not supplied" apart from "supplied as null", so a token can be left
            // out instead of being sent as null.
            TokenOption = token;
            CapsOption = caps;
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
        /// Raw device token. Required for apns/wns/mobile; omitted for sse.
        /// </summary>
        /// <value>Raw device token. Required for apns/wns/mobile; omitted for sse.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TokenOption { get; private set; }

        /// <summary>
        /// Raw device token. Required for apns/wns/mobile; omitted for sse.
        /// </summary>
        /// <value>Raw device token. Required for apns/wns/mobile; omitted for sse.</value>
        [JsonPropertyName("token")]
        public string? Token { get { return this.TokenOption.Value; } set { this.TokenOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets Caps
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<NotifyCap>?> CapsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Caps
        /// </summary>
        [JsonPropertyName("caps")]
        public List<NotifyCap>? Caps { get { return this.CapsOption.Value; } set { this.CapsOption = new Option<List<NotifyCap>?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class NotifyDeviceDraft {\n");
            sb.Append("  Platform: ").Append(Platform).Append("\n");
            sb.Append("  Channel: ").Append(Channel).Append("\n");
            sb.Append("  Token: ").Append(Token).Append("\n");
            sb.Append("  Caps: ").Append(Caps).Append("\n");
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
            // Lengths from 16 to 2048 pass, since the rules are Length > 2048 and Length < 16,
            // even though the messages say "less than" and "greater than".
            if (this.Token != null && this.Token.Length > 2048)
            {
                yield return new ValidationResult("Invalid value for Token, length must be less than 2048.", new[] { "Token" });
            }

            // Token (string) minLength
            if (this.Token != null && this.Token.Length < 16)
            {
                yield return new ValidationResult("Invalid value for Token, length must be greater than 16.", new[] { "Token" });
            }

            yield break;
        }
    }
}
