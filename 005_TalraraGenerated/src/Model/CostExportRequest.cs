namespace Talrara.Generated.Model {
    /// <summary>
    /// POST /cost/export body — enqueue a cost export job. Mirrors the editor&#39;s cost-drawer CSV footer ↓ PDF action: document ∈ estimate | statement, format ∈ csv | pdf. Optional statementId is ignored when document&#x3D;statement (the statement renders from its own pinned snapshot).
    /// </summary>
    public class CostExportRequest : System.ComponentModel.DataAnnotations.IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostExportRequest" /> class.
        /// </summary>
        /// <param name="document">estimate or statement (required).</param>
        /// <param name="format">csv or pdf (required).</param>
        /// <param name="statementId">Optional. Ignored when document&#x3D;statement.</param>
        /// <param name="varRef">varRef.</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public CostExportRequest(global::Talrara.Generated.Model.CostDocument document, global::Talrara.Generated.Model.ExportFormat format, global::Talrara.Generated.Client.Option<string?> statementId = default, global::Talrara.Generated.Client.Option<string?> varRef = default) {
            // statementId and varRef are kept as Options, so the writer can tell a value never set
            // apart from a value explicitly set to null.
            Document = document;
            Format = format;
            StatementIdOption = statementId;
            RefOption = varRef;
        }

        /// <summary>
        /// estimate or statement (required)
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("document")]
        public global::Talrara.Generated.Model.CostDocument Document { get; set; }

        /// <summary>
        /// csv or pdf (required)
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("format")]
        public global::Talrara.Generated.Model.ExportFormat Format { get; set; }


        /// <summary>
        /// Used to track if a null was passed for this property
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public global::Talrara.Generated.Client.Option<string?> StatementIdOption { get; private set; }

        /// <summary>
        /// Optional. Ignored when document&#x3D;statement.
        /// </summary>
        /// <value>Optional. Ignored when document&#x3D;statement.</value>
        [System.Text.Json.Serialization.JsonPropertyName("statementId")]
        public string? StatementId { get { return StatementIdOption.Value; } set { StatementIdOption = new global::Talrara.Generated.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track if a null was passed for this property
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public global::Talrara.Generated.Client.Option<string?> RefOption { get; private set; }

        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ref")]
        public string? Ref { get { return RefOption.Value; } set { RefOption = new global::Talrara.Generated.Client.Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("class CostExportRequest {\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("  Format: ").Append(Format).Append("\n");
            sb.Append("  StatementId: ").Append(StatementId).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext) {
            // Only an empty string is flagged, because Length < 1 holds only for length 0. A null
            // StatementId passes, and so does any string of length 1 or more.
            if (StatementId != null && StatementId.Length < 1) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for StatementId, length must be greater than 1.", new [] { "StatementId" });
            }

            // Document and Format have no checks here, because they are value types and always
            // hold a value.
            yield break;
        }
    }
}
