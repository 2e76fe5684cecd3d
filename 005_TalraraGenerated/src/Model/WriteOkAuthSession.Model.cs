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
    /// WriteOkAuthSession
    /// </summary>
    public partial class WriteOkAuthSession : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOkAuthSession" /> class.
        /// </summary>
        /// <param name="bearerToken">BearerToken</param>
        /// <param name="tokenType">TokenType</param>
        /// <param name="expiresInDays">ExpiresInDays</param>
        /// <param name="mustChangePassword">MustChangePassword</param>
        /// <param name="currentActor">CurrentActor</param>
        /// <param name="roleType">RoleType</param>
        [JsonConstructor]
        public WriteOkAuthSession(string bearerToken, int tokenType, Option<bool> expiresInDays, Option<float?> mustChangePassword, ReadCurrentActor currentActor, string roleType)
        {
            BearerToken = bearerToken;
            TokenType = tokenType;
            CurrentActor = currentActor;
            RoleType = roleType;
            ExpiresInDaysOption = expiresInDays;
            MustChangePasswordOption = mustChangePassword;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets BearerToken
        /// </summary>
        [JsonPropertyName("bearer_token")]
        public string BearerToken { get; set; }

        /// <summary>
        /// Gets or Sets TokenType
        /// </summary>
        [JsonPropertyName("token_type")]
        public int TokenType { get; set; }

        /// <summary>
        /// Gets or Sets CurrentActor
        /// </summary>
        [JsonPropertyName("current_actor")]
        public ReadCurrentActor CurrentActor { get; set; }

        /// <summary>
        /// Gets or Sets RoleType
        /// </summary>
        [JsonPropertyName("role_type")]
        public string RoleType { get; set; }

        /// <summary>
        /// Used to track the state of ExpiresInDays
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool> ExpiresInDaysOption { get; private set; }

        /// <summary>
        /// Gets or Sets ExpiresInDays
        /// </summary>
        [JsonPropertyName("expires_in_days")]
        public bool ExpiresInDays { get { return this.ExpiresInDaysOption; } set { this.ExpiresInDaysOption = new(value); } }

        /// <summary>
        /// Used to track the state of MustChangePassword
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<float?> MustChangePasswordOption { get; private set; }

        /// <summary>
        /// Gets or Sets MustChangePassword
        /// </summary>
        [JsonPropertyName("must_change_password")]
        public float? MustChangePassword { get { return this.MustChangePasswordOption; } set { this.MustChangePasswordOption = new(value); } }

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
