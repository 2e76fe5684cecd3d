using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// A pending work item; amount and qty are kept as strings and checked by pattern in Validate
    /// instead of being parsed.
    /// </summary>
    public class WorkItem : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkItem" /> class.
        /// </summary>
        [JsonConstructor]
        public WorkItem(string id, WorkKind kind, string @ref, DateTimeOffset at, int daysWaiting, bool actionable, NavTarget target, string projectId = default, string projectName = default, string detail = default, string amount = default, string qty = default, Unit? unit = default) {
            // No argument is checked here; nulls and out-of-range values are caught only by
            // Validate, if it is called.
            Id = id;
            Kind = kind;
            Ref = @ref;
            At = at;
            DaysWaiting = daysWaiting;
            Actionable = actionable;
            Target = target;
            ProjectId = projectId;
            ProjectName = projectName;
            Detail = detail;
            Amount = amount;
            Qty = qty;
            Unit = unit;
        }
        
        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public WorkKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit? Unit { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [JsonPropertyName("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Gets or Sets DaysWaiting
        /// </summary>
        [JsonPropertyName("daysWaiting")]
        public int DaysWaiting { get; set; }

        /// <summary>
        /// Gets or Sets Actionable
        /// </summary>
        [JsonPropertyName("actionable")]
        public bool Actionable { get; set; }

        /// <summary>
        /// Gets or Sets Target
        /// </summary>
        [JsonPropertyName("target")]
        public NavTarget Target { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets ProjectName
        /// </summary>
        [JsonPropertyName("projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// Gets or Sets Detail
        /// </summary>
        [JsonPropertyName("detail")]
        public string Detail { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WorkItem {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  DaysWaiting: ").Append(DaysWaiting).Append("\n");
            sb.Append("  Actionable: ").Append(Actionable).Append("\n");
            sb.Append("  Target: ").Append(Target).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  ProjectName: ").Append(ProjectName).Append("\n");
            sb.Append("  Detail: ").Append(Detail).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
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
            // The check is Length < 1, so any non-empty Id passes, even one character, despite the
            // message text; a null Id is not checked.
            if (Id != null && Id.Length < 1) {
                yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
            }

            // DaysWaiting (int) minimum
            if (DaysWaiting < 0)
            {
                // Zero is allowed; only a negative DaysWaiting such as -1 is rejected.
                yield return new ValidationResult("Invalid value for DaysWaiting, must be a value greater than or equal to 0.", [ "DaysWaiting" ]);
            }

            // ProjectId follows the same rule: null is allowed, an empty string is not.
            if (ProjectId != null && ProjectId.Length < 1) {
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // Amount (string) pattern
            Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Amount must be whole digits with an optional leading minus, so "-1200" passes and
            // "12.5" or "+3" fail; null is allowed.
            if (Amount != null && !regexAmount.Match(Amount).Success)
            {
                yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, [ "Amount" ]);
            }

            // Qty (string) pattern
            Regex regexQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Qty allows an optional decimal part with digits on both sides of the dot, so "3.25"
            // and "-4" pass and ".5" or "3." fail.
            if (Qty != null && !regexQty.Match(Qty).Success)
            {
                yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, [ "Qty" ]);
            }
        }
    }
}
