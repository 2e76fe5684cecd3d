#pragma warning disable CS0618 // warns when using the Option type to mimic the old behavior of optional non-nullable fields

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// IpcCreateDraft
    /// </summary>
    public class IpcCreateDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcCreateDraft" /> class.
        /// </summary>
        /// <param name="to">to.</param>
        /// <param name="from">from.</param>
        /// <param name="rules">rules.</param>
        [JsonConstructor]
        public IpcCreateDraft(Option<DateOnly?> to = default, Option<DateOnly?> from = default, Option<IpcRulesDraft> rules = default)
        {
            // Every field is optional; an unset option is left out of the JSON, while a set one is
            // always written.
            ToOption = to;
            FromOption = from;
            RulesOption = rules;
        }

        /// <summary>
        /// Backing variable for <see cref="To" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> ToOption { get; private set; }

        /// <summary>
        /// Gets or Sets To
        /// </summary>
        [JsonPropertyName("to")]
        public DateOnly? To { get { return this.ToOption.Value; } set { this.ToOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Backing variable for <see cref="From" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> FromOption { get; private set; }

        /// <summary>
        /// Gets or Sets From
        /// </summary>
        [JsonPropertyName("from")]
        public DateOnly? From { get { return this.FromOption.Value; } set { this.FromOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Backing variable for <see cref="Rules" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<IpcRulesDraft> RulesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Rules
        /// </summary>
        [JsonPropertyName("rules")]
        public IpcRulesDraft Rules { get { return this.RulesOption.Value; } set { this.RulesOption = new Option<IpcRulesDraft>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Rules is appended as an object, so its own ToString decides what appears here.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IpcCreateDraft {\n");
            sb.Append("  To: ").Append(To).Append("\n");
            sb.Append("  From: ").Append(From).Append("\n");
            sb.Append("  Rules: ").Append(Rules).Append("\n");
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
            // No rules apply here; whether From comes before To is not checked on this model.
            yield break;
        }
    }
}
