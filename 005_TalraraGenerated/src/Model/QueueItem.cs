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
    /// QueueItem
    /// </summary>
    public partial class QueueItem : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueueItem" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="kind">Kind</param>
        /// <param name="label">Label</param>
        /// <param name="detail">Detail</param>
        /// <param name="at">At</param>
        /// <param name="state">State</param>
        /// <param name="attempts">Attempts</param>
        /// <param name="discardLoses">DiscardLoses</param>
        /// <param name="conflict">Conflict</param>
        /// <param name="rejection">Rejection</param>
        /// <param name="clientOpId">ClientOpId</param>
        /// <param name="final_">Final</param>
        [JsonConstructor]
        public QueueItem(string id, QueueKind kind, string label, string detail, DateTimeOffset at, QueueState state, int attempts, List<string> discardLoses, QueueConflict conflict, QueueRejection rejection, Option<string?> clientOpId = default, Option<bool?> final_ = default)
        {
            Id = id;
            Kind = kind;
            Label = label;
            Detail = detail;
            At = at;
            State = state;
            Attempts = attempts;
            DiscardLoses = discardLoses;
            Conflict = conflict;
            Rejection = rejection;
            ClientOpIdOption = clientOpId;
            FinalOption = final_;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public QueueKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Detail
        /// </summary>
        [JsonPropertyName("detail")]
        public string Detail { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public QueueState State { get; set; }

        /// <summary>
        /// Gets or Sets Attempts
        /// </summary>
        [JsonPropertyName("attempts")]
        public int Attempts { get; set; }

        /// <summary>
        /// Gets or Sets DiscardLoses
        /// </summary>
        [JsonPropertyName("discardLoses")]
        public List<string> DiscardLoses { get; set; }

        /// <summary>
        /// Gets or Sets Conflict
        /// </summary>
        [JsonPropertyName("conflict")]
        public QueueConflict Conflict { get; set; }

        /// <summary>
        /// Gets or Sets Rejection
        /// </summary>
        [JsonPropertyName("rejection")]
        public QueueRejection Rejection { get; set; }

        /// <summary>
        /// Used to track the state of ClientOpId
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ClientOpIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets ClientOpId
        /// </summary>
        [JsonPropertyName("clientOpId")]
        public string? ClientOpId { get { return this.ClientOpIdOption; } set { this.ClientOpIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of Final
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> FinalOption { get; private set; }

        /// <summary>
        /// Gets or Sets Final
        /// </summary>
        [JsonPropertyName("final")]
        public bool? Final { get { return this.FinalOption; } set { this.FinalOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class QueueItem {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Detail: ").Append(Detail).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  Attempts: ").Append(Attempts).Append("\n");
            sb.Append("  DiscardLoses: ").Append(DiscardLoses).Append("\n");
            sb.Append("  Conflict: ").Append(Conflict).Append("\n");
            sb.Append("  Rejection: ").Append(Rejection).Append("\n");
            sb.Append("  ClientOpId: ").Append(ClientOpId).Append("\n");
            sb.Append("  Final: ").Append(Final).Append("\n");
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
