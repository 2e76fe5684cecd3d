using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Xml.Serialization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A starter layout for how the cost-code tree is organised under each root
    /// </summary>
    public class ProjectTemplate : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectTemplate" /> class.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="label">Powi's label for the layout, e.g. &#x27;Domestic &#x2014; Location / System / Item&#x27;</param>
        /// <param name="hint">Plain-language blurb Powi renders to the user when proposing the layout. Mirrors the web client&#x27;s Estimator.tpl logic.</param>
        /// <param name="dimensions">The labels Powi items under each root through, in order. One item becomes one node — the user adds their own column headers (dimension names) onto the import batch.</param>
        /// <param name="nodeCount">Total cost-code nodes a default-filled tree of this layout will produce: roots plus generated children. Mirrors the web client&#x27;s Estimator.calc_layout_node_count.</param>
        [JsonConstructor]
        public ProjectTemplate(ProjectShape shape, string label, string hint, List<TemplateDimension> dimensions, int nodeCount)
        {
            // Values are stored as given with no null checks; the JSON converter enforces required
            // and non-nullable fields on read and write.
            Shape = shape;
            Label = label;
            Hint = hint;
            Dimensions = dimensions;
            NodeCount = nodeCount;
        }

        /// <summary>
        /// Gets or Sets Shape
        /// </summary>
        [JsonPropertyName("shape")]
        public ProjectShape Shape { get; set; }

        /// <summary>
        /// Powi&#x27;s label for the layout, e.g. &#x27;Domestic — Location / System / Item&#x27;
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Plain-language blurb Powi renders to the user when proposing the layout. Mirrors the web client&#x27;s Estimator.tpl logic.
        /// </summary>
        [JsonPropertyName("hint")]
        public string Hint { get; set; }

        /// <summary>
        /// The labels Powi items under each root through, in order. One item becomes one node — the user adds their own column headers (dimension names) onto the import batch.
        /// </summary>
        [JsonPropertyName("dimensions")]
        public List<TemplateDimension> Dimensions { get; set; }

        /// <summary>
        /// Total cost-code nodes a default-filled tree of this layout will produce: roots plus generated children. Mirrors the web client&#x27;s Estimator.calc_layout_node_count.
        /// </summary>
        [JsonPropertyName("nodeCount")]
        public int NodeCount { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProjectTemplate {\n");
            // Dimensions prints the list's type name rather than its items, since List does not
            // override ToString.
            sb.Append("  Shape: ").Append(Shape).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Hint: ").Append(Hint).Append("\n");
            sb.Append("  Dimensions: ").Append(Dimensions).Append("\n");
            sb.Append("  NodeCount: ").Append(NodeCount).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the ValidationResult for this class instance.
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // A default-filled tree always has at least one root, so a count below 1 cannot come
            // from a real layout.
            if (NodeCount < 1)
            {
                yield return new ValidationResult($"Invalid value for NodeCount, must be a value greater than or equal to 1.", [ "NodeCount" ]);
            }
            // Only NodeCount is checked here; Label, Hint and Dimensions are validated for null by
            // the JSON converter when writing.
            yield break;
        }
    }
}
