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
    /// MfaLoginRequest
    /// </summary>
    public partial class MfaLoginRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MfaLoginRequest" /> class.
        /// </summary>
        /// <param name="email">Email</param>
        /// <param name="password">Password</param>
        /// <param name="code">Code</param>
        /// <param name="deviceId">DeviceId</param>
        /// <param name="fingerprint">Fingerprint</param>
        [JsonConstructor]
        public MfaLoginRequest(string email, string password, string code, Option<string?> deviceId = default, Option<string?> fingerprint = default)
        {
            Email = email;
            Password = password;
            Code = code;
            DeviceIdOption = deviceId;
            FingerprintOption = fingerprint;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Password
        /// </summary>
        [JsonPropertyName("password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Used to track the state of DeviceId
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> DeviceIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets DeviceId
        /// </summary>
        [JsonPropertyName("deviceId")]
        public string? DeviceId { get { return this.DeviceIdOption; } set { this.DeviceIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of Fingerprint
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> FingerprintOption { get; private set; }

        /// <summary>
        /// Gets or Sets Fingerprint
        /// </summary>
        [JsonPropertyName("fingerprint")]
        public string? Fingerprint { get { return this.FingerprintOption; } set { this.FingerprintOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class MfaLoginRequest {\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Password: ").Append(Password).Append("\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  DeviceId: ").Append(DeviceId).Append("\n");
            sb.Append("  Fingerprint: ").Append(Fingerprint).Append("\n");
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
            yield break;
        }
    }
}
