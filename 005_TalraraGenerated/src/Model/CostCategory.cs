using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A cost category with fee-base settings, ordering and archive state. The fee-base factor is a
    /// fraction limited to the range 0 to 1 inclusive.
    /// </summary>
    public class CostCategory : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostCategory" /> class.
        /// </summary>
        /// <param name="id">Id (required).</param>
        /// <param name="code">Code (required).</param>
        /// <param name="label">Label (required).</param>
        /// <param name="inFeeBase">InFeeBase (required).</param>
        /// <param name="feeBaseFactor">FeeBaseFactor (required).</param>
        /// <param name="payable">Payable (required).</param>
        /// <param name="ownerDirect">OwnerDirect (required).</param>
        /// <param name="noteRequired">NoteRequired (required).</param>
        /// <param name="seq">Seq (required).</param>
        /// <param name="used">Used (required).</param>
        /// <param name="parentId">parentId.</param>
        /// <param name="materialKey">materialKey.</param>
        /// <param name="archivedAt">archivedAt.</param>
        [JsonConstructor]
        public CostCategory(string id, string code, string label, bool inFeeBase, double feeBaseFactor, bool payable, bool ownerDirect, bool noteRequired, int seq, bool used, string? parentId = default, string? materialKey = default, DateTimeOffset? archivedAt = default)
        {
            Id = id;
            Code = code;
            Label = label;
            InFeeBase = inFeeBase;
            FeeBaseFactor = feeBaseFactor;
            Payable = payable;
            OwnerDirect = ownerDirect;
            NoteRequired = noteRequired;
            Seq = seq;
            Used = used;
            ParentId = parentId;
            MaterialKey = materialKey;
            ArchivedAt = archivedAt;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets InFeeBase
        /// </summary>
        [JsonPropertyName("inFeeBase")]
        public bool InFeeBase { get; set; }

        /// <summary>
        /// Gets or Sets FeeBaseFactor
        /// </summary>
        [JsonPropertyName("feeBaseFactor")]
        public double FeeBaseFactor { get; set; }

        /// <summary>
        /// Gets or Sets Payable
        /// </summary>
        [JsonPropertyName("payable")]
        public bool Payable { get; set; }

        /// <summary>
        /// Gets or Sets OwnerDirect
        /// </summary>
        [JsonPropertyName("ownerDirect")]
        public bool OwnerDirect { get; set; }

        /// <summary>
        /// Gets or Sets NoteRequired
        /// </summary>
        [JsonPropertyName("noteRequired")]
        public bool NoteRequired { get; set; }

        /// <summary>
        /// Gets or Sets Seq
        /// </summary>
        [JsonPropertyName("seq")]
        public int Seq { get; set; }

        /// <summary>
        /// Gets or Sets Used
        /// </summary>
        [JsonPropertyName("used")]
        public bool Used { get; set; }

        /// <summary>
        /// Gets or Sets ParentId
        /// </summary>
        [JsonPropertyName("parentId")]
        public string? ParentId { get; set; }

        /// <summary>
        /// Gets or Sets MaterialKey
        /// </summary>
        [JsonPropertyName("materialKey")]
        public string? MaterialKey { get; set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostCategory {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  InFeeBase: ").Append(InFeeBase).Append("\n");
            // The factor is printed with the current culture, so 0.5 can show as "0,5".
            sb.Append("  FeeBaseFactor: ").Append(FeeBaseFactor).Append("\n");
            sb.Append("  Payable: ").Append(Payable).Append("\n");
            sb.Append("  OwnerDirect: ").Append(OwnerDirect).Append("\n");
            sb.Append("  NoteRequired: ").Append(NoteRequired).Append("\n");
            sb.Append("  Seq: ").Append(Seq).Append("\n");
            sb.Append("  Used: ").Append(Used).Append("\n");
            sb.Append("  ParentId: ").Append(ParentId).Append("\n");
            sb.Append("  MaterialKey: ").Append(MaterialKey).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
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
            // Both ends are inclusive, so 0 and 1 pass while 1.5 and -0.1 each produce one result.
            // NaN fails both comparisons and so passes.
            if (this.FeeBaseFactor > (double)1)
            {
                yield return new ValidationResult("Invalid value for FeeBaseFactor, must be a value less than or equal to 1.", new [] { "FeeBaseFactor" });
            }

            if (this.FeeBaseFactor < (double)0)
            {
                yield return new ValidationResult("Invalid value for FeeBaseFactor, must be a value greater than or equal to 0.", new [] { "FeeBaseFactor" });
            }

            yield break;
        }
    }
}
