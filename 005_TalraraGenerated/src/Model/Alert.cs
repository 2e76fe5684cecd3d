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
    /// Alert
    /// </summary>
    public partial class Alert : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Alert" /> class.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="tone">Tone</param>
        /// <param name="icon">Icon</param>
        /// <param name="text">Text</param>
        /// <param name="meta">Meta</param>
        /// <param name="target">Target</param>
        /// <param name="goLabel">GoLabel</param>
        /// <param name="metaText">MetaText</param>
        /// <param name="count">Count</param>
        /// <param name="scope">Scope</param>
        [JsonConstructor]
        public Alert(string id, Tone tone, IconName icon, string text, string meta, AlertTarget target, string goLabel, Option<string?> metaText, int? count, string scope)
        {
            Id = id;
            Tone = tone;
            Icon = icon;
            Text = text;
            Meta = meta;
            Target = target;
            GoLabel = goLabel;
            Count = count;
            Scope = scope;
            MetaTextOption = metaText;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Tone
        /// </summary>
        [JsonPropertyName("tone")]
        public Tone Tone { get; set; }

        /// <summary>
        /// Gets or Sets Icon
        /// </summary>
        [JsonPropertyName("icon")]
        public IconName Icon { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonPropertyName("meta")]
        public string Meta { get; set; }

        /// <summary>
        /// Gets or Sets Target
        /// </summary>
        [JsonPropertyName("target")]
        public AlertTarget Target { get; set; }

        /// <summary>
        /// Gets or Sets GoLabel
        /// </summary>
        [JsonPropertyName("goLabel")]
        public string GoLabel { get; set; }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [JsonPropertyName("count")]
        public int? Count { get; set; }

        /// <summary>
        /// Gets or Sets Scope
        /// </summary>
        [JsonPropertyName("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Used to track the state of MetaText
        /// </summary>
        [JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> MetaTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets MetaText
        /// </summary>
        [JsonPropertyName("metaText")]
        public string? MetaText { get { return this.MetaTextOption; } set { this.MetaTextOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Alert {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Tone: ").Append(Tone).Append("\n");
            sb.Append("  Icon: ").Append(Icon).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Meta: ").Append(Meta).Append("\n");
            sb.Append("  Target: ").Append(Target).Append("\n");
            sb.Append("  GoLabel: ").Append(GoLabel).Append("\n");
            sb.Append("  MetaText: ").Append(MetaText).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("  Scope: ").Append(Scope).Append("\n");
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
