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
    /// Publish-time snapshot of the release information.
    /// </summary>
    public class StudioReleases : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioReleases" /> class.
        /// </summary>
        [JsonConstructor]
        public StudioReleases(DateTimeOffset generatedAt, string apiVersion, int migrationVersion, List<StudioReleasePlatform> platforms, List<StudioReleaseBuild> builds, Option<string?> apiCommit = default, Option<DateTimeOffset?> bootedAt = default, Option<OpsHealth?> health = default, Option<StudioWatch?> watch = default, Option<List<OpsConsoleAuditEntry>?> opsRuns = default)
        {
            // The required values are stored directly; the optional ones keep their Option so that
            // unset and explicit null remain distinct when written back.
            GeneratedAt = generatedAt;
            ApiVersion = apiVersion;
            MigrationVersion = migrationVersion;
            Platforms = platforms;
            Builds = builds;
            ApiCommitOption = apiCommit;
            BootedAtOption = bootedAt;
            // Health is tracked through an Option; the converter rejects an explicit null for it,
            // both when reading and when writing.
            HealthOption = health;
            // Watch, unlike Health, may be set to null; the converter then writes JSON null for
            // it.
            WatchOption = watch;
            // OpsRuns must not be null once set, the same rule as Health.
            OpsRunsOption = opsRuns;
        }

        /// <summary>
        /// Gets or Sets GeneratedAt
        /// </summary>
        [JsonPropertyName("generatedAt")]
        public DateTimeOffset GeneratedAt { get; set; }

        /// <summary>
        /// Gets or Sets ApiVersion
        /// </summary>
        [JsonPropertyName("apiVersion")]
        public string ApiVersion { get; set; }

        /// <summary>
        /// Gets or Sets MigrationVersion
        /// </summary>
        [JsonPropertyName("migrationVersion")]
        public int MigrationVersion { get; set; }

        /// <summary>
        /// Gets or Sets Platforms
        /// </summary>
        [JsonPropertyName("platforms")]
        public List<StudioReleasePlatform> Platforms { get; set; }

        /// <summary>
        /// Gets or Sets Builds
        /// </summary>
        [JsonPropertyName("builds")]
        public List<StudioReleaseBuild> Builds { get; set; }

        /// <summary>
        /// Used to track the state of ApiCommit
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ApiCommitOption { get; private set; }

        /// <summary>
        /// Gets or Sets ApiCommit
        /// </summary>
        [JsonPropertyName("apiCommit")]
        public string ApiCommit { get { return this.ApiCommitOption.Value; } set { this.ApiCommitOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of BootedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> BootedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets BootedAt
        /// </summary>
        [JsonPropertyName("bootedAt")]
        public DateTimeOffset? BootedAt { get { return this.BootedAtOption.Value; } set { this.BootedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of Health
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<OpsHealth?> HealthOption { get; private set; }

        /// <summary>
        /// Gets or Sets Health
        /// </summary>
        [JsonPropertyName("health")]
        public OpsHealth? Health { get { return this.HealthOption.Value; } set { this.HealthOption = new Option<OpsHealth?>(value); } }

        /// <summary>
        /// Used to track the state of Watch
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<StudioWatch?> WatchOption { get; private set; }

        /// <summary>
        /// Gets or Sets Watch
        /// </summary>
        [JsonPropertyName("watch")]
        public StudioWatch? Watch { get { return this.WatchOption.Value; } set { this.WatchOption = new Option<StudioWatch?>(value); } }

        /// <summary>
        /// Used to track the state of OpsRuns
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<OpsConsoleAuditEntry>?> OpsRunsOption { get; private set; }

        /// <summary>
        /// Gets or Sets OpsRuns
        /// </summary>
        [JsonPropertyName("opsRuns")]
        public List<OpsConsoleAuditEntry>? OpsRuns { get { return this.OpsRunsOption.Value; } set { this.OpsRunsOption = new Option<List<OpsConsoleAuditEntry>?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists and nested objects go through their own ToString, so this output shows only
            // their type names, not their items.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioReleases {\n");
            sb.Append("  GeneratedAt: ").Append(GeneratedAt).Append("\n");
            sb.Append("  ApiVersion: ").Append(ApiVersion).Append("\n");
            sb.Append("  MigrationVersion: ").Append(MigrationVersion).Append("\n");
            sb.Append("  Platforms: ").Append(Platforms).Append("\n");
            sb.Append("  Builds: ").Append(Builds).Append("\n");
            sb.Append("  ApiCommit: ").Append(ApiCommit).Append("\n");
            sb.Append("  BootedAt: ").Append(BootedAt).Append("\n");
            sb.Append("  Health: ").Append(Health).Append("\n");
            sb.Append("  Watch: ").Append(Watch).Append("\n");
            sb.Append("  OpsRuns: ").Append(OpsRuns).Append("\n");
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
            // Exactly 80 characters is still accepted, although the message says less than 80.
            if (this.ApiVersion != null && this.ApiVersion.Length > 80)
            {
                yield return new ValidationResult("Invalid value for ApiVersion, length must be less than 80.", new [] { "ApiVersion" });
            }

            // ApiCommit is checked only when it holds a value, so an unset or null commit yields
            // no result.
            if (this.ApiCommit != null && this.ApiCommit.Length > 80)
            {
                yield return new ValidationResult("Invalid value for ApiCommit, length must be less than 80.", new [] { "ApiCommit" });
            }

            // ApiVersion and ApiCommit are checked on their own, so both results can appear
            // together.
            yield break;
        }
    }
}
