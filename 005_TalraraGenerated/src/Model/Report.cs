using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Report
    /// </summary>
    public class Report : IValidatableObject
    {
        /// <summary>
        /// Returns a new instance of <see cref="Report">.
        /// </summary>
        [JsonConstructor]
        public Report(string projectId, DateOnly day, string preparedBy, List<ReportBlock> blocks, List<ReportField> fields, List<string> templates, Lock? @lock = default, Breach? breach = default, Option<bool?> issued = default)
        {
            // Lock and breach may be null; Issued keeps its Option so that absence differs from a
            // value.
            ProjectId = projectId;
            Day = day;
            PreparedBy = preparedBy;
            Blocks = blocks;
            Fields = fields;
            Templates = templates;
            Lock = @lock;
            Breach = breach;
            IssuedOption = issued;
        }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets Day
        /// </summary>
        [JsonPropertyName("day")]
        public DateOnly Day { get; set; }

        /// <summary>
        /// Gets or Sets PreparedBy
        /// </summary>
        [JsonPropertyName("preparedBy")]
        public string PreparedBy { get; set; }

        /// <summary>
        /// Gets or Sets Blocks
        /// </summary>
        [JsonPropertyName("blocks")]
        public List<ReportBlock> Blocks { get; set; }

        /// <summary>
        /// Gets or Sets Fields
        /// </summary>
        [JsonPropertyName("fields")]
        public List<ReportField> Fields { get; set; }

        /// <summary>
        /// Gets or Sets Templates
        /// </summary>
        [JsonPropertyName("templates")]
        public List<string> Templates { get; set; }

        /// <summary>
        /// Gets or Sets Lock
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock? Lock { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach? Breach { get; set; }

        /// <summary>
        /// Used to track the state of Issued
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> IssuedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Issued
        /// </summary>
        [JsonPropertyName("issued")]
        public bool? Issued { get { return this.IssuedOption.Value; } set { this.IssuedOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Report {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append('\n');
            sb.Append("  Day: ").Append(Day).Append('\n');
            sb.Append("  PreparedBy: ").Append(PreparedBy).Append('\n');
            sb.Append("  Blocks: ").Append(Blocks).Append('\n');
            sb.Append("  Fields: ").Append(Fields).Append('\n');
            sb.Append("  Templates: ").Append(Templates).Append('\n');
            sb.Append("  Lock: ").Append(Lock).Append('\n');
            sb.Append("  Breach: ").Append(Breach).Append('\n');
            sb.Append("  Issued: ").Append(Issued).Append('\n');
            sb.Append("}\n");
            return sb.ToString();
        }

        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Length below one means an empty string; a null id is not reported here.
            if (this.ProjectId != null && this.ProjectId.Length < 1)
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });
        }
    }
}
