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
    /// RetentionRelease
    /// </summary>
    public partial class RetentionRelease : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RetentionRelease" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="kind">Kind</param>
        /// <param name="amount">Amount</param>
        /// <param name="dueOn">DueOn</param>
        /// <param name="releasedOn">ReleasedOn</param>
        /// <param name="certifiedBy">CertifiedBy</param>
        /// <param name="certifiedAt">CertifiedAt</param>
        /// <param name="reverses">Reverses</param>
        /// <param name="archivedAt">ArchivedAt</param>
        /// <param name="allowed">Allowed</param>
        /// <param name="recordedText">RecordedText</param>
        [JsonConstructor]
        public RetentionRelease(string id, RetentionReleaseKind kind, string amount, DateOnly dueOn, DateOnly releasedOn, string certifiedBy, DateTimeOffset certifiedAt, Option<string> reverses = default, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<string> recordedText = default)
        {
            Id = id;
            Kind = kind;
            Amount = amount;
            DueOn = dueOn;
            ReleasedOn = releasedOn;
            CertifiedBy = certifiedBy;
            CertifiedAt = certifiedAt;
            ReversesOption = reverses;
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            RecordedTextOption = recordedText;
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
        public RetentionReleaseKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets DueOn
        /// </summary>
        [JsonPropertyName("dueOn")]
        public DateOnly DueOn { get; set; }

        /// <summary>
        /// Gets or Sets ReleasedOn
        /// </summary>
        [JsonPropertyName("releasedOn")]
        public DateOnly ReleasedOn { get; set; }

        /// <summary>
        /// Gets or Sets CertifiedBy
        /// </summary>
        [JsonPropertyName("certifiedBy")]
        public string CertifiedBy { get; set; }

        /// <summary>
        /// Gets or Sets CertifiedAt
        /// </summary>
        [JsonPropertyName("certifiedAt")]
        public DateTimeOffset CertifiedAt { get; set; }

        /// <summary>
        /// Used to track the state of Reverses
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> ReversesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Reverses
        /// </summary>
        [JsonPropertyName("reverses")]
        public string Reverses { get { return this.ReversesOption; } set { this.ReversesOption = new(value); } }

        /// <summary>
        /// Used to track the state of ArchivedAt
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption; } set { this.ArchivedAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption; } set { this.AllowedOption = new(value); } }

        /// <summary>
        /// Used to track the state of RecordedText
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> RecordedTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets RecordedText
        /// </summary>
        [JsonPropertyName("recordedText")]
        public string RecordedText { get { return this.RecordedTextOption; } set { this.RecordedTextOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class RetentionRelease {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  DueOn: ").Append(DueOn).Append("\n");
            sb.Append("  ReleasedOn: ").Append(ReleasedOn).Append("\n");
            sb.Append("  CertifiedBy: ").Append(CertifiedBy).Append("\n");
            sb.Append("  CertifiedAt: ").Append(CertifiedAt).Append("\n");
            sb.Append("  Reverses: ").Append(Reverses).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  RecordedText: ").Append(RecordedText).Append("\n");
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
