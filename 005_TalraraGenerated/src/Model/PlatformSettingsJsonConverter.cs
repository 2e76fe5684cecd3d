/*
 * Converts PlatformSettings to and from JSON by hand with System.Text.Json. Read walks the tokens
 * of one object and parks each known property in an Option, so a missing key can be told apart
 * from an explicit null. It then enforces presence and non-null rules before calling the
 * constructor. Enum fields go through the string mappers on PlatformSettings in both directions,
 * so an unknown string fails on read and an undefined enum value fails on write. Write wraps
 * WriteProperties in object braces and writes the optional staffPasskeyRequired only when its
 * Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="PlatformSettings" />
/// </summary>
public class PlatformSettingsJsonConverter : JsonConverter<PlatformSettings>
{
    /// <summary>
    /// Returns a PlatformSettings from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override PlatformSettings Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The loop stops at the end token back at this depth, and only
        // property names exactly one level deeper belong to this object.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // An array start is accepted as well as an object start, and in either case the same depth
        // rule finds the closing token.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option stays at default until its key is read, so the IsSet checks after the loop
        // tell whether the key appeared at all.
        Option<bool?> gatewayEnabled = default;
        Option<PlatformSettings.GatewayProviderEnum?> gatewayProvider = default;
        Option<bool?> gatewayConfigured = default;
        Option<PlatformSettings.MailDriverEnum?> mailDriver = default;
        Option<bool?> staffPasskeyRequired = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Property names at deeper levels, such as those inside the value of an unknown key,
            // fail this depth test and are passed over one token at a time.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token that the cases below read.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "gatewayEnabled":
                        // A JSON null is kept as a set Option holding null, which the non-null
                        // checks after the loop reject. A token that is not a boolean makes
                        // GetBoolean throw.
                        gatewayEnabled = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "gatewayProvider":
                        string? gatewayProviderRawValue = utf8JsonReader.GetString();
                        // continue goes to the next token without setting the Option, so a null
                        // provider ends in the required-property ArgumentException rather than the
                        // ArgumentNullException.
                        if (gatewayProviderRawValue == null)
                            continue;

                        // For example "wayl" maps to Wayl. Any other string gives null and a
                        // JsonException, and that includes "Wayl", because string.Equals compares
                        // case-sensitively.
                        PlatformSettings.GatewayProviderEnum? gatewayProviderEnumNullable = PlatformSettings.GatewayProviderEnumFromStringOrDefault(gatewayProviderRawValue);
                        if (gatewayProviderEnumNullable == null)
                            throw new JsonException();

                        gatewayProvider = new Option<PlatformSettings.GatewayProviderEnum?>(gatewayProviderEnumNullable);
                        break;
                    case "gatewayConfigured":
                        gatewayConfigured = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "mailDriver":
                        string? mailDriverRawValue = utf8JsonReader.GetString();
                        if (mailDriverRawValue == null)
                            continue;

                        // Only "none", "log" and "cloudflare" map, matched case-sensitively.
                        // Anything else throws JsonException below.
                        PlatformSettings.MailDriverEnum? mailDriverEnumNullable = PlatformSettings.MailDriverEnumFromStringOrDefault(mailDriverRawValue);
                        if (mailDriverEnumNullable == null)
                            throw new JsonException();

                        mailDriver = new Option<PlatformSettings.MailDriverEnum?>(mailDriverEnumNullable);
                        break;
                    case "staffPasskeyRequired":
                        // The key may be absent, but an explicit null still leads to
                        // ArgumentNullException after the loop.
                        staffPasskeyRequired = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    default:
                        break;
                }
            }
        }

        // Missing keys fail first with ArgumentException. Keys present with null values are caught
        // by the next group of checks.
        if (!gatewayEnabled.IsSet)
            throw new ArgumentException("Property is required for class PlatformSettings.", nameof(gatewayEnabled));

        if (!gatewayProvider.IsSet)
            throw new ArgumentException("Property is required for class PlatformSettings.", nameof(gatewayProvider));

        if (!gatewayConfigured.IsSet)
            throw new ArgumentException("Property is required for class PlatformSettings.", nameof(gatewayConfigured));

        if (!mailDriver.IsSet)
            throw new ArgumentException("Property is required for class PlatformSettings.", nameof(mailDriver));

        if (gatewayEnabled.IsSet && gatewayEnabled.Value == null)
            throw new ArgumentNullException(nameof(gatewayEnabled), "Property is not nullable for class PlatformSettings.");

        if (gatewayProvider.IsSet && gatewayProvider.Value == null)
            throw new ArgumentNullException(nameof(gatewayProvider), "Property is not nullable for class PlatformSettings.");

        if (gatewayConfigured.IsSet && gatewayConfigured.Value == null)
            throw new ArgumentNullException(nameof(gatewayConfigured), "Property is not nullable for class PlatformSettings.");

        if (mailDriver.IsSet && mailDriver.Value == null)
            throw new ArgumentNullException(nameof(mailDriver), "Property is not nullable for class PlatformSettings.");

        if (staffPasskeyRequired.IsSet && staffPasskeyRequired.Value == null)
            throw new ArgumentNullException(nameof(staffPasskeyRequired), "Property is not nullable for class PlatformSettings.");

        // staffPasskeyRequired is passed as the Option itself, so a missing key stays unset and
        // WriteProperties later leaves it out.
        return new PlatformSettings(gatewayEnabled.Value!.Value!, gatewayProvider.Value!.Value!, gatewayConfigured.Value!.Value!, mailDriver.Value!.Value!, staffPasskeyRequired);
    }

    /// <summary>
    /// Serializes a PlatformSettings
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="platformSettings"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, PlatformSettings platformSettings, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties emits only the name/value pairs, and Write supplies the braces around
        // them.
        WriteProperties(writer, platformSettings, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of PlatformSettings
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="platformSettings"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, PlatformSettings platformSettings, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteBoolean("gatewayEnabled", platformSettings.GatewayEnabled);

        // Throws NotImplementedException for any value other than Wayl. One example is 0, the
        // default of an enum field that was never assigned.
        string? gatewayProviderRawValue = PlatformSettings.GatewayProviderEnumToJsonValue(platformSettings.GatewayProvider);
        writer.WriteString("gatewayProvider", gatewayProviderRawValue);

        writer.WriteBoolean("gatewayConfigured", platformSettings.GatewayConfigured);

        // Likewise throws for any value outside None, Log and Cloudflare, including 0.
        string? mailDriverRawValue = PlatformSettings.MailDriverEnumToJsonValue(platformSettings.MailDriver);
        writer.WriteString("mailDriver", mailDriverRawValue);

        if (platformSettings.StaffPasskeyRequiredOption.IsSet)
        {
            // If the Option is set but holds null, as the StaffPasskeyRequired setter produces
            // when given null, the IsSet test passes and this Value!.Value read throws
            // InvalidOperationException.
            writer.WriteBoolean("staffPasskeyRequired", platformSettings.StaffPasskeyRequiredOption.Value!.Value);
        }
    }
}
