/*
 * Models a decision on a variation: a Decision chosen from approve, reject or withdraw, plus an
 * optional Note whose Option records whether it was supplied. Three static helpers map between the
 * enum and its lowercase wire texts, and Validate limits the note's length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpVariationDecision
    /// </summary>
    public partial class CpVariationDecision : IValidatableObject
    {
        /// <summary>
        /// Defines Decision
        /// </summary>
        public enum DecisionEnum
        {
            /// <summary>
            /// Enum CpVarDecisionApprove for approve
            /// </summary>
            CpVarDecisionApprove = 1,

            /// <summary>
            /// Enum CpVarDecisionReject for reject
            /// </summary>
            CpVarDecisionReject = 2,

            /// <summary>
            /// Enum CpVarDecisionWithdraw for withdraw
            /// </summary>
            CpVarDecisionWithdraw = 3
        }

        /// <summary>
        /// Matches exact, case-sensitive texts: "approve" gives CpVarDecisionApprove, but "Approve"
        /// or " approve" throws NotImplementedException; a null value throws NullReferenceException
        /// at the first Equals call.
        /// </summary>
        public static DecisionEnum DecisionEnumFromString(string value)
        {
            if (value.Equals("approve"))
                return DecisionEnum.CpVarDecisionApprove;

            if (value.Equals("reject"))
                return DecisionEnum.CpVarDecisionReject;

            if (value.Equals("withdraw"))
                return DecisionEnum.CpVarDecisionWithdraw;

            throw new NotImplementedException($"Could not convert value to type DecisionEnum: '{value}'");
        }

        /// <summary>
        /// Same mapping, but an unknown text returns null instead of throwing; a null value still
        /// throws at Equals.
        /// </summary>
        public static DecisionEnum? DecisionEnumFromStringOrDefault(string value)
        {
            if (value.Equals("approve"))
                return DecisionEnum.CpVarDecisionApprove;

            if (value.Equals("reject"))
                return DecisionEnum.CpVarDecisionReject;

            if (value.Equals("withdraw"))
                return DecisionEnum.CpVarDecisionWithdraw;

            return null;
        }

        /// <summary>
        /// Inverse of DecisionEnumFromString. The enum has no member for 0, so
        /// default(DecisionEnum), such as a Decision never assigned, or any other value outside 1
        /// to 3 throws here.
        /// </summary>
        public static string DecisionEnumToJsonValue(DecisionEnum value)
        {
            if (value == DecisionEnum.CpVarDecisionApprove)
                return "approve";

            if (value == DecisionEnum.CpVarDecisionReject)
                return "reject";

            if (value == DecisionEnum.CpVarDecisionWithdraw)
                return "withdraw";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Decision
        /// </summary>
        [JsonPropertyName("decision")]
        public DecisionEnum Decision { get; set; }


        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string Note 
        {
            // Returns the wrapped note; null does not show whether it was omitted or supplied as
            // null.
            get { return this.NoteOption.Value; }
            set 
            {
                // Any assignment, null included, marks the note as supplied.
                this.NoteOption = new Option<string>(value);
            }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // One "Name: value" line per property; a null Note appends nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpVariationDecision {\n");
            sb.Append("  Decision: ").Append(Decision).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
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
            // Note (string) maxLength
            if (this.Note != null && this.Note.Length > 1000)
            {
                // Only notes longer than 1000 UTF-16 code units fail: exactly 1000 passes and 1001
                // fails, while a null note is skipped.
                yield return new ValidationResult("Invalid value for Note, length must be less than 1000.", new [] { "Note" });
            }
        }
    }
}
