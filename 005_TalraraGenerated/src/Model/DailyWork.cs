using Talrara.Generated.Client;
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Daily quantity entry. Values stored as strings for m3-safe decimal handling..
    /// </summary>
    public class DailyWork : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DailyWork" /> class.
        /// </summary>
        [JsonConstructor]
        public DailyWork(Option<string?> itemCode = default, Option<string?> nodeId = default, Option<string?> qty = default, Option<Unit?> unit = default, Option<string?> note = default)
        {
            // Every field is optional; with no arguments all Options are unset, and the model
            // still counts as valid.
            ItemCodeOption = itemCode;
            NodeIdOption = nodeId;
            QtyOption = qty;
            UnitOption = unit;
            NoteOption = note;
        }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Unit?> UnitOption { get; private set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit? Unit { get { return this.UnitOption.Value; } set { this.UnitOption = new(value); } }

        /// <summary>
        /// BOQ item code the work was measured against.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ItemCodeOption { get; private set; }

        /// <summary>
        /// BOQ item code the work was measured against.
        /// </summary>
        /// <value>BOQ item code the work was measured against.</value>
        [JsonPropertyName("itemCode")]
        public string? ItemCode { get { return this.ItemCodeOption.Value; } set { this.ItemCodeOption = new(value); } }

        /// <summary>
        /// ID of the structure element (node) the quantity was measured against, e.g. "N-3F-12"..
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NodeIdOption { get; private set; }

        /// <summary>
        /// ID of the structure element (node) the quantity was measured against, e.g. \&quot;N-3F-12\&quot;..
        /// </summary>
        /// <value>ID of the structure element (node) the quantity was measured against, e.g. \&quot;N-3F-12\&quot;..</value>
        [JsonPropertyName("nodeId")]
        public string? NodeId { get { return this.NodeIdOption.Value; } set { this.NodeIdOption = new(value); } }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> QtyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string? Qty { get { return this.QtyOption.Value; } set { this.QtyOption = new(value); } }

        /// <summary>
        /// Free-text note shown alongside the quantity.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NoteOption { get; private set; }

        /// <summary>
        /// Free-text note shown alongside the quantity.
        /// </summary>
        /// <value>Free-text note shown alongside the quantity.</value>
        [JsonPropertyName("note")]
        public string? Note { get { return this.NoteOption.Value; } set { this.NoteOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DailyWork {\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  NodeId: ").Append(NodeId).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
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
            // The check is against length below 1, so only an empty string fails; a one-character
            // code passes despite the message wording.
            if (this.ItemCode != null && this.ItemCode.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ItemCode, length must be greater than 1.", new [] { "ItemCode" });
            }

            if (this.NodeId != null && this.NodeId.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for NodeId, length must be greater than 1.", new [] { "NodeId" });
            }

            // Up to 16 characters pass; the pattern below already caps Qty at 16 (12 digits, a
            // point and 3 decimals), so both checks agree.
            if (this.Qty != null && this.Qty.Length > 16)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Qty, length must be less than 16.", new [] { "Qty" });
            }

            // Qty (string) pattern
            Regex regexQty = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
            // Null or unset Qty skips the pattern, so an explicit null is valid here.
            if (this.QtyOption.Value != null && !regexQty.Match(this.Qty).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
            }

            // Up to 500 characters pass; a null Note is not checked.
            if (this.Note != null && this.Note.Length > 500)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 500.", new [] { "Note" });
            }

            // All failed rules are returned, in field order, rather than stopping at the first.
            yield break;
        }
    }

}
