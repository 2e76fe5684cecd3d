namespace Talrara.Generated.Model;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// PlatformAnnouncement
/// </summary>
public class PlatformAnnouncement : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PlatformAnnouncement" /> class.
    /// </summary>
    /// <param name="textAr">textAr.</param>
    /// <param name="textEn">textEn.</param>
    /// <param name="severity">severity.</param>
    /// <param name="startsAt">startsAt.</param>
    /// <param name="endsAt">endsAt.</param>
    /// <param name="audience">audience.</param>
    [JsonConstructor]
    public PlatformAnnouncement(string textAr, Client.Option<string?> textEn = default, Client.Option<string?> severity = default, Client.Option<DateTimeOffset?> startsAt = default, Client.Option<DateTimeOffset?> endsAt = default, Client.Option<string?> audience = default)
    {
        // TextAr is stored as given, without a null check; the converter enforces it when reading
        // and writing.
        TextAr = textAr;
        // Each Option records whether a value was supplied, so leaving a field out and setting it
        // to null can be told apart when it is written.
        TextEnOption = textEn;
        SeverityOption = severity;
        StartsAtOption = startsAt;
        EndsAtOption = endsAt;
        AudienceOption = audience;
    }

    /// <summary>
    /// Gets or Sets TextAr
    /// </summary>
    [JsonPropertyName("textAr")]
    public string TextAr { get; set; }

    /// <summary>
    /// Used to track the state of TextEn
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Client.Option<string?> TextEnOption { get; private set; }

    /// <summary>
    /// Gets or Sets TextEn
    /// </summary>
    [JsonPropertyName("textEn")]
    public string? TextEn { get { return this.TextEnOption.Value; } set { this.TextEnOption = new(value); } }

    /// <summary>
    /// Used to track the state of Severity
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Client.Option<string?> SeverityOption { get; private set; }

    /// <summary>
    /// Gets or Sets Severity
    /// </summary>
    [JsonPropertyName("severity")]
    public string? Severity { get { return this.SeverityOption.Value; } set { this.SeverityOption = new(value); } }

    /// <summary>
    /// Used to track the state of StartsAt
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Client.Option<DateTimeOffset?> StartsAtOption { get; private set; }

    /// <summary>
    /// Gets or Sets StartsAt
    /// </summary>
    [JsonPropertyName("startsAt")]
    public DateTimeOffset? StartsAt { get { return this.StartsAtOption.Value; } set { this.StartsAtOption = new(value); } }

    /// <summary>
    /// Used to track the state of EndsAt
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Client.Option<DateTimeOffset?> EndsAtOption { get; private set; }

    /// <summary>
    /// Gets or Sets EndsAt
    /// </summary>
    [JsonPropertyName("endsAt")]
    public DateTimeOffset? EndsAt { get { return this.EndsAtOption.Value; } set { this.EndsAtOption = new(value); } }

    /// <summary>
    /// Used to track the state of Audience
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Client.Option<string?> AudienceOption { get; private set; }

    /// <summary>
    /// Gets or Sets Audience
    /// </summary>
    [JsonPropertyName("audience")]
    public string? Audience { get { return this.AudienceOption.Value; } set { this.AudienceOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class PlatformAnnouncement {\n");
        sb.Append("  TextAr: ").Append(TextAr).Append("\n");
        sb.Append("  TextEn: ").Append(TextEn).Append("\n");
        sb.Append("  Severity: ").Append(Severity).Append("\n");
        // A null StartsAt or EndsAt appends nothing, so the line ends right after the label.
        sb.Append("  StartsAt: ").Append(StartsAt).Append("\n");
        sb.Append("  EndsAt: ").Append(EndsAt).Append("\n");
        sb.Append("  Audience: ").Append(Audience).Append("\n");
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
        // A length of exactly 500 passes; only 501 or more fails, even though the message says
        // "less than".
        if (this.TextAr != null && this.TextAr.Length > 500)
        {
            yield return new ValidationResult($"Invalid value for TextAr, length must be less than 500.", [ "TextAr" ]);
        }

        // This fires only for an empty string, since a length below 1 can only be 0; one character
        // is enough to pass.
        if (this.TextAr != null && this.TextAr.Length < 1)
        {
            yield return new ValidationResult($"Invalid value for TextAr, length must be greater than 1.", [ "TextAr" ]);
        }

        // TextEn has an upper limit only, so an empty English text passes validation.
        if (this.TextEn != null && this.TextEn.Length > 500)
        {
            yield return new ValidationResult($"Invalid value for TextEn, length must be less than 500.", [ "TextEn" ]);
        }

        // Like TextEn, Severity has only a maximum; 20 characters are allowed, 21 are not.
        if (this.Severity != null && this.Severity.Length > 20)
        {
            yield return new ValidationResult($"Invalid value for Severity, length must be less than 20.", [ "Severity" ]);
        }

        // Audience may be up to 40 characters, with no minimum.
        if (this.Audience != null && this.Audience.Length > 40)
        {
            yield return new ValidationResult($"Invalid value for Audience, length must be less than 40.", [ "Audience" ]);
        }

        // This runs only when validation is called; the constructor and setters never enforce
        // these limits.
        yield break;
    }
}
