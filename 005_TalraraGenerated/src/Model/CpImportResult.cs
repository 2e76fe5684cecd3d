namespace Talrara.Generated.Model 
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Talrara.Generated.Client;

    public partial class CpImportResult : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpImportResult" /> class.
        /// </summary>
        [JsonConstructor]
        public CpImportResult(int created, int alreadyImported, int flagged, int questioned, string iqd, string fileSha, Option<int?> firstNo = default, Option<int?> lastNo = default)
        {
            // Iqd is stored as given; its digits-only pattern is checked only when validation
            // runs, not here.
            Created = created;
            AlreadyImported = alreadyImported;
            Flagged = flagged;
            Questioned = questioned;
            Iqd = iqd;
            FileSha = fileSha;
            // Keeping the option, not just the value, tells an omitted firstNo or lastNo apart
            // from an explicit null when writing.
            FirstNoOption = firstNo;
            LastNoOption = lastNo;
        }
    
        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [JsonPropertyName("created")]
        public int Created { get; set; }

        /// <summary>
        /// Gets or Sets AlreadyImported
        /// </summary>
        [JsonPropertyName("alreadyImported")]
        public int AlreadyImported { get; set; }

        /// <summary>
        /// Gets or Sets Flagged
        /// </summary>
        [JsonPropertyName("flagged")]
        public int Flagged { get; set; }

        /// <summary>
        /// Gets or Sets Questioned
        /// </summary>
        [JsonPropertyName("questioned")]
        public int Questioned { get; set; }

        /// <summary>
        /// Gets or Sets Iqd
        /// </summary>
        [JsonPropertyName("iqd")]
        public string Iqd { get; set; }

        /// <summary>
        /// Gets or Sets FileSha
        /// </summary>
        [JsonPropertyName("fileSha")]
        public string FileSha { get; set; }

        /// <summary>
        /// Used to track the state of FirstNo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> FirstNoOption { get; private set; }
        /// <summary>
        /// Gets or Sets FirstNo
        /// </summary>
        [JsonPropertyName("firstNo")]
        public int? FirstNo { get { return this.FirstNoOption.Value; } set { this.FirstNoOption = new Option<int?>(value); } }

        /// <summary>
        /// Used to track the state of LastNo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> LastNoOption { get; private set; }
        /// <summary>
        /// Gets or Sets LastNo
        /// </summary>
        [JsonPropertyName("lastNo")]
        public int? LastNo { get { return this.LastNoOption.Value; } set { this.LastNoOption = new Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpImportResult {\n");
            sb.Append("  Created: ").Append(Created).Append("\n");
            sb.Append("  AlreadyImported: ").Append(AlreadyImported).Append("\n");
            sb.Append("  Flagged: ").Append(Flagged).Append("\n");
            sb.Append("  Questioned: ").Append(Questioned).Append("\n");
            sb.Append("  Iqd: ").Append(Iqd).Append("\n");
            sb.Append("  FileSha: ").Append(FileSha).Append("\n");
            // An unset or null FirstNo or LastNo appends nothing, so both print as an empty value.
            sb.Append("  FirstNo: ").Append(FirstNo).Append("\n");
            sb.Append("  LastNo: ").Append(LastNo).Append("\n");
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
            // Iqd (string) pattern
			if(this.Iqd != null)
			{
				// Iqd must be a whole number in text, optionally negative: "-1500" and "42" pass,
				// while "1.5", "+7", "1 000" and "" fail.
				System.Text.RegularExpressions.Regex regexIqd = new System.Text.RegularExpressions.Regex(@"^-?\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
				if (!regexIqd.Match(this.Iqd).Success)
				{
					// The message embeds the pattern text, since a Regex converts to its pattern
					// string.
					yield return new ValidationResult($"Invalid value for Iqd, must match a pattern of {regexIqd}", new [] { "Iqd" });
				}
			}

            // An Iqd of null produces no result here; null is rejected only when writing.
            yield break;
        }
    }
}
