using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ProjectType
    /// </summary>
    public partial class ProjectType : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectType" /> class.
        /// </summary>
        [JsonConstructor]
        public ProjectType(string key, string label, string hint, ProjectShape fallbackShape, LayoutKind layoutKind)
        {
            // The constructor stores the values as given; the non-null rules for these fields are
            // enforced only by ProjectTypeJsonConverter.
            Key = key;
            Label = label;
            Hint = hint;
            FallbackShape = fallbackShape;
            LayoutKind = layoutKind;
        }

        /// <summary>
        /// Gets or Sets FallbackShape
        /// </summary>
        [JsonPropertyName("fallbackShape")]
        public ProjectShape FallbackShape { get; set; }

        /// <summary>
        /// Gets or Sets LayoutKind
        /// </summary>
        [JsonPropertyName("layoutKind")]
        public LayoutKind LayoutKind { get; set; }

        /// <summary>
        /// Gets or Sets Key
        /// </summary>
        [JsonPropertyName("key")]
        public string Key { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Hint
        /// </summary>
        [JsonPropertyName("hint")]
        public string Hint { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProjectType {\n");
            sb.Append("  Key: ").Append(Key).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Hint: ").Append(Hint).Append("\n");
            // The enums are appended using their own ToString, so the text shows the member name
            // rather than the JSON string value.
            sb.Append("  FallbackShape: ").Append(FallbackShape).Append("\n");
            sb.Append("  LayoutKind: ").Append(LayoutKind).Append("\n");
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
            // Declares no rules, so DataAnnotations validation of a ProjectType always succeeds
            // whatever the field values.
            yield break;
        }
    }
}
