/*
 * Converts Identity to and from JSON with System.Text.Json. Nested values such as the
 * announcement, maintenance, renewal, trial, MFA, support-access and allowance objects are handed
 * back to JsonSerializer with the same options, so any converters those options register for them
 * are used. Read collects every known property into an Option local, requires six core properties,
 * rejects null for any property that appeared, and passes the optional ones to Identity still
 * wrapped. Write validates before emitting anything, writes the six core properties every time,
 * and writes each optional one only when its Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Identity" />
    /// </summary>
    public class IdentityJsonConverter : JsonConverter<Identity>
    {
        /// <summary>
        /// The format to use to serialize AccessUntil
        /// </summary>
        public string AccessUntilFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a Identity from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Identity Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The loop compares this starting depth with the reader's depth, so that only this
            // object's closing brace ends the loop and only its direct property names are read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only a start-object or start-array token is accepted; a scalar value or null at this
            // position throws JsonException.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // There are sixteen locals, one per known property, and all start at default. The
            // IsSet checks after the loop tell a property that was read apart from one that never
            // appeared, and a repeated name overwrites the earlier value.
            Client.Option<string> personId = default;
            Client.Option<string> name = default;
            Client.Option<string> role = default;
            Client.Option<string> tenantId = default;
            Client.Option<bool?> hasSeat = default;
            Client.Option<System.Collections.Generic.List<string>> projects = default;
            Client.Option<string> access = default;
            Client.Option<DateTimeOffset?> accessUntil = default;
            Client.Option<MfaAdvisory> mfa = default;
            Client.Option<IdentityTrial> trial = default;
            Client.Option<IdentityRenewal> renewal = default;
            Client.Option<IdentityAnnouncement> announcement = default;
            Client.Option<IdentityMaintenance> maintenance = default;
            Client.Option<bool?> mustChangePassword = default;
            Client.Option<IdentitySupportAccess> supportAccess = default;
            Client.Option<ProjectAllowance> projectAllowance = default;

            while (utf8JsonReader.Read())
            {
                // Nested objects close at deeper levels, so their end tokens fail the depth test
                // and the loop keeps going until this object's own closing brace.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A name at the next depth belongs to this object. Names nested further, as inside
                // an ignored property's object, are skipped while the loop steps through their
                // tokens.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the value token, which every case below expects to be current.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // String properties use GetString, which returns null for a JSON null.
                        // That null is caught by the nullability checks after the loop, and a
                        // non-string token throws from GetString.
                        case "personId":
                            personId = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "role":
                            role = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "tenantId":
                            tenantId = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // A JSON null becomes an explicit null, so it reaches the hasSeat null
                        // check instead of failing inside GetBoolean. Any other non-boolean token
                        // still throws from GetBoolean.
                        case "hasSeat":
                            hasSeat = new Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Arrays and nested objects are handed to JsonSerializer with the same
                        // options. It reads the whole value and leaves the reader on that value's
                        // last token, so the loop's next Read lands on the following property.
                        case "projects":
                            projects = new Client.Option<System.Collections.Generic.List<string>>(JsonSerializer.Deserialize<System.Collections.Generic.List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "access":
                            access = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "accessUntil":
                            accessUntil = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "mfa":
                            mfa = new Client.Option<MfaAdvisory>(JsonSerializer.Deserialize<MfaAdvisory>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "trial":
                            trial = new Client.Option<IdentityTrial>(JsonSerializer.Deserialize<IdentityTrial>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "renewal":
                            renewal = new Client.Option<IdentityRenewal>(JsonSerializer.Deserialize<IdentityRenewal>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "announcement":
                            // The announcement is read by whatever converter the options hold for
                            // IdentityAnnouncement. If that is IdentityAnnouncementJsonConverter,
                            // all four of its properties must be present.
                            announcement = new Client.Option<IdentityAnnouncement>(JsonSerializer.Deserialize<IdentityAnnouncement>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "maintenance":
                            maintenance = new Client.Option<IdentityMaintenance>(JsonSerializer.Deserialize<IdentityMaintenance>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "mustChangePassword":
                            mustChangePassword = new Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "supportAccess":
                            supportAccess = new Client.Option<IdentitySupportAccess>(JsonSerializer.Deserialize<IdentitySupportAccess>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "projectAllowance":
                            projectAllowance = new Client.Option<ProjectAllowance>(JsonSerializer.Deserialize<ProjectAllowance>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unrecognised names are ignored, and the loop walks through their values.
                        default:
                            break;
                    }
                }
            }

            // Six properties are required: missing any of personId, name, role, tenantId, hasSeat
            // or projects throws ArgumentException naming it. The other ten may be absent.
            if (personId.IsSet == false)
                throw new ArgumentException("Property is required for class Identity.", nameof(personId));

            if (name.IsSet == false)
                throw new ArgumentException("Property is required for class Identity.", nameof(name));

            if (role.IsSet == false)
                throw new ArgumentException("Property is required for class Identity.", nameof(role));

            if (tenantId.IsSet == false)
                throw new ArgumentException("Property is required for class Identity.", nameof(tenantId));

            if (hasSeat.IsSet == false)
                throw new ArgumentException("Property is required for class Identity.", nameof(hasSeat));

            if (projects.IsSet == false)
                throw new ArgumentException("Property is required for class Identity.", nameof(projects));

            // Every property that appeared must be non-null, optional ones included. For example,
            // "trial": null throws ArgumentNullException, while leaving trial out altogether is
            // accepted.
            if (personId.IsSet && personId.Value == null)
                throw new ArgumentNullException(nameof(personId), "Property is not nullable for class Identity.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Identity.");

            if (role.IsSet && role.Value == null)
                throw new ArgumentNullException(nameof(role), "Property is not nullable for class Identity.");

            if (tenantId.IsSet && tenantId.Value == null)
                throw new ArgumentNullException(nameof(tenantId), "Property is not nullable for class Identity.");

            if (hasSeat.IsSet && hasSeat.Value == null)
                throw new ArgumentNullException(nameof(hasSeat), "Property is not nullable for class Identity.");

            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class Identity.");

            if (access.IsSet && access.Value == null)
                throw new ArgumentNullException(nameof(access), "Property is not nullable for class Identity.");

            if (accessUntil.IsSet && accessUntil.Value == null)
                throw new ArgumentNullException(nameof(accessUntil), "Property is not nullable for class Identity.");

            if (mfa.IsSet && mfa.Value == null)
                throw new ArgumentNullException(nameof(mfa), "Property is not nullable for class Identity.");

            if (trial.IsSet && trial.Value == null)
                throw new ArgumentNullException(nameof(trial), "Property is not nullable for class Identity.");

            if (renewal.IsSet && renewal.Value == null)
                throw new ArgumentNullException(nameof(renewal), "Property is not nullable for class Identity.");

            if (announcement.IsSet && announcement.Value == null)
                throw new ArgumentNullException(nameof(announcement), "Property is not nullable for class Identity.");

            if (maintenance.IsSet && maintenance.Value == null)
                throw new ArgumentNullException(nameof(maintenance), "Property is not nullable for class Identity.");

            if (mustChangePassword.IsSet && mustChangePassword.Value == null)
                throw new ArgumentNullException(nameof(mustChangePassword), "Property is not nullable for class Identity.");

            if (supportAccess.IsSet && supportAccess.Value == null)
                throw new ArgumentNullException(nameof(supportAccess), "Property is not nullable for class Identity.");

            if (projectAllowance.IsSet && projectAllowance.Value == null)
                throw new ArgumentNullException(nameof(projectAllowance), "Property is not nullable for class Identity.");

            // Required values are unwrapped, with hasSeat reduced to a plain bool. The ten
            // optional properties are passed as their Option wrappers, so Identity receives
            // whether each one was present.
            return new Identity(personId.Value!, name.Value!, role.Value!, tenantId.Value!, hasSeat.Value!.Value!, projects.Value!, access, accessUntil, mfa, trial, renewal, announcement, maintenance, mustChangePassword, supportAccess, projectAllowance);
        }

        /// <summary>
        /// Serializes a Identity
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identity"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, Identity identity, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens the object around the properties that WriteProperties emits, then closes it.
            writer.WriteStartObject();

            WriteProperties(writer, identity, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes Identity properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identity"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, Identity identity, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before any property is written. The five required reference
            // properties must be non-null; hasSeat is not checked here and is written directly
            // with WriteBoolean.
            if (identity.PersonId == null)
                throw new ArgumentNullException(nameof(identity.PersonId), "Property is required for class Identity.");

            if (identity.Name == null)
                throw new ArgumentNullException(nameof(identity.Name), "Property is required for class Identity.");

            if (identity.Role == null)
                throw new ArgumentNullException(nameof(identity.Role), "Property is required for class Identity.");

            if (identity.TenantId == null)
                throw new ArgumentNullException(nameof(identity.TenantId), "Property is required for class Identity.");

            if (identity.Projects == null)
                throw new ArgumentNullException(nameof(identity.Projects), "Property is required for class Identity.");

            // Optional reference properties are checked only when their Option is set, so an unset
            // property with a null value passes and is omitted from the output.
            if (identity.AccessOption.IsSet && identity.Access == null)
                throw new ArgumentNullException(nameof(identity.Access), "Property is required for class Identity.");

            if (identity.MfaOption.IsSet && identity.Mfa == null)
                throw new ArgumentNullException(nameof(identity.Mfa), "Property is required for class Identity.");

            if (identity.TrialOption.IsSet && identity.Trial == null)
                throw new ArgumentNullException(nameof(identity.Trial), "Property is required for class Identity.");

            if (identity.RenewalOption.IsSet && identity.Renewal == null)
                throw new ArgumentNullException(nameof(identity.Renewal), "Property is required for class Identity.");

            if (identity.AnnouncementOption.IsSet && identity.Announcement == null)
                throw new ArgumentNullException(nameof(identity.Announcement), "Property is required for class Identity.");

            if (identity.MaintenanceOption.IsSet && identity.Maintenance == null)
                throw new ArgumentNullException(nameof(identity.Maintenance), "Property is required for class Identity.");

            if (identity.SupportAccessOption.IsSet && identity.SupportAccess == null)
                throw new ArgumentNullException(nameof(identity.SupportAccess), "Property is required for class Identity.");

            if (identity.ProjectAllowanceOption.IsSet && identity.ProjectAllowance == null)
                throw new ArgumentNullException(nameof(identity.ProjectAllowance), "Property is required for class Identity.");

            // The required properties are written on every call, in this fixed order.
            writer.WriteString("personId", identity.PersonId);

            writer.WriteString("name", identity.Name);

            writer.WriteString("role", identity.Role);

            writer.WriteString("tenantId", identity.TenantId);

            // hasSeat is written as a JSON boolean.
            writer.WriteBoolean("hasSeat", identity.HasSeat);

            // projects is written by naming the property first and then letting JsonSerializer
            // write the list with the caller's options.
            writer.WritePropertyName("projects");
            JsonSerializer.Serialize(writer, identity.Projects, jsonSerializerOptions);
            // Each optional property is written only when its Option is set. Unset ones are left
            // out entirely rather than written as null.
            if (identity.AccessOption.IsSet)
                writer.WriteString("access", identity.Access);

            // accessUntil is formatted with AccessUntilFormat in invariant culture, producing
            // seven fractional-second digits and an offset from K.
            if (identity.AccessUntilOption.IsSet)
                writer.WriteString("accessUntil", identity.AccessUntilOption.Value!.Value!.ToString(AccessUntilFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Nested objects are written as the property name followed by the value through
            // JsonSerializer. Any converter registered in the options for that type, such as
            // IdentityAnnouncementJsonConverter for the announcement, shapes their JSON.
            if (identity.MfaOption.IsSet)
            {
                writer.WritePropertyName("mfa");
                JsonSerializer.Serialize(writer, identity.Mfa, jsonSerializerOptions);
            }
            if (identity.TrialOption.IsSet)
            {
                writer.WritePropertyName("trial");
                JsonSerializer.Serialize(writer, identity.Trial, jsonSerializerOptions);
            }
            if (identity.RenewalOption.IsSet)
            {
                writer.WritePropertyName("renewal");
                JsonSerializer.Serialize(writer, identity.Renewal, jsonSerializerOptions);
            }
            if (identity.AnnouncementOption.IsSet)
            {
                writer.WritePropertyName("announcement");
                JsonSerializer.Serialize(writer, identity.Announcement, jsonSerializerOptions);
            }
            if (identity.MaintenanceOption.IsSet)
            {
                writer.WritePropertyName("maintenance");
                JsonSerializer.Serialize(writer, identity.Maintenance, jsonSerializerOptions);
            }
            // mustChangePassword is written as a plain boolean taken from inside its Option.
            if (identity.MustChangePasswordOption.IsSet)
                writer.WriteBoolean("mustChangePassword", identity.MustChangePasswordOption.Value!.Value!);

            if (identity.SupportAccessOption.IsSet)
            {
                writer.WritePropertyName("supportAccess");
                JsonSerializer.Serialize(writer, identity.SupportAccess, jsonSerializerOptions);
            }
            // projectAllowance is the last optional property emitted, so it closes the property
            // list before Write ends the object.
            if (identity.ProjectAllowanceOption.IsSet)
            {
                writer.WritePropertyName("projectAllowance");
                JsonSerializer.Serialize(writer, identity.ProjectAllowance, jsonSerializerOptions);
            }
        }
    }
}
