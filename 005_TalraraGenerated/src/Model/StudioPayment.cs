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
    /// StudioPayment
    /// </summary>
    public partial class StudioPayment : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioPayment" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="orgId">OrgId</param>
        /// <param name="orgName">OrgName</param>
        /// <param name="kind">Kind</param>
        /// <param name="method">Method</param>
        /// <param name="methodLabel">MethodLabel</param>
        /// <param name="amount">Amount</param>
        /// <param name="reference">Reference</param>
        /// <param name="receiptNo">ReceiptNo</param>
        /// <param name="receivedBy">ReceivedBy</param>
        /// <param name="receivedByName">ReceivedByName</param>
        /// <param name="receivedOn">ReceivedOn</param>
        /// <param name="note">Note</param>
        /// <param name="createdAt">CreatedAt</param>
        /// <param name="offset">Offset</param>
        /// <param name="codeId">CodeId</param>
        /// <param name="orderId">OrderId</param>
        /// <param name="refundOf">RefundOf</param>
        /// <param name="refundOfNo">RefundOfNo</param>
        [JsonConstructor]
        public StudioPayment(Guid id, Guid orgId, string orgName, string kind, string method, string methodLabel, string amount, string reference, string receiptNo, Guid receivedBy, string receivedByName, DateOnly receivedOn, string note, DateTimeOffset createdAt, string offset, Guid? codeId, Guid? orderId, Guid? refundOf, string refundOfNo)
        {
            Id = id;
            OrgId = orgId;
            OrgName = orgName;
            Kind = kind;
            Method = method;
            MethodLabel = methodLabel;
            Amount = amount;
            Reference = reference;
            ReceiptNo = receiptNo;
            ReceivedBy = receivedBy;
            ReceivedByName = receivedByName;
            ReceivedOn = receivedOn;
            Note = note;
            CreatedAt = createdAt;
            Offset = offset;
            CodeId = codeId;
            OrderId = orderId;
            RefundOf = refundOf;
            RefundOfNo = refundOfNo;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public Guid OrgId { get; set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonPropertyName("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public string Kind { get; set; }

        /// <summary>
        /// Gets or Sets Method
        /// </summary>
        [JsonPropertyName("method")]
        public string Method { get; set; }

        /// <summary>
        /// Gets or Sets MethodLabel
        /// </summary>
        [JsonPropertyName("methodLabel")]
        public string MethodLabel { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [JsonPropertyName("reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or Sets ReceiptNo
        /// </summary>
        [JsonPropertyName("receiptNo")]
        public string ReceiptNo { get; set; }

        /// <summary>
        /// Gets or Sets ReceivedBy
        /// </summary>
        [JsonPropertyName("receivedBy")]
        public Guid ReceivedBy { get; set; }

        /// <summary>
        /// Gets or Sets ReceivedByName
        /// </summary>
        [JsonPropertyName("receivedByName")]
        public string ReceivedByName { get; set; }

        /// <summary>
        /// Gets or Sets ReceivedOn
        /// </summary>
        [JsonPropertyName("receivedOn")]
        public DateOnly ReceivedOn { get; set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets Offset
        /// </summary>
        [JsonPropertyName("offset")]
        public string Offset { get; set; }

        /// <summary>
        /// Gets or Sets CodeId
        /// </summary>
        [JsonPropertyName("codeId")]
        public Guid? CodeId { get; set; }

        /// <summary>
        /// Gets or Sets OrderId
        /// </summary>
        [JsonPropertyName("orderId")]
        public Guid? OrderId { get; set; }

        /// <summary>
        /// Gets or Sets RefundOf
        /// </summary>
        [JsonPropertyName("refundOf")]
        public Guid? RefundOf { get; set; }

        /// <summary>
        /// Gets or Sets RefundOfNo
        /// </summary>
        [JsonPropertyName("refundOfNo")]
        public string RefundOfNo { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioPayment {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Method: ").Append(Method).Append("\n");
            sb.Append("  MethodLabel: ").Append(MethodLabel).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  ReceiptNo: ").Append(ReceiptNo).Append("\n");
            sb.Append("  ReceivedBy: ").Append(ReceivedBy).Append("\n");
            sb.Append("  ReceivedByName: ").Append(ReceivedByName).Append("\n");
            sb.Append("  ReceivedOn: ").Append(ReceivedOn).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  Offset: ").Append(Offset).Append("\n");
            sb.Append("  CodeId: ").Append(CodeId).Append("\n");
            sb.Append("  OrderId: ").Append(OrderId).Append("\n");
            sb.Append("  RefundOf: ").Append(RefundOf).Append("\n");
            sb.Append("  RefundOfNo: ").Append(RefundOfNo).Append("\n");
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
