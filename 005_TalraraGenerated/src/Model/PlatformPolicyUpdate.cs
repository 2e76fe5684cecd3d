using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
namespace Talrara.Generated.Model
{
    /// <summary>
    /// تحديث السياسات التشغيلية العامة (روابط Sadad، الدعم، الإعلان، الصيانة).
    /// </summary>
    public class PlatformPolicyUpdate : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlatformPolicyUpdate" /> class.
        /// </summary>
        /// <param name="reason">reason</param>
        /// <param name="trialEnabled">تحديث مفاتيح السياسة (optional).</param>
        /// <param name="trialDays">trialDays (optional).</param>
        /// <param name="trialSeats">trialSeats (optional).</param>
        /// <param name="paymentChannels">paymentChannels (optional).</param>
        /// <param name="supportWhatsApp">supportWhatsApp (optional).</param>
        /// <param name="supportHours">supportHours (optional).</param>
        /// <param name="announcement">announcement (optional).</param>
        /// <param name="clearAnnouncement">clearAnnouncement (optional).</param>
        /// <param name="maintenance">maintenance (optional).</param>
        /// <param name="priceVisibility">priceVisibility (optional).</param>
        /// <param name="siteLanguageByDevice">siteLanguageByDevice (optional).</param>
        /// <param name="meterUnsubscribed">meterUnsubscribed (optional).</param>
        [JsonConstructor]
        public PlatformPolicyUpdate(string reason, Option<bool?> trialEnabled = default, Option<int?> trialDays = default, Option<int?> trialSeats = default, Option<List<PaymentChannel>> paymentChannels = default, Option<string> supportWhatsApp = default, Option<string> supportHours = default, Option<PlatformAnnouncement> announcement = default, Option<bool?> clearAnnouncement = default, Option<PlatformMaintenance> maintenance = default, Option<PriceVisibility> priceVisibility = default, Option<bool?> siteLanguageByDevice = default, Option<bool?> meterUnsubscribed = default)
        {
            // Reason is assigned directly, with no Option wrapper, so it always counts as present.
            // Only the JSON reader enforces that it is non-null; a null passed here surfaces later
            // in Validate (skipped) or in WriteProperties (throws).
            Reason = reason;
            // Each optional argument keeps its IsSet state as given. An argument left at default
            // stays unset and is omitted on write, while one explicitly set to null stays set, so
            // the caller can tell "not sent" apart from "sent as null".
            TrialEnabledOption = trialEnabled;
            TrialDaysOption = trialDays;
            TrialSeatsOption = trialSeats;
            PaymentChannelsOption = paymentChannels;
            SupportWhatsAppOption = supportWhatsApp;
            SupportHoursOption = supportHours;
            AnnouncementOption = announcement;
            ClearAnnouncementOption = clearAnnouncement;
            MaintenanceOption = maintenance;
            PriceVisibilityOption = priceVisibility;
            SiteLanguageByDeviceOption = siteLanguageByDevice;
            MeterUnsubscribedOption = meterUnsubscribed;
        }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Used to track the state of TrialEnabled
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> TrialEnabledOption { get; private set; }

        /// <summary>
        /// تحديث مفاتيح السياسة
        /// </summary>
        /// <value>تحديث مفاتيح السياسة</value>
        [JsonPropertyName("trialEnabled")]
        public bool? TrialEnabled { get { return this.TrialEnabledOption.Value; } set { this.TrialEnabledOption = new Option<bool?>(value); } }
        
        /// <summary>
        /// Used to track the state of TrialDays
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> TrialDaysOption { get; private set; }

        /// <summary>
        /// Gets or Sets TrialDays
        /// </summary>
        [JsonPropertyName("trialDays")]
        public int? TrialDays { get { return this.TrialDaysOption.Value; } set { this.TrialDaysOption = new Option<int?>(value); } }
        
        /// <summary>
        /// Used to track the state of TrialSeats
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> TrialSeatsOption { get; private set; }

        /// <summary>
        /// Gets or Sets TrialSeats
        /// </summary>
        [JsonPropertyName("trialSeats")]
        public int? TrialSeats { get { return this.TrialSeatsOption.Value; } set { this.TrialSeatsOption = new Option<int?>(value); } }
        
        /// <summary>
        /// Used to track the state of PaymentChannels
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<PaymentChannel>> PaymentChannelsOption { get; private set; }

        /// <summary>
        /// Gets or Sets PaymentChannels
        /// </summary>
        [JsonPropertyName("paymentChannels")]
        public List<PaymentChannel> PaymentChannels { get { return this.PaymentChannelsOption.Value; } set { this.PaymentChannelsOption = new Option<List<PaymentChannel>>(value); } }
        
        /// <summary>
        /// Used to track the state of SupportWhatsApp
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SupportWhatsAppOption { get; private set; }

        /// <summary>
        /// Gets or Sets SupportWhatsApp
        /// </summary>
        [JsonPropertyName("supportWhatsApp")]
        public string SupportWhatsApp { get { return this.SupportWhatsAppOption.Value; } set { this.SupportWhatsAppOption = new Option<string>(value); } }
        
        /// <summary>
        /// Used to track the state of SupportHours
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SupportHoursOption { get; private set; }

        /// <summary>
        /// Gets or Sets SupportHours
        /// </summary>
        [JsonPropertyName("supportHours")]
        public string SupportHours { get { return this.SupportHoursOption.Value; } set { this.SupportHoursOption = new Option<string>(value); } }
        
        /// <summary>
        /// Used to track the state of Announcement
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PlatformAnnouncement> AnnouncementOption { get; private set; }

        /// <summary>
        /// Gets or Sets Announcement
        /// </summary>
        [JsonPropertyName("announcement")]
        public PlatformAnnouncement Announcement { get { return this.AnnouncementOption.Value; } set { this.AnnouncementOption = new Option<PlatformAnnouncement>(value); } }
        
        /// <summary>
        /// Used to track the state of ClearAnnouncement
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ClearAnnouncementOption { get; private set; }

        /// <summary>
        /// Gets or Sets ClearAnnouncement
        /// </summary>
        [JsonPropertyName("clearAnnouncement")]
        public bool? ClearAnnouncement { get { return this.ClearAnnouncementOption.Value; } set { this.ClearAnnouncementOption = new Option<bool?>(value); } }
        
        /// <summary>
        /// Used to track the state of Maintenance
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PlatformMaintenance> MaintenanceOption { get; private set; }

        /// <summary>
        /// Gets or Sets Maintenance
        /// </summary>
        [JsonPropertyName("maintenance")]
        public PlatformMaintenance Maintenance { get { return this.MaintenanceOption.Value; } set { this.MaintenanceOption = new Option<PlatformMaintenance>(value); } }
        
        /// <summary>
        /// Used to track the state of PriceVisibility
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PriceVisibility> PriceVisibilityOption { get; private set; }

        /// <summary>
        /// Gets or Sets PriceVisibility
        /// </summary>
        [JsonPropertyName("priceVisibility")]
        public PriceVisibility PriceVisibility { get { return this.PriceVisibilityOption.Value; } set { this.PriceVisibilityOption = new Option<PriceVisibility>(value); } }
        
        /// <summary>
        /// Used to track the state of SiteLanguageByDevice
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SiteLanguageByDeviceOption { get; private set; }

        /// <summary>
        /// Gets or Sets SiteLanguageByDevice
        /// </summary>
        [JsonPropertyName("siteLanguageByDevice")]
        public bool? SiteLanguageByDevice { get { return this.SiteLanguageByDeviceOption.Value; } set { this.SiteLanguageByDeviceOption = new Option<bool?>(value); } }
        
        /// <summary>
        /// Used to track the state of MeterUnsubscribed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> MeterUnsubscribedOption { get; private set; }

        /// <summary>
        /// Gets or Sets MeterUnsubscribed
        /// </summary>
        [JsonPropertyName("meterUnsubscribed")]
        public bool? MeterUnsubscribed { get { return this.MeterUnsubscribedOption.Value; } set { this.MeterUnsubscribedOption = new Option<bool?>(value); } }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Unset and null fields both print as an empty value after the label, so this text
            // cannot show whether a field was supplied. PaymentChannels is appended through the
            // list's own ToString, not as its elements.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PlatformPolicyUpdate {\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  TrialEnabled: ").Append(TrialEnabled).Append("\n");
            sb.Append("  TrialDays: ").Append(TrialDays).Append("\n");
            sb.Append("  TrialSeats: ").Append(TrialSeats).Append("\n");
            sb.Append("  PaymentChannels: ").Append(PaymentChannels).Append("\n");
            sb.Append("  SupportWhatsApp: ").Append(SupportWhatsApp).Append("\n");
            sb.Append("  SupportHours: ").Append(SupportHours).Append("\n");
            sb.Append("  Announcement: ").Append(Announcement).Append("\n");
            sb.Append("  ClearAnnouncement: ").Append(ClearAnnouncement).Append("\n");
            sb.Append("  Maintenance: ").Append(Maintenance).Append("\n");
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
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Length checks skip a null Reason, so a null Reason yields no validation error here.
            // Reason has no Option, so it is checked whenever non-null.
            if (this.Reason != null && this.Reason.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            // The check rejects only lengths below 8, so 8 itself passes even though the message
            // says "greater than 8". Example: a 7-character reason fails, and an 8-character one
            // passes.
            if (this.Reason != null && this.Reason.Length < 8)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be greater than 8.", new [] { "Reason" });
            }

            // TrialDays (int?) maximum
            if(this.TrialDaysOption.IsSet && this.TrialDays > (int?)90)
            {
                // A lifted comparison with a null TrialDays is false, so a field that is set but
                // null passes both range checks. Valid values are 1 to 90 inclusive: 0 and 91
                // fail, and 1 and 90 pass.
                yield return new ValidationResult("Invalid value for TrialDays, must be a value less than or equal to 90.", new [] { "TrialDays" });
            }

            // TrialDays (int?) minimum
            if(this.TrialDaysOption.IsSet && this.TrialDays < (int?)1)
            {
                yield return new ValidationResult("Invalid value for TrialDays, must be a value greater than or equal to 1.", new [] { "TrialDays" });
            }

            // TrialSeats (int?) maximum
            if(this.TrialSeatsOption.IsSet && this.TrialSeats > (int?)50)
            {
                // The same rules apply to TrialSeats, with an inclusive range of 1 to 50. A
                // set-but-null value is not flagged here; only the JSON reader rejects it.
                yield return new ValidationResult("Invalid value for TrialSeats, must be a value less than or equal to 50.", new [] { "TrialSeats" });
            }

            // TrialSeats (int?) minimum
            if(this.TrialSeatsOption.IsSet && this.TrialSeats < (int?)1)
            {
                yield return new ValidationResult("Invalid value for TrialSeats, must be a value greater than or equal to 1.", new [] { "TrialSeats" });
            }

            // A length of exactly 20 passes, although the message says "less than 20". An empty
            // string passes too, because no minimum is enforced.
            if (this.SupportWhatsApp != null && this.SupportWhatsApp.Length > 20)
            {
                yield return new ValidationResult("Invalid value for SupportWhatsApp, length must be less than 20.", new [] { "SupportWhatsApp" });
            }

            // A length of exactly 120 passes; only 121 characters and above are rejected.
            if (this.SupportHours != null && this.SupportHours.Length > 120)
            {
                yield return new ValidationResult("Invalid value for SupportHours, length must be less than 120.", new [] { "SupportHours" });
            }

            // No rules are applied to PaymentChannels, Announcement, Maintenance, PriceVisibility
            // or the boolean flags. Any nested validation must come from those types themselves.
            yield break;
        }
    }
}
