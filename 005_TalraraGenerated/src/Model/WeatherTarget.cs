#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A distribution target. Weather rows populate most fields; project rows carry only <c>screen</c>, <c>projectId</c>, and <c>validUntil</c> as a forward-compat placeholder.
    /// </summary>
    public class WeatherTarget : IValidatableObject
    {
        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            
            /// <summary>
            /// Enum Project for value: project
            /// </summary>
            Project = 1
        }

        /// <summary>
        /// Defines Source
        /// </summary>
        public enum SourceEnum
        {
            
            /// <summary>
            /// Enum MetNo for value: met.no
            /// </summary>
            MetNo = 1
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum" />
        /// </summary>
        /// <param name="value">The value used for conversion.</param>
        /// <returns>A <see cref="SourceEnum" />.</returns>
        /// <exception cref="NotImplementedException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static SourceEnum SourceEnumFromString(string value)
        {
            // Matching is exact and case-sensitive; a null value throws NullReferenceException
            // instead of the NotImplementedException below.
            if (value.Equals("met.no"))
                return SourceEnum.MetNo;

            throw new NotImplementedException($"Could not convert value to type SourceEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum" />
        /// </summary>
        /// <param name="value">The value used for conversion.</param>
        /// <returns>A <see cref="SourceEnum" />.</returns>
        /// <exception cref="NotImplementedException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static SourceEnum? SourceEnumFromStringOrDefault(string value)
        {
            // Like SourceEnumFromString but returns null for any unrecognised text, so the caller
            // decides how to treat an unknown source.
            if (value.Equals("met.no"))
                return SourceEnum.MetNo;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="SourceEnum"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>A <see cref="SourceEnum"/>.</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string SourceEnumToJsonValue(SourceEnum value)
        {
            // Each enum member needs a branch here and in both parsers, or round-tripping a newly
            // added member throws.
            if (value == SourceEnum.MetNo)
                return "met.no";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum" />
        /// </summary>
        /// <param name="value">The value used for conversion.</param>
        /// <returns>A <see cref="ScreenEnum" />.</returns>
        /// <exception cref="NotImplementedException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // The comparison is exact and case-sensitive, so "Project" does not match.
            if (value.Equals("project"))
                return ScreenEnum.Project;

            throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum" />
        /// </summary>
        /// <param name="value">The value used for conversion.</param>
        /// <returns>A <see cref="ScreenEnum" />.</returns>
        /// <exception cref="NotImplementedException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            // Unknown text gives null rather than throwing; a null argument still throws.
            if (value.Equals("project"))
                return ScreenEnum.Project;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ScreenEnum"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>A <see cref="ScreenEnum"/>.</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ScreenEnumToJsonValue(ScreenEnum? value)
        {
            // A null Screen reaches the throw below, so callers have to check that screen is set
            // before converting it.
            if (value == ScreenEnum.Project)
                return "project";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WeatherTarget" /> class.
        /// </summary>
        [JsonConstructor]
        public WeatherTarget(WeatherAlertType type, SourceEnum source, DateTimeOffset validUntil, Option<string?> place = default, Option<bool?> pin = default, Option<DateTimeOffset?> onsetAt = default, Option<DateTimeOffset?> prevOnsetAt = default, Option<int?> count = default, Option<bool?> thunder = default, Option<List<WeatherOutlookPlace>?> places = default, Option<List<string>?> projectIds = default, Option<ScreenEnum?> screen = default, Option<string?> projectId = default)
        {
            // Type, Source and ValidUntil are always required; every other field is an Option, so
            // unset stays distinct from explicitly null.
            Type = type;
            Source = source;
            ValidUntil = validUntil;
            // Passing a default Option leaves the field unset, while assigning through the public
            // setter always marks it set, even when the value is null.
            PlaceOption = place;
            PinOption = pin;
            OnsetAtOption = onsetAt;
            PrevOnsetAtOption = prevOnsetAt;
            CountOption = count;
            ThunderOption = thunder;
            PlacesOption = places;
            ProjectIdsOption = projectIds;
            ScreenOption = screen;
            ProjectIdOption = projectId;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonPropertyName("type")]
        public WeatherAlertType Type { get; set; }

        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [JsonPropertyName("source")]
        public SourceEnum Source { get; set; }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ScreenEnum?> ScreenOption { get; private set; }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum? Screen { get { return this.ScreenOption; } set { this.ScreenOption = new(value); } }

        /// <summary>
        /// When the target should be removed. ISO 8601.
        /// </summary>
        /// <value>When the target should be removed. ISO 8601.</value>
        [JsonPropertyName("validUntil")]
        public DateTimeOffset ValidUntil { get; set; }

        /// <summary>
        /// Human-readable name (default). Omitted; defaults to the project name. For pin targets: equals the pin name. For city targets: equals the city name.
        /// </summary>
        /// <value>Human-readable name (default). Omitted; defaults to the project name. For pin targets: equals the pin name. For city targets: equals the city name.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PlaceOption { get; private set; }

        /// <summary>
        /// Human-readable name (default). Omitted; defaults to the project name. For pin targets: equals the pin name. For city targets: equals the city name.
        /// </summary>
        /// <value>Human-readable name (default). Omitted; defaults to the project name. For pin targets: equals the pin name. For city targets: equals the city name.</value>
        [JsonPropertyName("place")]
        public string? Place { get { return this.PlaceOption; } set { this.PlaceOption = new(value); } }

        /// <summary>
        /// This target is backed by a user-defined screen.pin.
        /// </summary>
        /// <value>This target is backed by a user-defined screen.pin.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PinOption { get; private set; }

        /// <summary>
        /// This target is backed by a user-defined screen.pin.
        /// </summary>
        /// <value>This target is backed by a user-defined screen.pin.</value>
        [JsonPropertyName("pin")]
        public bool? Pin { get { return this.PinOption; } set { this.PinOption = new(value); } }

        /// <summary>
        /// When this alert begins. Null when unknown.
        /// </summary>
        /// <value>When this alert begins. Null when unknown.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> OnsetAtOption { get; private set; }

        /// <summary>
        /// When this alert begins. Null when unknown.
        /// </summary>
        /// <value>When this alert begins. Null when unknown.</value>
        [JsonPropertyName("onsetAt")]
        public DateTimeOffset? OnsetAt { get { return this.OnsetAtOption; } set { this.OnsetAtOption = new(value); } }

        /// <summary>
        /// Previous alert&#39;s onsetAt for UPDATE/REMINDER; null for NEW.
        /// </summary>
        /// <value>Previous alert&#39;s onsetAt for UPDATE/REMINDER; null for NEW.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> PrevOnsetAtOption { get; private set; }

        /// <summary>
        /// Previous alert&#39;s onsetAt for UPDATE/REMINDER; null for NEW.
        /// </summary>
        /// <value>Previous alert&#39;s onsetAt for UPDATE/REMINDER; null for NEW.</value>
        [JsonPropertyName("prevOnsetAt")]
        public DateTimeOffset? PrevOnsetAt { get { return this.PrevOnsetAtOption; } set { this.PrevOnsetAtOption = new(value); } }

        /// <summary>
        /// Number of matched outlooks (outlook-only).
        /// </summary>
        /// <value>Number of matched outlooks (outlook-only).</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> CountOption { get; private set; }

        /// <summary>
        /// Number of matched outlooks (outlook-only).
        /// </summary>
        /// <value>Number of matched outlooks (outlook-only).</value>
        [JsonPropertyName("count")]
        public int? Count { get { return this.CountOption; } set { this.CountOption = new(value); } }

        /// <summary>
        /// Any matched outlook has thunder danger.
        /// </summary>
        /// <value>Any matched outlook has thunder danger.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ThunderOption { get; private set; }

        /// <summary>
        /// Any matched outlook has thunder danger.
        /// </summary>
        /// <value>Any matched outlook has thunder danger.</value>
        [JsonPropertyName("thunder")]
        public bool? Thunder { get { return this.ThunderOption; } set { this.ThunderOption = new(value); } }

        /// <summary>
        /// Present only when more than one outlook shares the same place; otherwise redundant with top-level place/pin/from/to/thunder.
        /// </summary>
        /// <value>Present only when more than one outlook shares the same place; otherwise redundant with top-level place/pin/from/to/thunder.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<WeatherOutlookPlace>?> PlacesOption { get; private set; }

        /// <summary>
        /// Present only when more than one outlook shares the same place; otherwise redundant with top-level place/pin/from/to/thunder.
        /// </summary>
        /// <value>Present only when more than one outlook shares the same place; otherwise redundant with top-level place/pin/from/to/thunder.</value>
        [JsonPropertyName("places")]
        public List<WeatherOutlookPlace>? Places { get { return this.PlacesOption; } set { this.PlacesOption = new(value); } }

        /// <summary>
        /// Project IDs deduplicated from the outlooks that fed this alert. Relevance tag: if a project ID appears here, the alert concerns that project.
        /// </summary>
        /// <value>Project IDs deduplicated from the outlooks that fed this alert. Relevance tag: if a project ID appears here, the alert concerns that project.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>?> ProjectIdsOption { get; private set; }

        /// <summary>
        /// Project IDs deduplicated from the outlooks that fed this alert. Relevance tag: if a project ID appears here, the alert concerns that project.
        /// </summary>
        /// <value>Project IDs deduplicated from the outlooks that fed this alert. Relevance tag: if a project ID appears here, the alert concerns that project.</value>
        [JsonPropertyName("projectIds")]
        public List<string>? ProjectIds { get { return this.ProjectIdsOption; } set { this.ProjectIdsOption = new(value); } }

        /// <summary>
        /// Forward-compat. Project rows are non-functional today — no project-builder UI consumes them yet, and provider work tables still intake-own projects (would double on any naive ingestion). Until a provider folds this in, project rows do nothing where insert() is called. Field name kept in case it ever ships.
        /// </summary>
        /// <value>Forward-compat. Project rows are non-functional today — no project-builder UI consumes them yet, and provider work tables still intake-own projects (would double on any naive ingestion). Until a provider folds this in, project rows do nothing where insert() is called. Field name kept in case it ever ships.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ProjectIdOption { get; private set; }

        /// <summary>
        /// Forward-compat. Project rows are non-functional today — no project-builder UI consumes them yet, and provider work tables still intake-own projects (would double on any naive ingestion). Until a provider folds this in, project rows do nothing where insert() is called. Field name kept in case it ever ships.
        /// </summary>
        /// <value>Forward-compat. Project rows are non-functional today — no project-builder UI consumes them yet, and provider work tables still intake-own projects (would double on any naive ingestion). Until a provider folds this in, project rows do nothing where insert() is called. Field name kept in case it ever ships.</value>
        [JsonPropertyName("projectId")]
        public string? ProjectId { get { return this.ProjectIdOption; } set { this.ProjectIdOption = new(value); } }

        /// <summary>
        /// Gets or Sets additional properties
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, JsonElement> AdditionalProperties { get; } = new Dictionary<string, JsonElement>();

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WeatherTarget {\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  ValidUntil: ").Append(ValidUntil).Append("\n");
            sb.Append("  Place: ").Append(Place).Append("\n");
            sb.Append("  Pin: ").Append(Pin).Append("\n");
            sb.Append("  OnsetAt: ").Append(OnsetAt).Append("\n");
            sb.Append("  PrevOnsetAt: ").Append(PrevOnsetAt).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("  Thunder: ").Append(Thunder).Append("\n");
            sb.Append("  Places: ").Append(Places).Append("\n");
            sb.Append("  ProjectIds: ").Append(ProjectIds).Append("\n");
            sb.Append("  Screen: ").Append(Screen).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  AdditionalProperties: ").Append(AdditionalProperties).Append("\n");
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
            // More than 20 characters is rejected, so length 20 passes despite the message
            // wording; an unset or null Place is not checked.
            if (this.Place != null && this.Place.Length >20)
            {
                yield return new ValidationResult("Invalid value for Place, length must be less than 20.", new [] { "Place" });
            }

            // Only checked when Count is set; a set but null Count makes the comparison false and
            // passes.
            if (this.CountOption.IsSet && this.Count < 1)
            {
                yield return new ValidationResult("Invalid value for Count, must be a value greater than or equal to 1.", new [] { "Count" });
            }

            // Only an empty string is rejected, so a single character is accepted despite the
            // message saying "greater than 1".
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

        }
    }
}
