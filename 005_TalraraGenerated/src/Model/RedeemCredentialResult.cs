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
    /// RedeemCredentialResult
    /// </summary>
    public partial class RedeemCredentialResult : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RedeemCredentialResult" /> class.
        /// </summary>
        /// <param name="purpose">Purpose</param>
        /// <param name="passwordSet">PasswordSet</param>
        /// <param name="seat">Seat</param>
        /// <param name="seatText">SeatText</param>
        /// <param name="org">Org</param>
        [JsonConstructor]
        public RedeemCredentialResult(PurposeEnum purpose, bool passwordSet, Option<string?> seat = default, Option<string?> seatText = default, Option<string?> org = default)
        {
            Purpose = purpose;
            PasswordSet = passwordSet;
            SeatOption = seat;
            SeatTextOption = seatText;
            OrgOption = org;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Purpose
        /// </summary>
        [JsonPropertyName("purpose")]
        public PurposeEnum Purpose { get; set; }

        /// <summary>
        /// Gets or Sets PasswordSet
        /// </summary>
        [JsonPropertyName("passwordSet")]
        public bool PasswordSet { get; set; }

        /// <summary>
        /// Used to track the state of Seat
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> SeatOption { get; private set; }

        /// <summary>
        /// Gets or Sets Seat
        /// </summary>
        [JsonPropertyName("seat")]
        public string? Seat { get { return this.SeatOption; } set { this.SeatOption = new(value); } }

        /// <summary>
        /// Used to track the state of SeatText
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> SeatTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets SeatText
        /// </summary>
        [JsonPropertyName("seatText")]
        public string? SeatText { get { return this.SeatTextOption; } set { this.SeatTextOption = new(value); } }

        /// <summary>
        /// Used to track the state of Org
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> OrgOption { get; private set; }

        /// <summary>
        /// Gets or Sets Org
        /// </summary>
        [JsonPropertyName("org")]
        public string? Org { get { return this.OrgOption; } set { this.OrgOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class RedeemCredentialResult {\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
            sb.Append("  PasswordSet: ").Append(PasswordSet).Append("\n");
            sb.Append("  Seat: ").Append(Seat).Append("\n");
            sb.Append("  SeatText: ").Append(SeatText).Append("\n");
            sb.Append("  Org: ").Append(Org).Append("\n");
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
