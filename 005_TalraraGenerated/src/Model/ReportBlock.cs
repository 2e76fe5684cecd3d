using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReportBlock
    /// </summary>
    public class ReportBlock : IValidatableObject
    {
        /// <summary>
        /// Returns a new instance of <see cref="ReportBlock">.
        /// </summary>
        [JsonConstructor]
        public ReportBlock(string id, ReportBlockKind kind, string name, bool on, bool live, string? body = default, ReportTable? table = default, List<string>? photos = default, List<SignatureSlot>? signatures = default)
        {
            // Body, table, photos and signatures are optional and left null when not given.
            Id = id;
            Kind = kind;
            Name = name;
            On = on;
            Live = live;
            Body = body;
            Table = table;
            Photos = photos;
            Signatures = signatures;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public ReportBlockKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets On
        /// </summary>
        [JsonPropertyName("on")]
        public bool On { get; set; }

        /// <summary>
        /// Gets or Sets Live
        /// </summary>
        [JsonPropertyName("live")]
        public bool Live { get; set; }

        /// <summary>
        /// Gets or Sets Body
        /// </summary>
        [JsonPropertyName("body")]
        public string? Body { get; set; }

        /// <summary>
        /// Gets or Sets Table
        /// </summary>
        [JsonPropertyName("table")]
        public ReportTable? Table { get; set; }

        /// <summary>
        /// Gets or Sets Photos
        /// </summary>
        [JsonPropertyName("photos")]
        public List<string>? Photos { get; set; }

        /// <summary>
        /// Gets or Sets Signatures
        /// </summary>
        [JsonPropertyName("signatures")]
        public List<SignatureSlot>? Signatures { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ReportBlock {\n");
            sb.Append("  Id: ").Append(Id).Append('\n');
            sb.Append("  Kind: ").Append(Kind).Append('\n');
            sb.Append("  Name: ").Append(Name).Append('\n');
            sb.Append("  On: ").Append(On).Append('\n');
            sb.Append("  Live: ").Append(Live).Append('\n');
            sb.Append("  Body: ").Append(Body).Append('\n');
            sb.Append("  Table: ").Append(Table).Append('\n');
            sb.Append("  Photos: ").Append(Photos).Append('\n');
            sb.Append("  Signatures: ").Append(Signatures).Append('\n');
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// No cross-field rules are enforced, such as which content field goes with which kind.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
