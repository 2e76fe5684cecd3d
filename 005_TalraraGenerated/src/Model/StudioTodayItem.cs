using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioTodayItem
    /// </summary>
    public partial class StudioTodayItem : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioTodayItem" /> class.
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <param name="at"></param>
        /// <param name="orgId"></param>
        /// <param name="orgName"></param>
        /// <param name="daysLeft"></param>
        [JsonConstructor]
        public StudioTodayItem(string kind, string id, string title, DateTimeOffset at, string? orgId = default, string? orgName = default, int? daysLeft = default)
        {
            // The constructor does no checking; a null Kind, Id or Title only fails later when the
            // converter writes it.
            Kind = kind;
            Id = id;
            Title = title;
            At = at;
            OrgId = orgId;
            OrgName = orgName;
            DaysLeft = daysLeft;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public string Kind { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [JsonPropertyName("title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public string? OrgId { get; set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonPropertyName("orgName")]
        public string? OrgName { get; set; }

        /// <summary>
        /// Gets or Sets DaysLeft
        /// </summary>
        [JsonPropertyName("daysLeft")]
        public int? DaysLeft { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null OrgId, OrgName and DaysLeft append nothing, leaving an empty value after the
            // label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioTodayItem {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Title: ").Append(Title).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  DaysLeft: ").Append(DaysLeft).Append("\n");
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
            // Validation always yields no results; this type has no length or range rules.
            yield break;
        }
    }
}
