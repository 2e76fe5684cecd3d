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
    /// StudioOfficeTerms
    /// </summary>
    public partial class StudioOfficeTerms : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOfficeTerms" /> class.
        /// </summary>
        /// <param name="orgId">OrgId</param>
        /// <param name="extra">Extra</param>
        /// <param name="unlimited">Unlimited</param>
        /// <param name="note">Note</param>
        /// <param name="usage">Usage</param>
        /// <param name="list">List</param>
        /// <param name="effective">Effective</param>
        /// <param name="options">Options</param>
        /// <param name="seatPrice">SeatPrice</param>
        /// <param name="packPrice">PackPrice</param>
        /// <param name="singlePrice">SinglePrice</param>
        /// <param name="updatedAt">UpdatedAt</param>
        [JsonConstructor]
        public StudioOfficeTerms(Guid orgId, int extra, bool unlimited, string note, ProjectAllowance usage, OfficePrices list, OfficePrices effective, List<ProjectOption> options, string seatPrice, string packPrice, string singlePrice, DateTimeOffset? updatedAt)
        {
            OrgId = orgId;
            Extra = extra;
            Unlimited = unlimited;
            Note = note;
            Usage = usage;
            List = list;
            Effective = effective;
            Options = options;
            SeatPrice = seatPrice;
            PackPrice = packPrice;
            SinglePrice = singlePrice;
            UpdatedAt = updatedAt;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public Guid OrgId { get; set; }

        /// <summary>
        /// Gets or Sets Extra
        /// </summary>
        [JsonPropertyName("extra")]
        public int Extra { get; set; }

        /// <summary>
        /// Gets or Sets Unlimited
        /// </summary>
        [JsonPropertyName("unlimited")]
        public bool Unlimited { get; set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or Sets Usage
        /// </summary>
        [JsonPropertyName("usage")]
        public ProjectAllowance Usage { get; set; }

        /// <summary>
        /// Gets or Sets List
        /// </summary>
        [JsonPropertyName("list")]
        public OfficePrices List { get; set; }

        /// <summary>
        /// Gets or Sets Effective
        /// </summary>
        [JsonPropertyName("effective")]
        public OfficePrices Effective { get; set; }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [JsonPropertyName("options")]
        public List<ProjectOption> Options { get; set; }

        /// <summary>
        /// Gets or Sets SeatPrice
        /// </summary>
        [JsonPropertyName("seatPrice")]
        public string SeatPrice { get; set; }

        /// <summary>
        /// Gets or Sets PackPrice
        /// </summary>
        [JsonPropertyName("packPrice")]
        public string PackPrice { get; set; }

        /// <summary>
        /// Gets or Sets SinglePrice
        /// </summary>
        [JsonPropertyName("singlePrice")]
        public string SinglePrice { get; set; }

        /// <summary>
        /// Gets or Sets UpdatedAt
        /// </summary>
        [JsonPropertyName("updatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioOfficeTerms {\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  Extra: ").Append(Extra).Append("\n");
            sb.Append("  Unlimited: ").Append(Unlimited).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("  Usage: ").Append(Usage).Append("\n");
            sb.Append("  List: ").Append(List).Append("\n");
            sb.Append("  Effective: ").Append(Effective).Append("\n");
            sb.Append("  Options: ").Append(Options).Append("\n");
            sb.Append("  SeatPrice: ").Append(SeatPrice).Append("\n");
            sb.Append("  PackPrice: ").Append(PackPrice).Append("\n");
            sb.Append("  SinglePrice: ").Append(SinglePrice).Append("\n");
            sb.Append("  UpdatedAt: ").Append(UpdatedAt).Append("\n");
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
