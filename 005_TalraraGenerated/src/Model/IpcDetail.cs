#pragma warning disable CS0618 // warns when using the Option type to mimic the old behavior of optional non-nullable fields

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// IpcDetail
    /// </summary>
    public class IpcDetail : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcDetail" /> class.
        /// </summary>
        /// <param name="no">no (required).</param>
        /// <param name="projectId">projectId (required).</param>
        /// <param name="from">from (required).</param>
        /// <param name="to">to (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="asOf">asOf (required).</param>
        /// <param name="chain">chain (required).</param>
        /// <param name="signatures">signatures (required).</param>
        /// <param name="rules">rules (required).</param>
        /// <param name="prev">prev (required).</param>
        /// <param name="cur">cur (required).</param>
        /// <param name="cum">cum (required).</param>
        /// <param name="lines">lines (required).</param>
        /// <param name="collected">Decimal advance total as a string. (required).</param>
        /// <param name="rejections">rejections (required).</param>
        /// <param name="lock">lock.</param>
        /// <param name="breach">breach.</param>
        /// <param name="settles">settles.</param>
        /// <param name="beforeCommencement">beforeCommencement.</param>
        /// <param name="archivedAt">archivedAt.</param>
        /// <param name="allowed">allowed.</param>
        /// <param name="sameActor">sameActor.</param>
        /// <param name="selfApproved">selfApproved.</param>
        [JsonConstructor]
        public IpcDetail(int no, string projectId, DateOnly from, DateOnly to, IpcStatus status, DateTimeOffset asOf, List<ApprovalStep> chain, List<SignatureSlot> signatures, IpcRules rules, IpcLayer prev, IpcLayer cur, IpcLayer cum, List<IpcLine> lines, string collected, List<IpcRejection> rejections, Lock? @lock = default, Breach? breach = default, Option<int?> settles = default, Option<DateOnly?> beforeCommencement = default, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<bool?> sameActor = default, Option<bool?> selfApproved = default)
        {
            // None of the required arguments are checked here; the ranges for No, ProjectId,
            // Collected and Settles are only enforced by Validate.
            No = no;
            ProjectId = projectId;
            From = from;
            To = to;
            Status = status;
            AsOf = asOf;
            Chain = chain;
            Signatures = signatures;
            Rules = rules;
            Prev = prev;
            Cur = cur;
            Cum = cum;
            Lines = lines;
            // Collected stays a string so the amount keeps its exact digits; Validate accepts only
            // an optional minus sign followed by digits.
            Collected = collected;
            Rejections = rejections;
            // Lock and Breach are plain nullable values, not options, so there is no way to tell
            // an absent value from an explicit null.
            Lock = @lock;
            Breach = breach;
            // The last six fields are options; leaving one at default marks it as absent, which
            // differs from setting it to null.
            SettlesOption = settles;
            BeforeCommencementOption = beforeCommencement;
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            SameActorOption = sameActor;
            SelfApprovedOption = selfApproved;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public IpcStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets No
        /// </summary>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets From
        /// </summary>
        [JsonPropertyName("from")]
        public DateOnly From { get; set; }

        /// <summary>
        /// Gets or Sets To
        /// </summary>
        [JsonPropertyName("to")]
        public DateOnly To { get; set; }

        /// <summary>
        /// Gets or Sets AsOf
        /// </summary>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Gets or Sets Chain
        /// </summary>
        [JsonPropertyName("chain")]
        public List<ApprovalStep> Chain { get; set; }

        /// <summary>
        /// Gets or Sets Signatures
        /// </summary>
        [JsonPropertyName("signatures")]
        public List<SignatureSlot> Signatures { get; set; }

        /// <summary>
        /// Gets or Sets Rules
        /// </summary>
        [JsonPropertyName("rules")]
        public IpcRules Rules { get; set; }

        /// <summary>
        /// Gets or Sets Prev
        /// </summary>
        [JsonPropertyName("prev")]
        public IpcLayer Prev { get; set; }

        /// <summary>
        /// Gets or Sets Cur
        /// </summary>
        [JsonPropertyName("cur")]
        public IpcLayer Cur { get; set; }

        /// <summary>
        /// Gets or Sets Cum
        /// </summary>
        [JsonPropertyName("cum")]
        public IpcLayer Cum { get; set; }

        /// <summary>
        /// Gets or Sets Lines
        /// </summary>
        [JsonPropertyName("lines")]
        public List<IpcLine> Lines { get; set; }

        /// <summary>
        /// Decimal advance total as a string.
        /// </summary>
        /// <value>Decimal advance total as a string.</value>
        [JsonPropertyName("collected")]
        public string Collected { get; set; }

        /// <summary>
        /// Gets or Sets Rejections
        /// </summary>
        [JsonPropertyName("rejections")]
        public List<IpcRejection> Rejections { get; set; }

        /// <summary>
        /// Gets or Sets Lock
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock? Lock { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach? Breach { get; set; }

        /// <summary>
        /// Backing variable for <see cref="Settles" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> SettlesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Settles
        /// </summary>
        [JsonPropertyName("settles")]
        public int? Settles { get { return this.SettlesOption.Value; } set { this.SettlesOption = new Option<int?>(value); } }

        /// <summary>
        /// Backing variable for <see cref="BeforeCommencement" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> BeforeCommencementOption { get; private set; }

        /// <summary>
        /// Gets or Sets BeforeCommencement
        /// </summary>
        [JsonPropertyName("beforeCommencement")]
        public DateOnly? BeforeCommencement { get { return this.BeforeCommencementOption.Value; } set { this.BeforeCommencementOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Backing variable for <see cref="ArchivedAt" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption.Value; } set { this.ArchivedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Backing variable for <see cref="Allowed" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption.Value; } set { this.AllowedOption = new Option<Allowed>(value); } }

        /// <summary>
        /// Backing variable for <see cref="SameActor" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SameActorOption { get; private set; }

        /// <summary>
        /// Gets or Sets SameActor
        /// </summary>
        [JsonPropertyName("sameActor")]
        public bool? SameActor { get { return this.SameActorOption.Value; } set { this.SameActorOption = new Option<bool?>(value); } }

        /// <summary>
        /// Backing variable for <see cref="SelfApproved" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SelfApprovedOption { get; private set; }

        /// <summary>
        /// Gets or Sets SelfApproved
        /// </summary>
        [JsonPropertyName("selfApproved")]
        public bool? SelfApproved { get { return this.SelfApprovedOption.Value; } set { this.SelfApprovedOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists and nested objects are appended as objects, so their ToString decides the
            // output and a List prints only its type name.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IpcDetail {\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  From: ").Append(From).Append("\n");
            sb.Append("  To: ").Append(To).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  Chain: ").Append(Chain).Append("\n");
            sb.Append("  Signatures: ").Append(Signatures).Append("\n");
            sb.Append("  Rules: ").Append(Rules).Append("\n");
            sb.Append("  Prev: ").Append(Prev).Append("\n");
            sb.Append("  Cur: ").Append(Cur).Append("\n");
            sb.Append("  Cum: ").Append(Cum).Append("\n");
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  Collected: ").Append(Collected).Append("\n");
            sb.Append("  Rejections: ").Append(Rejections).Append("\n");
            sb.Append("  Lock: ").Append(Lock).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("  Settles: ").Append(Settles).Append("\n");
            sb.Append("  BeforeCommencement: ").Append(BeforeCommencement).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  SameActor: ").Append(SameActor).Append("\n");
            sb.Append("  SelfApproved: ").Append(SelfApproved).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            # region No

            {
                // Certificate numbers start at 1, so 0 or a negative value is reported.
                if (this.No < (int)1)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for No, must be a value greater than or equal to 1.", new [] { "No" });
                }
            }

            # endregion No

            # region ProjectId

            {
                if (this.ProjectId != null) 
                {
                    // Only an empty string fails, since the length must be at least 1; the message
                    // says "greater than 1", but one character passes.
                    if (this.ProjectId.Length < 1)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
                    }

                }
            }

            # endregion ProjectId

            # region Collected

            {
                // A null Collected is not reported here; only a present value must match the
                // pattern.
                if (this.Collected != null) 
                {
                    // The pattern is a signed whole number: "1500" and "-20" pass, while "15.00",
                    // "+5" and " 7" fail. A new Regex is built on every call.
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^-?\\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                    // The anchors require the whole string to match, so digits with extra text
                    // around them are rejected.
                    if (!regex.Match(this.Collected).Success)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Collected, must match a pattern of " + regex, new [] { "Collected" });
                    }

                }
            }

            # endregion Collected

            # region Settles

            {
                // Settles is checked only when it is set and not null; when present it must be at
                // least 1, the same lower bound as No.
                if (this.SettlesOption.IsSet)
                    if (this.Settles != null && this.Settles < (int)1)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Settles, must be a value greater than or equal to 1.", new [] { "Settles" });
                    }
            }

            # endregion Settles
        }
    }
}
