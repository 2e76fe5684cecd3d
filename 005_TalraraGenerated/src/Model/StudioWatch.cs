using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioWatch
    /// </summary>
    public partial class StudioWatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioWatch" /> class.
        /// </summary>
        /// <param name="overall"></param>
        /// <param name="stale"></param>
        /// <param name="components"></param>
        /// <param name="generatedAt"></param>
        /// <param name="watchedAt"></param>
        /// <param name="fetchedAt"></param>
        [JsonConstructor]
        public StudioWatch(string overall, bool stale, List<StudioWatchComponent> components, Option<DateTimeOffset?> generatedAt = default, Option<DateTimeOffset?> watchedAt = default, Option<DateTimeOffset?> fetchedAt = default)
        {
            // The Option arguments keep apart a timestamp that was absent and one sent as null;
            // the writer relies on that.
            Overall = overall;
            Stale = stale;
            Components = components;
            GeneratedAtOption = generatedAt;
            WatchedAtOption = watchedAt;
            FetchedAtOption = fetchedAt;
        }

        /// <summary>
        /// Gets or Sets Overall
        /// </summary>
        [JsonPropertyName("overall")]
        public string Overall { get; set; }

        /// <summary>
        /// Gets or Sets Stale
        /// </summary>
        [JsonPropertyName("stale")]
        public bool Stale { get; set; }

        /// <summary>
        /// Gets or Sets Components
        /// </summary>
        [JsonPropertyName("components")]
        public List<StudioWatchComponent> Components { get; set; }

        /// <summary>
        /// Used to track the state of GeneratedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> GeneratedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets GeneratedAt
        /// </summary>
        [JsonPropertyName("generatedAt")]
        public DateTimeOffset? GeneratedAt { get { return this.GeneratedAtOption.Value; } set { this.GeneratedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of WatchedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> WatchedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets WatchedAt
        /// </summary>
        [JsonPropertyName("watchedAt")]
        public DateTimeOffset? WatchedAt { get { return this.WatchedAtOption.Value; } set { this.WatchedAtOption = new Option<DateTimeOffset?>(value); } }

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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioWatch {\n");
            sb.Append("  Overall: ").Append(Overall).Append("\n");
            sb.Append("  Stale: ").Append(Stale).Append("\n");
            // Components appends the list's type name, not its items.
            sb.Append("  Components: ").Append(Components).Append("\n");
            sb.Append("  GeneratedAt: ").Append(GeneratedAt).Append("\n");
            sb.Append("  WatchedAt: ").Append(WatchedAt).Append("\n");
            sb.Append("  FetchedAt: ").Append(FetchedAt).Append("\n");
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
            // Null Overall is not reported here; lengths up to 20 pass, and 21 or more gives one
            // result although the message says "less than 20".
            if (this.Overall != null && this.Overall.Length > 20)
            {
                yield return new ValidationResult("Invalid value for Overall, length must be less than 20.", new [] { "Overall" });
            }

        }
    }
}
