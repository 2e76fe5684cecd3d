using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Per-platform release artifact.
    /// </summary>
    public class StudioReleasePlatform : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioReleasePlatform" /> class.
        /// </summary>
        [JsonConstructor]
        public StudioReleasePlatform(string platform, string signature, Option<string?> varVersion = default, Option<DateTimeOffset?> publishedAt = default, Option<DateTimeOffset?> fetchedAt = default, Option<bool?> stale = default)
        {
            // Platform and Signature are assigned directly with no Option wrapper, so they always
            // count as present; the converter rejects a missing or null value for either before
            // this constructor runs.
            Platform = platform;
            Signature = signature;
            // Optional values keep their Option so an absent field stays distinct from an explicit
            // null; the writer omits unset fields and writes JSON null for set-but-null ones.
            VarVersionOption = varVersion;
            PublishedAtOption = publishedAt;
            FetchedAtOption = fetchedAt;
            StaleOption = stale;
        }

        /// <summary>
        /// Gets or Sets Platform
        /// </summary>
        [JsonPropertyName("platform")]
        public string Platform { get; set; }

        /// <summary>
        /// Gets or Sets Signature
        /// </summary>
        [JsonPropertyName("signature")]
        public string Signature { get; set; }

        /// <summary>
        /// Used to track the state of VarVersion
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> VarVersionOption { get; private set; }

        /// <summary>
        /// Gets or Sets VarVersion
        /// </summary>
        [JsonPropertyName("version")]
        public string VarVersion { get { return this.VarVersionOption.Value; } set { this.VarVersionOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of PublishedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> PublishedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets PublishedAt
        /// </summary>
        [JsonPropertyName("publishedAt")]
        public DateTimeOffset? PublishedAt { get { return this.PublishedAtOption.Value; } set { this.PublishedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of FetchedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> FetchedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets FetchedAt
        /// </summary>
        [JsonPropertyName("fetchedAt")]
        public DateTimeOffset? FetchedAt { get { return this.FetchedAtOption.Value; } set { this.FetchedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of Stale
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> StaleOption { get; private set; }

        /// <summary>
        /// Gets or Sets Stale
        /// </summary>
        [JsonPropertyName("stale")]
        public bool? Stale { get { return this.StaleOption.Value; } set { this.StaleOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Missing optional values render as an empty text after the label, so an unset field
            // and a null field look the same here.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioReleasePlatform {\n");
            sb.Append("  Platform: ").Append(Platform).Append("\n");
            sb.Append("  Signature: ").Append(Signature).Append("\n");
            sb.Append("  VarVersion: ").Append(VarVersion).Append("\n");
            sb.Append("  PublishedAt: ").Append(PublishedAt).Append("\n");
            sb.Append("  FetchedAt: ").Append(FetchedAt).Append("\n");
            sb.Append("  Stale: ").Append(Stale).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // A null Platform passes this check; nullness is enforced only by the JSON converter,
            // not by validation.
            if (this.Platform != null && this.Platform.Length > 20)
            {
                // The check allows exactly 20 characters, although the message says less than 20.
                yield return new ValidationResult("Invalid value for Platform, length must be less than 20.", new [] { "Platform" });
            }

            if (this.Signature != null && this.Signature.Length > 20)
            {
                yield return new ValidationResult("Invalid value for Signature, length must be less than 20.", new [] { "Signature" });
            }

            // VarVersion has a wider limit of 40 characters; 40 itself is accepted.
            if (this.VarVersion != null && this.VarVersion.Length > 40)
            {
                yield return new ValidationResult("Invalid value for VarVersion, length must be less than 40.", new [] { "VarVersion" });
            }

            // Every rule is checked independently, so one object can yield up to three results.
            yield break;
        }
    }
}
