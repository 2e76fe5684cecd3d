/*
 * Models platform policy settings (trial terms, payment channels, support contact, maintenance,
 * announcement and three optional settings) and converts them to and from JSON. The converter's
 * Read collects each known key into an Option slot. It then checks which keys must appear and
 * which may not be null, and passes the values to the constructor. Write and WriteProperties do
 * the reverse, leaving out optional keys whose Option is not set. The range and length rules live
 * only in Validate, which the converter never calls.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// The converter requires eight keys. Announcement's key must be present but its value may be null.
/// PriceVisibility, SiteLanguageByDevice and MeterUnsubscribed are optional and stored through
/// Option wrappers, so output can tell an absent value from a present one.
/// </summary>
public class PlatformPolicySettings : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PlatformPolicySettings" /> class.
    /// </summary>
    [JsonConstructor]
    public PlatformPolicySettings(bool trialEnabled, int trialDays, int trialSeats, List<PaymentChannel> paymentChannels, string supportWhatsApp, string supportHours, PlatformMaintenance maintenance, PlatformAnnouncement announcement = default, Option<PriceVisibility> priceVisibility = default, Option<bool?> siteLanguageByDevice = default, Option<bool?> meterUnsubscribed = default)
    {
        // Every argument is assigned without checks. Ranges are enforced only when Validate runs,
        // and nullness of the required references only by the converter.
        TrialEnabled = trialEnabled;
        TrialDays = trialDays;
        TrialSeats = trialSeats;
        PaymentChannels = paymentChannels;
        SupportWhatsApp = supportWhatsApp;
        SupportHours = supportHours;
        Maintenance = maintenance;
        // Announcement defaults to null when omitted, and WriteProperties then emits an explicit
        // JSON null for it rather than skipping the key.
        Announcement = announcement;
        // The Option itself is stored, so a caller passing default leaves these three unset and
        // WriteProperties omits their keys.
        PriceVisibilityOption = priceVisibility;
        SiteLanguageByDeviceOption = siteLanguageByDevice;
        MeterUnsubscribedOption = meterUnsubscribed;
    }

    [JsonPropertyName("trialEnabled")]
    public bool TrialEnabled { get; set; }

    [JsonPropertyName("trialDays")]
    public int TrialDays { get; set; }

    [JsonPropertyName("trialSeats")]
    public int TrialSeats { get; set; }

    /// <summary>
    /// Must be non-null to serialize: WriteProperties throws ArgumentNullException for null, and
    /// Read rejects a JSON null.
    /// </summary>
    [JsonPropertyName("paymentChannels")]
    public List<PaymentChannel> PaymentChannels { get; set; }

    /// <summary>
    /// Validate flags values longer than 16 characters; exactly 16 passes.
    /// </summary>
    [JsonPropertyName("supportWhatsApp")]
    public string SupportWhatsApp { get; set; }

    /// <summary>
    /// Validate flags values longer than 120 characters.
    /// </summary>
    [JsonPropertyName("supportHours")]
    public string SupportHours { get; set; }

    /// <summary>
    /// Must be non-null in both directions: Read rejects a JSON null and WriteProperties throws on
    /// null.
    /// </summary>
    [JsonPropertyName("maintenance")]
    public PlatformMaintenance Maintenance { get; set; }

    /// <summary>
    /// The only reference property allowed to be null: Read requires the key but accepts a null
    /// value, and WriteProperties writes null in that case.
    /// </summary>
    [JsonPropertyName("announcement")]
    public PlatformAnnouncement Announcement { get; set; }

    /// <summary>
    /// Used to track the state of PriceVisibility
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<PriceVisibility> PriceVisibilityOption { get; private set; }

    /// <summary>
    /// The getter reads through the Option and the setter replaces it, so assigning null still
    /// counts as set. WriteProperties treats a set-but-null PriceVisibility as an error.
    /// </summary>
    [JsonPropertyName("priceVisibility")]
    public PriceVisibility? PriceVisibility { get { return this.PriceVisibilityOption.Value; } set { this.PriceVisibilityOption = new(value); } }

    /// <summary>
    /// Used to track the state of SiteLanguageByDevice
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> SiteLanguageByDeviceOption { get; private set; }

    /// <summary>
    /// Same pattern as PriceVisibility: only a set Option causes the key to be written.
    /// </summary>
    [JsonPropertyName("siteLanguageByDevice")]
    public bool? SiteLanguageByDevice { get { return this.SiteLanguageByDeviceOption.Value; } set { this.SiteLanguageByDeviceOption = new(value); } }

    /// <summary>
    /// Used to track the state of MeterUnsubscribed
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> MeterUnsubscribedOption { get; private set; }

    /// <summary>
    /// Same Option-backed pattern; the key is written only once a value has been assigned or read.
    /// </summary>
    [JsonPropertyName("meterUnsubscribed")]
    public bool? MeterUnsubscribed { get { return this.MeterUnsubscribedOption.Value; } set { this.MeterUnsubscribedOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Builds one line per property in declaration order. Null values append nothing after the
        // label. The list contributes its own ToString result, which for List<T> is the type name,
        // not its items.
        StringBuilder sb = new StringBuilder();
        sb.Append("class PlatformPolicySettings {\n");
        sb.Append("  TrialEnabled: ").Append(TrialEnabled).Append("\n");
        sb.Append("  TrialDays: ").Append(TrialDays).Append("\n");
        sb.Append("  TrialSeats: ").Append(TrialSeats).Append("\n");
        sb.Append("  PaymentChannels: ").Append(PaymentChannels).Append("\n");
        sb.Append("  SupportWhatsApp: ").Append(SupportWhatsApp).Append("\n");
        sb.Append("  SupportHours: ").Append(SupportHours).Append("\n");
        sb.Append("  Maintenance: ").Append(Maintenance).Append("\n");
        sb.Append("  Announcement: ").Append(Announcement).Append("\n");
        sb.Append("  PriceVisibility: ").Append(PriceVisibility).Append("\n");
        sb.Append("  SiteLanguageByDevice: ").Append(SiteLanguageByDevice).Append("\n");
        sb.Append("  MeterUnsubscribed: ").Append(MeterUnsubscribed).Append("\n");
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
        // TrialDays (int) maximum
        if (this.TrialDays > (int)90)
        {
            // Example: TrialDays 91 yields only this result, because the minimum check below
            // cannot also fire. Each out-of-range integer therefore produces exactly one result.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TrialDays, must be a value less than or equal to 90.", new [] { "TrialDays" });
        }

        // TrialDays (int) minimum
        if (this.TrialDays < (int)1)
        {
            // TrialDays 0 or any negative value lands here; together with the maximum, the
            // accepted range is 1 to 90 inclusive.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TrialDays, must be a value greater than or equal to 1.", new [] { "TrialDays" });
        }

        // TrialSeats (int) maximum
        if (this.TrialSeats > (int)50)
        {
            // The accepted TrialSeats range is 1 to 50 inclusive, so 51 produces this result.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TrialSeats, must be a value less than or equal to 50.", new [] { "TrialSeats" });
        }

        // TrialSeats (int) minimum
        if (this.TrialSeats < (int)1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TrialSeats, must be a value greater than or equal to 1.", new [] { "TrialSeats" });
        }

        // SupportWhatsApp (string) maxLength
        if (this.SupportWhatsApp != null && this.SupportWhatsApp.Length > 16)
        {
            // A null SupportWhatsApp skips the length check entirely; a 17-character value
            // produces this result while 16 characters pass.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SupportWhatsApp, length must be less than 16.", new [] { "SupportWhatsApp" });
        }

        // SupportHours (string) maxLength
        if (this.SupportHours != null && this.SupportHours.Length > 120)
        {
            // Same rule with 120 as the largest accepted length, so 121 characters fail.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SupportHours, length must be less than 120.", new [] { "SupportHours" });
        }

        // Results are yielded lazily, so the checks run only as the caller enumerates; an empty
        // sequence means every rule passed.
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="PlatformPolicySettings" />
/// </summary>
public class PlatformPolicySettingsJsonConverter : JsonConverter<PlatformPolicySettings>
{
    /// <summary>
    /// Deserializes json to <see cref="PlatformPolicySettings" />
    /// </summary>
    public override PlatformPolicySettings Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Records the depth of the opening token so the loop can find its matching end token. It
        // also lets the loop tell this object's own keys, one level deeper, from keys of nested
        // values.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Any token other than an object or array start is rejected before reading further.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each slot starts as default and is replaced only when its key is seen. The IsSet checks
        // after the loop use this to tell a missing key from one that is present with a null
        // value.
        Option<bool?> trialEnabled = default;
        Option<int?> trialDays = default;
        Option<int?> trialSeats = default;
        Option<List<PaymentChannel>?> paymentChannels = default;
        Option<string?> supportWhatsApp = default;
        Option<string?> supportHours = default;
        Option<PlatformMaintenance?> maintenance = default;
        Option<PlatformAnnouncement?> announcement = default;
        Option<PriceVisibility?> priceVisibility = default;
        Option<bool?> siteLanguageByDevice = default;
        Option<bool?> meterUnsubscribed = default;

        while (utf8JsonReader.Read())
        {
            // Stops at the end token sitting at the starting depth; an EndObject closing a nested
            // value has a greater depth and is passed over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level below the start belong to this object. A name inside
            // the maintenance object, for example, is two levels down and is ignored here.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances onto the value token so each case reads the value, not the name.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "trialEnabled":
                        // A JSON null becomes a null bool? instead of reaching GetBoolean, so the
                        // check after the loop can reject it with ArgumentNullException.
                        trialEnabled = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "trialDays":
                        trialDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "trialSeats":
                        trialSeats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "paymentChannels":
                        // JsonSerializer.Deserialize consumes the whole array and leaves the
                        // reader on its closing token, so the outer loop resumes after it.
                        paymentChannels = new Option<List<PaymentChannel>?>(JsonSerializer.Deserialize<List<PaymentChannel>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "supportWhatsApp":
                        // GetString returns null for a JSON null token. The ! only quiets the
                        // compiler, and the null is rejected by the supportWhatsApp check after
                        // the loop.
                        supportWhatsApp = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "supportHours":
                        supportHours = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "maintenance":
                        maintenance = new Option<PlatformMaintenance?>(JsonSerializer.Deserialize<PlatformMaintenance>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "announcement":
                        announcement = new Option<PlatformAnnouncement?>(JsonSerializer.Deserialize<PlatformAnnouncement>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "priceVisibility":
                        priceVisibility = new Option<PriceVisibility?>(JsonSerializer.Deserialize<PriceVisibility>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "siteLanguageByDevice":
                        siteLanguageByDevice = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "meterUnsubscribed":
                        meterUnsubscribed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    // Unknown keys are not skipped explicitly; the loop keeps reading their value
                    // tokens. The depth tests keep any nested names or end tokens from being
                    // mistaken for this object's.
                    default:
                        break;
                }
            }
        }

        // The required-key checks come first, so a missing key throws ArgumentException while a
        // present null throws ArgumentNullException below. Announcement appears only in this first
        // group, so a null announcement is accepted.
        if (!trialEnabled.IsSet)
            throw new ArgumentException("Property is required for class PlatformPolicySettings.", nameof(trialEnabled));

        if (!trialDays.IsSet)
            throw new ArgumentException("Property is required for class PlatformPolicySettings.", nameof(trialDays));

        if (!trialSeats.IsSet)
            throw new ArgumentException("Property is required for class PlatformPolicySettings.", nameof(trialSeats));

        if (!paymentChannels.IsSet)
            throw new ArgumentException("Property is required for class PlatformPolicySettings.", nameof(paymentChannels));

        if (!supportWhatsApp.IsSet)
            throw new ArgumentException("Property is required for class PlatformPolicySettings.", nameof(supportWhatsApp));

        if (!supportHours.IsSet)
            throw new ArgumentException("Property is required for class PlatformPolicySettings.", nameof(supportHours));

        if (!maintenance.IsSet)
            throw new ArgumentException("Property is required for class PlatformPolicySettings.", nameof(maintenance));

        if (!announcement.IsSet)
            throw new ArgumentException("Property is required for class PlatformPolicySettings.", nameof(announcement));

        if (trialEnabled.IsSet && trialEnabled.Value == null)
            throw new ArgumentNullException(nameof(trialEnabled), "Property is not nullable for class PlatformPolicySettings.");

        if (trialDays.IsSet && trialDays.Value == null)
            throw new ArgumentNullException(nameof(trialDays), "Property is not nullable for class PlatformPolicySettings.");

        if (trialSeats.IsSet && trialSeats.Value == null)
            throw new ArgumentNullException(nameof(trialSeats), "Property is not nullable for class PlatformPolicySettings.");

        if (paymentChannels.IsSet && paymentChannels.Value == null)
            throw new ArgumentNullException(nameof(paymentChannels), "Property is not nullable for class PlatformPolicySettings.");

        if (supportWhatsApp.IsSet && supportWhatsApp.Value == null)
            throw new ArgumentNullException(nameof(supportWhatsApp), "Property is not nullable for class PlatformPolicySettings.");

        if (supportHours.IsSet && supportHours.Value == null)
            throw new ArgumentNullException(nameof(supportHours), "Property is not nullable for class PlatformPolicySettings.");

        if (maintenance.IsSet && maintenance.Value == null)
            throw new ArgumentNullException(nameof(maintenance), "Property is not nullable for class PlatformPolicySettings.");

        // Optional keys may be absent, but when present they must not be null.
        if (priceVisibility.IsSet && priceVisibility.Value == null)
            throw new ArgumentNullException(nameof(priceVisibility), "Property is not nullable for class PlatformPolicySettings.");

        if (siteLanguageByDevice.IsSet && siteLanguageByDevice.Value == null)
            throw new ArgumentNullException(nameof(siteLanguageByDevice), "Property is not nullable for class PlatformPolicySettings.");

        if (meterUnsubscribed.IsSet && meterUnsubscribed.Value == null)
            throw new ArgumentNullException(nameof(meterUnsubscribed), "Property is not nullable for class PlatformPolicySettings.");

        // The .Value.Value unwraps both the Option and the Nullable, and the checks above
        // guarantee a value is there. The three optional Options are passed through unchanged, so
        // absent keys stay unset on the result.
        return new PlatformPolicySettings(trialEnabled.Value.Value, trialDays.Value.Value, trialSeats.Value.Value, paymentChannels.Value!, supportWhatsApp.Value!, supportHours.Value!, maintenance.Value!, announcement.Value!, priceVisibility, siteLanguageByDevice, meterUnsubscribed);
    }

    /// <summary>
    /// Serializes a <see cref="PlatformPolicySettings" />
    /// </summary>
    public override void Write(Utf8JsonWriter writer, PlatformPolicySettings platformPolicySettings, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write only wraps WriteProperties in braces; WriteProperties is public so the same
        // properties can be emitted into an object the caller has already opened.
        writer.WriteStartObject();

        WriteProperties(writer, platformPolicySettings, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PlatformPolicySettings" />
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, PlatformPolicySettings platformPolicySettings, JsonSerializerOptions jsonSerializerOptions)
    {
        // All null checks run before any property is written, so a failure here adds no partial
        // properties to the output.
        if (platformPolicySettings.PaymentChannels == null)
            throw new ArgumentNullException(nameof(platformPolicySettings.PaymentChannels), "Property is required for class PlatformPolicySettings.");

        if (platformPolicySettings.SupportWhatsApp == null)
            throw new ArgumentNullException(nameof(platformPolicySettings.SupportWhatsApp), "Property is required for class PlatformPolicySettings.");

        if (platformPolicySettings.SupportHours == null)
            throw new ArgumentNullException(nameof(platformPolicySettings.SupportHours), "Property is required for class PlatformPolicySettings.");

        if (platformPolicySettings.Maintenance == null)
            throw new ArgumentNullException(nameof(platformPolicySettings.Maintenance), "Property is required for class PlatformPolicySettings.");

        // An unset PriceVisibility is simply omitted; only one explicitly set to null throws.
        if (platformPolicySettings.PriceVisibilityOption.IsSet && platformPolicySettings.PriceVisibility == null)
            throw new ArgumentNullException(nameof(platformPolicySettings.PriceVisibility), "Property is required for class PlatformPolicySettings.");

        // Value-type properties are written unchanged; the Validate ranges are not checked here,
        // so TrialDays 0 is serialized as 0.
        writer.WriteBoolean("trialEnabled", platformPolicySettings.TrialEnabled);

        writer.WriteNumber("trialDays", platformPolicySettings.TrialDays);

        writer.WriteNumber("trialSeats", platformPolicySettings.TrialSeats);

        writer.WritePropertyName("paymentChannels");
        JsonSerializer.Serialize(writer, platformPolicySettings.PaymentChannels, jsonSerializerOptions);
        writer.WriteString("supportWhatsApp", platformPolicySettings.SupportWhatsApp);

        writer.WriteString("supportHours", platformPolicySettings.SupportHours);

        writer.WritePropertyName("maintenance");
        JsonSerializer.Serialize(writer, platformPolicySettings.Maintenance, jsonSerializerOptions);
        // Announcement is the one key written even when null, as an explicit JSON null, matching
        // Read, which requires the key but allows null.
        if (platformPolicySettings.Announcement != null)
        {
            writer.WritePropertyName("announcement");
            JsonSerializer.Serialize(writer, platformPolicySettings.Announcement, jsonSerializerOptions);
        }
        else
        {
            writer.WriteNull("announcement");
        }
        // Optional keys appear in the output only when their Option is set, so an object read
        // without priceVisibility is written back without it.
        if (platformPolicySettings.PriceVisibilityOption.IsSet)
        {
            writer.WritePropertyName("priceVisibility");
            JsonSerializer.Serialize(writer, platformPolicySettings.PriceVisibility, jsonSerializerOptions);
        }
        // The flag is written only when set; an unset Option leaves the key out entirely.
        if (platformPolicySettings.SiteLanguageByDeviceOption.IsSet)
            writer.WriteBoolean("siteLanguageByDevice", platformPolicySettings.SiteLanguageByDeviceOption.Value!.Value);

        // The same rule applies to meterUnsubscribed, the last key written.
        if (platformPolicySettings.MeterUnsubscribedOption.IsSet)
            writer.WriteBoolean("meterUnsubscribed", platformPolicySettings.MeterUnsubscribedOption.Value!.Value);
    }
}
