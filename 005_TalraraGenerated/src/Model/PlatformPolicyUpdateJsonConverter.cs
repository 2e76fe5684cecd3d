/*
 * Converts PlatformPolicyUpdate to and from JSON with System.Text.Json while keeping track of
 * which optional properties were actually present. Read walks the tokens at a single depth and
 * stores each known property in a local Option. It then requires "reason", rejects any property
 * sent as an explicit JSON null, and hands the Option values themselves to the constructor, so
 * absence is carried into the model rather than collapsed into null. Write opens an object and
 * delegates to WriteProperties. WriteProperties runs its null checks first, then writes "reason"
 * and only those optional properties whose Option reports IsSet, so a round trip omits what the
 * input omitted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
namespace Talrara.Generated.Model
{
    /// <summary>
    /// PlatformPolicyUpdateJsonConverter
    /// </summary>
    public class PlatformPolicyUpdateJsonConverter : JsonConverter<PlatformPolicyUpdate>
    {
        /// <summary>
        /// Deserializes json to <see cref="PlatformPolicyUpdate"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PlatformPolicyUpdate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop find the token that closes this value. It also lets
            // the loop accept only property names that sit directly inside it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. A bare string, number or null token at
            // this position throws JsonException before any property is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default and stays unset unless its property name appears.
            // WriteProperties later relies on that unset state to leave the property out of the
            // output.
            Option<string> reason = default;
            Option<bool?> trialEnabled = default;
            Option<int?> trialDays = default;
            Option<int?> trialSeats = default;
            Option<List<PaymentChannel>> paymentChannels = default;
            Option<string> supportWhatsApp = default;
            Option<string> supportHours = default;
            Option<PlatformAnnouncement> announcement = default;
            Option<bool?> clearAnnouncement = default;
            Option<PlatformMaintenance> maintenance = default;
            Option<PriceVisibility> priceVisibility = default;
            Option<bool?> siteLanguageByDevice = default;
            Option<bool?> meterUnsubscribed = default;
        
            // Nested objects and arrays of known properties are consumed by
            // JsonSerializer.Deserialize inside the switch, so the reader resumes after them.
            // Tokens inside the values of unknown properties are stepped over one by one here.
            while (utf8JsonReader.Read())
            {
                // The loop stops at the closing brace that matches the opening one. For example,
                // an opening brace at depth 0 is closed by a brace also reported at depth 0, while
                // braces of nested values report deeper depths and do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Top-level property names report one more than the starting depth. If the object
                // starts at depth 0, its names are at depth 1. A name inside an unknown nested
                // object would be at depth 2, so it fails this check and cannot be mistaken for a
                // top-level property.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name onto its value token, which
                    // every case below expects to read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "reason":
                            // GetString returns null for a JSON null token. The null-forgiving
                            // operator only quiets the compiler, and the null is rejected by the
                            // checks after the loop.
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "trialEnabled":
                            // A JSON null is stored as a set Option holding null, which the later
                            // checks turn into an exception. Any token that is neither a boolean
                            // nor null makes GetBoolean throw.
                            trialEnabled = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "trialDays":
                            // GetInt32 throws when the token is not a number, and also for a
                            // number with a fraction or one outside the Int32 range, such as 1.5
                            // or 3000000000.
                            trialDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "trialSeats":
                            trialSeats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "paymentChannels":
                            // Deserialize reads the whole array and leaves the reader on its
                            // closing token. The registered options are passed along, so any
                            // converters configured for PaymentChannel are applied.
                            paymentChannels = new Option<List<PaymentChannel>>(JsonSerializer.Deserialize<List<PaymentChannel>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "supportWhatsApp":
                            supportWhatsApp = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "supportHours":
                            supportHours = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "announcement":
                            announcement = new Option<PlatformAnnouncement>(JsonSerializer.Deserialize<PlatformAnnouncement>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "clearAnnouncement":
                            clearAnnouncement = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "maintenance":
                            maintenance = new Option<PlatformMaintenance>(JsonSerializer.Deserialize<PlatformMaintenance>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "priceVisibility":
                            priceVisibility = new Option<PriceVisibility>(JsonSerializer.Deserialize<PriceVisibility>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "siteLanguageByDevice":
                            siteLanguageByDevice = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "meterUnsubscribed":
                            meterUnsubscribed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unrecognised property names are ignored. Their values are skipped by the
                        // surrounding loop rather than causing an error.
                        default:
                            break;
                    }
                }
            }

            // "reason" is the only required property. When it is missing, this throws
            // ArgumentException rather than JsonException.
            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class PlatformPolicyUpdate.", nameof(reason));

            // From here on, a property may be absent, but any property that is present must not be
            // JSON null. For example, {"reason":"abcdefgh","trialDays":null} throws
            // ArgumentNullException naming trialDays.
            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException("reason", "Property is not nullable for class PlatformPolicyUpdate.");

            if (trialEnabled.IsSet && trialEnabled.Value == null)
                throw new ArgumentNullException("trialEnabled", "Property is not nullable for class PlatformPolicyUpdate.");

            if (trialDays.IsSet && trialDays.Value == null)
                throw new ArgumentNullException("trialDays", "Property is not nullable for class PlatformPolicyUpdate.");

            if (trialSeats.IsSet && trialSeats.Value == null)
                throw new ArgumentNullException("trialSeats", "Property is not nullable for class PlatformPolicyUpdate.");

            if (paymentChannels.IsSet && paymentChannels.Value == null)
                throw new ArgumentNullException("paymentChannels", "Property is not nullable for class PlatformPolicyUpdate.");

            if (supportWhatsApp.IsSet && supportWhatsApp.Value == null)
                throw new ArgumentNullException("supportWhatsApp", "Property is not nullable for class PlatformPolicyUpdate.");

            if (supportHours.IsSet && supportHours.Value == null)
                throw new ArgumentNullException("supportHours", "Property is not nullable for class PlatformPolicyUpdate.");

            if (announcement.IsSet && announcement.Value == null)
                throw new ArgumentNullException("announcement", "Property is not nullable for class PlatformPolicyUpdate.");

            if (clearAnnouncement.IsSet && clearAnnouncement.Value == null)
                throw new ArgumentNullException("clearAnnouncement", "Property is not nullable for class PlatformPolicyUpdate.");

            if (maintenance.IsSet && maintenance.Value == null)
                throw new ArgumentNullException("maintenance", "Property is not nullable for class PlatformPolicyUpdate.");

            if (priceVisibility.IsSet && priceVisibility.Value == null)
                throw new ArgumentNullException("priceVisibility", "Property is not nullable for class PlatformPolicyUpdate.");

            if (siteLanguageByDevice.IsSet && siteLanguageByDevice.Value == null)
                throw new ArgumentNullException("siteLanguageByDevice", "Property is not nullable for class PlatformPolicyUpdate.");

            if (meterUnsubscribed.IsSet && meterUnsubscribed.Value == null)
                throw new ArgumentNullException("meterUnsubscribed", "Property is not nullable for class PlatformPolicyUpdate.");
        
            // The Option wrappers are passed unchanged instead of their values, so properties that
            // never appeared remain unset in the constructed model.
            return new PlatformPolicyUpdate(reason.Value!, trialEnabled, trialDays, trialSeats, paymentChannels, supportWhatsApp, supportHours, announcement, clearAnnouncement, maintenance, priceVisibility, siteLanguageByDevice, meterUnsubscribed);
        }

        /// <summary>
        /// Serializes a <see cref="PlatformPolicyUpdate"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="platformPolicyUpdate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PlatformPolicyUpdate platformPolicyUpdate, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Every property is written between this object's start and end, with WriteProperties
            // supplying the contents.
            WriteProperties(writer, platformPolicyUpdate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="PlatformPolicyUpdate"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="platformPolicyUpdate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PlatformPolicyUpdate platformPolicyUpdate, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before any property is written. A failing model therefore throws
            // after the opening brace but before any name or value. Reason must be non-null
            // whether or not it was set. The reference-typed optionals are checked only when their
            // Option is set.
            if (platformPolicyUpdate.Reason == null)
                throw new ArgumentNullException(nameof(platformPolicyUpdate.Reason), "Property is required for class PlatformPolicyUpdate.");

            if (platformPolicyUpdate.PaymentChannelsOption.IsSet && platformPolicyUpdate.PaymentChannels == null)
                throw new ArgumentNullException(nameof(platformPolicyUpdate.PaymentChannels), "Property is required for class PlatformPolicyUpdate.");

            if (platformPolicyUpdate.SupportWhatsAppOption.IsSet && platformPolicyUpdate.SupportWhatsApp == null)
                throw new ArgumentNullException(nameof(platformPolicyUpdate.SupportWhatsApp), "Property is required for class PlatformPolicyUpdate.");

            if (platformPolicyUpdate.SupportHoursOption.IsSet && platformPolicyUpdate.SupportHours == null)
                throw new ArgumentNullException(nameof(platformPolicyUpdate.SupportHours), "Property is required for class PlatformPolicyUpdate.");

            if (platformPolicyUpdate.AnnouncementOption.IsSet && platformPolicyUpdate.Announcement == null)
                throw new ArgumentNullException(nameof(platformPolicyUpdate.Announcement), "Property is required for class PlatformPolicyUpdate.");

            if (platformPolicyUpdate.MaintenanceOption.IsSet && platformPolicyUpdate.Maintenance == null)
                throw new ArgumentNullException(nameof(platformPolicyUpdate.Maintenance), "Property is required for class PlatformPolicyUpdate.");

            if (platformPolicyUpdate.PriceVisibilityOption.IsSet && platformPolicyUpdate.PriceVisibility == null)
                throw new ArgumentNullException(nameof(platformPolicyUpdate.PriceVisibility), "Property is required for class PlatformPolicyUpdate.");

            // "reason" is written unconditionally and first, which mirrors its required status in
            // Read.
            writer.WriteString("reason", platformPolicyUpdate.Reason);

            // Value!.Value unwraps the nullable bool. A set Option holding null would throw
            // InvalidOperationException here, because the checks above cover only reference types.
            // The same pattern is used for each of the other boolean and integer properties below.
            if (platformPolicyUpdate.TrialEnabledOption.IsSet)
                writer.WriteBoolean("trialEnabled", platformPolicyUpdate.TrialEnabledOption.Value!.Value);

            if (platformPolicyUpdate.TrialDaysOption.IsSet)
                writer.WriteNumber("trialDays", platformPolicyUpdate.TrialDaysOption.Value!.Value);

            if (platformPolicyUpdate.TrialSeatsOption.IsSet)
                writer.WriteNumber("trialSeats", platformPolicyUpdate.TrialSeatsOption.Value!.Value);

            // Lists and nested models go through JsonSerializer with the same options. This writes
            // the property name first and then the serialized value, so any registered converters
            // for these types take part.
            if (platformPolicyUpdate.PaymentChannelsOption.IsSet)
            {
                writer.WritePropertyName("paymentChannels");
                JsonSerializer.Serialize(writer, platformPolicyUpdate.PaymentChannels, jsonSerializerOptions);
            }
            if (platformPolicyUpdate.SupportWhatsAppOption.IsSet)
                writer.WriteString("supportWhatsApp", platformPolicyUpdate.SupportWhatsApp);

            if (platformPolicyUpdate.SupportHoursOption.IsSet)
                writer.WriteString("supportHours", platformPolicyUpdate.SupportHours);

            if (platformPolicyUpdate.AnnouncementOption.IsSet)
            {
                writer.WritePropertyName("announcement");
                JsonSerializer.Serialize(writer, platformPolicyUpdate.Announcement, jsonSerializerOptions);
            }
            // clearAnnouncement and announcement are written independently, so both can appear in
            // the same output when both Options are set.
            if (platformPolicyUpdate.ClearAnnouncementOption.IsSet)
                writer.WriteBoolean("clearAnnouncement", platformPolicyUpdate.ClearAnnouncementOption.Value!.Value);

            if (platformPolicyUpdate.MaintenanceOption.IsSet)
            {
                writer.WritePropertyName("maintenance");
                JsonSerializer.Serialize(writer, platformPolicyUpdate.Maintenance, jsonSerializerOptions);
            }
            if (platformPolicyUpdate.PriceVisibilityOption.IsSet)
            {
                writer.WritePropertyName("priceVisibility");
                JsonSerializer.Serialize(writer, platformPolicyUpdate.PriceVisibility, jsonSerializerOptions);
            }
            if (platformPolicyUpdate.SiteLanguageByDeviceOption.IsSet)
                writer.WriteBoolean("siteLanguageByDevice", platformPolicyUpdate.SiteLanguageByDeviceOption.Value!.Value);

            if (platformPolicyUpdate.MeterUnsubscribedOption.IsSet)
                writer.WriteBoolean("meterUnsubscribed", platformPolicyUpdate.MeterUnsubscribedOption.Value!.Value);
        }
    }
}
