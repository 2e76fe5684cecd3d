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
    /// PreviewWbsRequest
    /// </summary>
    public partial class PreviewWbsRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PreviewWbsRequest" /> class.
        /// </summary>
        /// <param name="shape">Shape</param>
        /// <param name="dimensions">Dimensions</param>
        /// <param name="layout">Layout</param>
        [JsonConstructor]
        public PreviewWbsRequest(ProjectShape shape, Dictionary<string, int> dimensions, Option<LayoutDraft?> layout = default)
        {
            Shape = shape;
            Dimensions = dimensions;
            LayoutOption = layout;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Shape
        /// </summary>
        [JsonPropertyName("shape")]
        public ProjectShape Shape { get; set; }

        /// <summary>
        /// Gets or Sets Dimensions
        /// </summary>
        [JsonPropertyName("dimensions")]
        public Dictionary<string, int> Dimensions { get; set; }

        /// <summary>
        /// Used to track the state of Layout
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<LayoutDraft?> LayoutOption { get; private set; }

        /// <summary>
        /// Gets or Sets Layout
        /// </summary>
        [JsonPropertyName("layout")]
        public LayoutDraft? Layout { get { return this.LayoutOption; } set { this.LayoutOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PreviewWbsRequest {\n");
            sb.Append("  Shape: ").Append(Shape).Append("\n");
            sb.Append("  Dimensions: ").Append(Dimensions).Append("\n");
            sb.Append("  Layout: ").Append(Layout).Append("\n");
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
