using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Global platform flags the SPA needs to adapt its UI (e.g. masquerade confirmation passkey).
/// </summary>
public class PlatformSettings : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PlatformSettings" /> class.
    /// </summary>
    /// <param name="gatewayEnabled"></param>
    /// <param name="gatewayProvider"></param>
    /// <param name="gatewayConfigured"></param>
    /// <param name="mailDriver"></param>
    /// <param name="staffPasskeyRequired">If true, using &#x60;ActingAs&#x60; &#x3D; &#x60;masquerade&#x60; requires a successful passkey ceremony under &#x60;/api/v1/staff/passkeys&#x60;. (optional)</param>
    [System.Text.Json.Serialization.JsonConstructor]
    public PlatformSettings(bool gatewayEnabled, GatewayProviderEnum gatewayProvider, bool gatewayConfigured, MailDriverEnum mailDriver, Option<bool?> staffPasskeyRequired = default(Option<bool?>))
    {
        GatewayEnabled = gatewayEnabled;
        GatewayProvider = gatewayProvider;
        GatewayConfigured = gatewayConfigured;
        MailDriver = mailDriver;
        // Stored as an Option so that an omitted value stays distinguishable from one explicitly
        // set; the converter writes the flag back only when the Option is set.
        StaffPasskeyRequiredOption = staffPasskeyRequired;
    }

    /// <summary>
    /// Returns a <see cref="GatewayProviderEnum" />
    /// </summary>
    /// <exception cref="NotImplementedException"></exception>
    public static GatewayProviderEnum GatewayProviderEnumFromString(string value)
    {
        // Matching is ordinal and case-sensitive, so "Wayl" or "WAYL" falls through to the
        // exception. A null value throws NullReferenceException rather than the conversion error.
        if (value.Equals("wayl"))
            return GatewayProviderEnum.Wayl;

        // This is the strict variant. The JSON converter uses the OrDefault variant instead and
        // raises its own JsonException.
        throw new NotImplementedException("Could not convert value to type GatewayProviderEnum: '" + value + "'");
    }

    /// <summary>
    /// Returns a <see cref="GatewayProviderEnum" />
    /// </summary>
    public static GatewayProviderEnum? GatewayProviderEnumFromStringOrDefault(string value)
    {
        if (value.Equals("wayl"))
            return GatewayProviderEnum.Wayl;

        // Returning null instead of throwing lets the converter turn an unknown provider into a
        // JsonException.
        return null;
    }

    /// <summary>
    /// Returns a <see cref="string" />
    /// </summary>
    public static string GatewayProviderEnumToJsonValue(GatewayProviderEnum value)
    {
        // This must stay the exact inverse of the FromString mappings, or a written value will
        // fail to read back.
        if (value == GatewayProviderEnum.Wayl)
            return "wayl";

        // Only reachable with a value cast from an integer outside the enum, such as 0, since the
        // only member is 1.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
    /// <summary>
    /// Active payment gateway driver.
    /// </summary>
    /// <value>Active payment gateway driver.</value>
    [System.Text.Json.Serialization.JsonPropertyName("gatewayProvider")]
    public GatewayProviderEnum GatewayProvider { get; set; }

    /// <summary>
    /// Returns a <see cref="MailDriverEnum" />
    /// </summary>
    /// <exception cref="NotImplementedException"></exception>
    public static MailDriverEnum MailDriverEnumFromString(string value)
    {
        // The wire strings are lowercase and matched case-sensitively. A new mail driver needs an
        // entry here, in the OrDefault variant, in ToJsonValue and in the enum.
        if (value.Equals("none"))
            return MailDriverEnum.None;

        if (value.Equals("log"))
            return MailDriverEnum.Log;

        if (value.Equals("cloudflare"))
            return MailDriverEnum.Cloudflare;

        throw new NotImplementedException("Could not convert value to type MailDriverEnum: '" + value + "'");
    }

    /// <summary>
    /// Returns a <see cref="MailDriverEnum" />
    /// </summary>
    public static MailDriverEnum? MailDriverEnumFromStringOrDefault(string value)
    {
        // Keep this list identical to MailDriverEnumFromString; the converter relies only on this
        // variant.
        if (value.Equals("none"))
            return MailDriverEnum.None;

        if (value.Equals("log"))
            return MailDriverEnum.Log;

        if (value.Equals("cloudflare"))
            return MailDriverEnum.Cloudflare;

        return null;
    }

    /// <summary>
    /// Returns a <see cref="string" />
    /// </summary>
    public static string MailDriverEnumToJsonValue(MailDriverEnum value)
    {
        // Serialization always writes the lowercase form, so a round trip through the converter
        // preserves the value.
        if (value == MailDriverEnum.None)
            return "none";

        if (value == MailDriverEnum.Log)
            return "log";

        if (value == MailDriverEnum.Cloudflare)
            return "cloudflare";

        // Only reachable for cast values outside 1 to 3, including default(MailDriverEnum), which
        // is 0.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
    /// <summary>
    /// Mail driver for outbound investor notices.
    /// </summary>
    /// <value>Mail driver for outbound investor notices.</value>
    [System.Text.Json.Serialization.JsonPropertyName("mailDriver")]
    public MailDriverEnum MailDriver { get; set; }

    /// <summary>
    /// Gets or Sets GatewayEnabled
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("gatewayEnabled")]
    public bool GatewayEnabled { get; set; }

    /// <summary>
    /// Gets or Sets GatewayConfigured
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("gatewayConfigured")]
    public bool GatewayConfigured { get; set; }

    /// <summary>
    /// Used to track the state of StaffPasskeyRequired
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> StaffPasskeyRequiredOption { get; private set; }

    /// <summary>
    /// If true, using &#x60;ActingAs&#x60; &#x3D; &#x60;masquerade&#x60; requires a successful passkey ceremony under &#x60;/api/v1/staff/passkeys&#x60;.
    /// </summary>
    /// <value>If true, using &#x60;ActingAs&#x60; &#x3D; &#x60;masquerade&#x60; requires a successful passkey ceremony under &#x60;/api/v1/staff/passkeys&#x60;.</value>
    [System.Text.Json.Serialization.JsonPropertyName("staffPasskeyRequired")]
    public bool? StaffPasskeyRequired { get { return this.StaffPasskeyRequiredOption.Value; } set { this.StaffPasskeyRequiredOption = new Option<bool?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class PlatformSettings {\n");
        sb.Append("  GatewayEnabled: ").Append(GatewayEnabled).Append("\n");
        sb.Append("  GatewayProvider: ").Append(GatewayProvider).Append("\n");
        sb.Append("  GatewayConfigured: ").Append(GatewayConfigured).Append("\n");
        sb.Append("  MailDriver: ").Append(MailDriver).Append("\n");
        // An unset or null flag appends nothing, so the line ends right after the colon.
        sb.Append("  StaffPasskeyRequired: ").Append(StaffPasskeyRequired).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // No property carries validation rules, so this always yields no results.
        yield break;
    }
    /// <summary>
    /// Active payment gateway driver.
    /// </summary>
    /// <value>Active payment gateway driver.</value>
    public enum GatewayProviderEnum
    {
        /// <summary>
        /// Enum Wayl for value: wayl
        /// </summary>
        Wayl = 1
    }

    /// <summary>
    /// Mail driver for outbound investor notices.
    /// </summary>
    /// <value>Mail driver for outbound investor notices.</value>
    public enum MailDriverEnum
    {
        /// <summary>
        /// Enum None for value: none
        /// </summary>
        None = 1,

        /// <summary>
        /// Enum Log for value: log
        /// </summary>
        Log = 2,

        /// <summary>
        /// Enum Cloudflare for value: cloudflare
        /// </summary>
        Cloudflare = 3
    }
}
