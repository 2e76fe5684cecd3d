using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostCategoryEdit
    /// </summary>
    public class CostCategoryEdit : IValidatableObject
    {
        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="code"></param>
        /// <param name="label"></param>
        /// <param name="inFeeBase"></param>
        [JsonConstructor]
        public CostCategoryEdit(string code, string label, bool inFeeBase, Talrara.Generated.Client.Option<string> id = default, Talrara.Generated.Client.Option<string> parentId = default, Talrara.Generated.Client.Option<double?> feeBaseFactor = default, Talrara.Generated.Client.Option<bool?> payable = default, Talrara.Generated.Client.Option<bool?> ownerDirect = default, Talrara.Generated.Client.Option<bool?> noteRequired = default, Talrara.Generated.Client.Option<string> materialKey = default, Talrara.Generated.Client.Option<int?> seq = default)
        {
            // Optional arguments default to an unset Option, so leaving one out is not the same as
            // passing null.
            Code = code;
            Label = label;
            InFeeBase = inFeeBase;
            IdOption = id;
            ParentIdOption = parentId;
            FeeBaseFactorOption = feeBaseFactor;
            PayableOption = payable;
            OwnerDirectOption = ownerDirect;
            NoteRequiredOption = noteRequired;
            MaterialKeyOption = materialKey;
            SeqOption = seq;
        }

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
        /// Used to track the state of Id
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> IdOption { get; private set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string? Id { get { return this.IdOption; } set { this.IdOption = new(value); } }

        /// <summary>
        /// Used to track the state of ParentId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ParentIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets ParentId
        /// </summary>
        [JsonPropertyName("parentId")]
        public string? ParentId { get { return this.ParentIdOption; } set { this.ParentIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of FeeBaseFactor
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> FeeBaseFactorOption { get; private set; }

        /// <summary>
        /// Gets or Sets FeeBaseFactor
        /// </summary>
        [JsonPropertyName("feeBaseFactor")]
        public double? FeeBaseFactor { get { return this.FeeBaseFactorOption; } set { this.FeeBaseFactorOption = new(value); } }

        /// <summary>
        /// Used to track the state of Payable
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PayableOption { get; private set; }

        /// <summary>
        /// Gets or Sets Payable
        /// </summary>
        [JsonPropertyName("payable")]
        public bool? Payable { get { return this.PayableOption; } set { this.PayableOption = new(value); } }

        /// <summary>
        /// Used to track the state of OwnerDirect
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> OwnerDirectOption { get; private set; }

        /// <summary>
        /// Gets or Sets OwnerDirect
        /// </summary>
        [JsonPropertyName("ownerDirect")]
        public bool? OwnerDirect { get { return this.OwnerDirectOption; } set { this.OwnerDirectOption = new(value); } }

        /// <summary>
        /// Used to track the state of NoteRequired
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> NoteRequiredOption { get; private set; }

        /// <summary>
        /// Gets or Sets NoteRequired
        /// </summary>
        [JsonPropertyName("noteRequired")]
        public bool? NoteRequired { get { return this.NoteRequiredOption; } set { this.NoteRequiredOption = new(value); } }

        /// <summary>
        /// Used to track the state of MaterialKey
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> MaterialKeyOption { get; private set; }

        /// <summary>
        /// Gets or Sets MaterialKey
        /// </summary>
        [JsonPropertyName("materialKey")]
        public string? MaterialKey { get { return this.MaterialKeyOption; } set { this.MaterialKeyOption = new(value); } }

        /// <summary>
        /// Used to track the state of Seq
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> SeqOption { get; private set; }

        /// <summary>
        /// Gets or Sets Seq
        /// </summary>
        [JsonPropertyName("seq")]
        public int? Seq { get { return this.SeqOption; } set { this.SeqOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Unset optional fields print as empty, the same as fields set to null.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostCategoryEdit {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  InFeeBase: ").Append(InFeeBase).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ParentId: ").Append(ParentId).Append("\n");
            sb.Append("  FeeBaseFactor: ").Append(FeeBaseFactor).Append("\n");
            sb.Append("  Payable: ").Append(Payable).Append("\n");
            sb.Append("  OwnerDirect: ").Append(OwnerDirect).Append("\n");
            sb.Append("  NoteRequired: ").Append(NoteRequired).Append("\n");
            sb.Append("  MaterialKey: ").Append(MaterialKey).Append("\n");
            sb.Append("  Seq: ").Append(Seq).Append("\n");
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
            // A null Code is skipped by both length checks, so null passes this validation.
            if (this.Code != null && this.Code.Length > 20)
            {
                // Length 20 itself passes; only 21 or more fails, whatever the message says.
                yield return new ValidationResult("Invalid value for Code, length must be less than 20.", [ "Code" ]);
            }

            // Only the empty string fails here; the message says greater than 1, but a length of 1
            // is accepted.
            if (this.Code != null && this.Code.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Code, length must be greater than 1.", [ "Code" ]);
            }

            if (this.Label != null && this.Label.Length > 120)
            {
                // A Label of exactly 120 characters is accepted.
                yield return new ValidationResult("Invalid value for Label, length must be less than 120.", [ "Label" ]);
            }

            if (this.Label != null && this.Label.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Label, length must be greater than 1.", [ "Label" ]);
            }

            // The bounds are inclusive: 0 and 1 pass, 1.01 or -0.01 fails. An unset or null factor
            // is not checked.
            if (this.FeeBaseFactorOption.IsSet && this.FeeBaseFactor != null && this.FeeBaseFactor > 1D)
            {
                yield return new ValidationResult("Invalid value for FeeBaseFactor, must be a value less than or equal to 1.", [ "FeeBaseFactor" ]);
            }

            if (this.FeeBaseFactorOption.IsSet && this.FeeBaseFactor != null && this.FeeBaseFactor < 0D)
            {
                yield return new ValidationResult("Invalid value for FeeBaseFactor, must be a value greater than or equal to 0.", [ "FeeBaseFactor" ]);
            }

            // MaterialKey has only an upper bound of 60 characters, so an empty string passes.
            if (this.MaterialKey != null && this.MaterialKey.Length > 60)
            {
                yield return new ValidationResult("Invalid value for MaterialKey, length must be less than 60.", [ "MaterialKey" ]);
            }
        }
    }
}
