using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    /// <summary>
    /// ProjectSite
    /// </summary>
    public class ProjectSite : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectSite" /> class.
        /// </summary>
        /// <param name="canEdit">canEdit (required)</param>
        /// <param name="lat">lat</param>
        /// <param name="lng">lng</param>
        /// <param name="pinnedAt">pinnedAt</param>
[JsonConstructor]
        public ProjectSite(bool canEdit, double? lat = default, double? lng = default, DateTimeOffset? pinnedAt = default)
        {
            // Only CanEdit is required; a site with no pin keeps Lat, Lng and PinnedAt null.
            CanEdit = canEdit;
            Lat = lat;
            Lng = lng;
            PinnedAt = pinnedAt;
        }


        /// <summary>
        /// Gets or Sets CanEdit
        /// </summary>
        [JsonPropertyName("canEdit")]
        public bool CanEdit { get; set; }

        /// <summary>
        /// Gets or Sets Lat
        /// </summary>
        [JsonPropertyName("lat")]
        public double? Lat { get; set; }

        /// <summary>
        /// Gets or Sets Lng
        /// </summary>
        [JsonPropertyName("lng")]
        public double? Lng { get; set; }

        /// <summary>
        /// Gets or Sets PinnedAt
        /// </summary>
        [JsonPropertyName("pinnedAt")]
        public DateTimeOffset? PinnedAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProjectSite {\n");
            sb.Append("  CanEdit: ").Append(CanEdit).Append("\n");
            sb.Append("  Lat: ").Append(Lat).Append("\n");
            sb.Append("  Lng: ").Append(Lng).Append("\n");
            sb.Append("  PinnedAt: ").Append(PinnedAt).Append("\n");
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
            // Lat (double?) maximum
            if (this.Lat > (double?)38)
            {
                // Comparisons with a null Lat are false, so an unpinned site passes every range
                // check here.
                yield return new ValidationResult("Invalid value for Lat, must be a value less than or equal to 38.", [ "Lat" ]);
            }

            // Lat (double?) minimum
            if (this.Lat < (double?)28.5)
            {
                // The accepted box is latitude 28.5 to 38 and longitude 38.5 to 49, both ends
                // inclusive, so 28.5 passes and 28.49 fails.
                yield return new ValidationResult("Invalid value for Lat, must be a value greater than or equal to 28.5.", [ "Lat" ]);
            }

            // Lng (double?) maximum
            if (this.Lng > (double?)49)
            {
                yield return new ValidationResult("Invalid value for Lng, must be a value less than or equal to 49.", [ "Lng" ]);
            }

            // Lng (double?) minimum
            if (this.Lng < (double?)38.5)
            {
                // Lat and Lng are checked separately, so a site with only one coordinate set still
                // passes if that value is in range.
                yield return new ValidationResult("Invalid value for Lng, must be a value greater than or equal to 38.5.", [ "Lng" ]);
            }
        }
    }
