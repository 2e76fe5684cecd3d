/*
 * Converts Settings to and from JSON with System.Text.Json, reading properties by name into
 * Client.Option holders and writing them back in a fixed order. Read walks the tokens of one
 * object and records each known property along with whether it appeared. It then enforces which
 * properties must be present and which may not be null, and only after that calls the Settings
 * constructor. Write opens an object and delegates to WriteProperties, which validates the
 * required reference values first and then emits them, writing lock and breach as JSON null when
 * absent and omitting unset optional fields. Nested types go back through JsonSerializer with the
 * caller's options.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Settings" />
    /// </summary>
    public class SettingsJsonConverter : JsonConverter<Settings>
    {
        /// <summary>
        /// The format to use to serialize PolicyChangedAt
        /// </summary>
        public string PolicyChangedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a Settings from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Settings Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Property names of this object sit exactly one level
            // deeper, and its closing token returns to this depth; for a top-level object the
            // start is at depth 0 and its property names at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be positioned on the opening token, so any scalar value,
            // including JSON null, throws JsonException here.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset. IsSet separates a property that never appeared from one
            // that appeared with a null value, and the checks after the loop treat those two cases
            // differently.
            Client.Option<string?> company = default;
            Client.Option<string?> companyLine = default;
            Client.Option<Settings.DensityEnum?> density = default;
            Client.Option<Settings.NumeralsEnum?> numerals = default;
            Client.Option<Settings.CalendarEnum?> calendar = default;
            Client.Option<List<EnforcedSetting>?> enforced = default;
            Client.Option<Lock?> _lock = default;
            Client.Option<Breach?> breach = default;
            Client.Option<Settings.DutySeparationEnum?> dutySeparation = default;
            Client.Option<Settings.DutyRuleEnum?> dutyRule = default;
            Client.Option<int?> activeMembers = default;
            Client.Option<int?> staleDays = default;
            Client.Option<int?> paymentTermsDays = default;
            Client.Option<string?> policyChangedBy = default;
            Client.Option<DateTimeOffset?> policyChangedAt = default;

            while (utf8JsonReader.Read())
            {
                // Matching the starting depth stops a nested object, such as the value of an
                // unrecognised property, from ending the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the value is an array, property names inside its elements sit two levels
                // deeper, so none are matched and the first required check below throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly inside this object are matched; tokens of skipped or nested
                // values fail the depth test and are passed over one by one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value, so each case reads the value token. Cases
                    // that call JsonSerializer.Deserialize leave the reader on the value's last
                    // token, which the next loop Read steps past.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "company":
                            // GetString returns null for a JSON null, which leaves company set but
                            // null, and the ArgumentNullException check after the loop rejects
                            // that. A number or other non-string token makes GetString throw.
                            company = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "companyLine":
                            companyLine = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "density":
                            // A JSON null makes continue jump to the next token and leaves density
                            // unset. The required check after the loop then throws
                            // ArgumentException rather than ArgumentNullException.
                            string? densityRawValue = utf8JsonReader.GetString();
                            if (densityRawValue == null)
                                continue;
                            // A string that matches no DensityEnum value gives null and throws
                            // JsonException. The numerals, calendar, dutySeparation and dutyRule
                            // cases follow the same steps.
                            Settings.DensityEnum? densityRawValueEnum = Settings.DensityEnumFromStringOrDefault(densityRawValue);
                            if (densityRawValueEnum == null)
                                throw new JsonException();
                            density = new Client.Option<Settings.DensityEnum?>(densityRawValueEnum);
                            break;
                        case "numerals":
                            string? numeralsRawValue = utf8JsonReader.GetString();
                            if (numeralsRawValue == null)
                                continue;
                            Settings.NumeralsEnum? numeralsRawValueEnum = Settings.NumeralsEnumFromStringOrDefault(numeralsRawValue);
                            if (numeralsRawValueEnum == null)
                                throw new JsonException();
                            numerals = new Client.Option<Settings.NumeralsEnum?>(numeralsRawValueEnum);
                            break;
                        case "calendar":
                            string? calendarRawValue = utf8JsonReader.GetString();
                            if (calendarRawValue == null)
                                continue;
                            Settings.CalendarEnum? calendarRawValueEnum = Settings.CalendarEnumFromStringOrDefault(calendarRawValue);
                            if (calendarRawValueEnum == null)
                                throw new JsonException();
                            calendar = new Client.Option<Settings.CalendarEnum?>(calendarRawValueEnum);
                            break;
                        case "enforced":
                            // The serializer consumes the whole array with the caller's options. A
                            // JSON null yields a set option holding null, which the not-nullable
                            // check after the loop rejects.
                            enforced = new Client.Option<List<EnforcedSetting>?>(JsonSerializer.Deserialize<List<EnforcedSetting>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "lock":
                            // lock and breach must be present but may be JSON null: they face the
                            // required checks below but not the null checks.
                            _lock = new Client.Option<Lock?>(JsonSerializer.Deserialize<Lock?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "breach":
                            breach = new Client.Option<Breach?>(JsonSerializer.Deserialize<Breach?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "dutySeparation":
                            string? dutySeparationRawValue = utf8JsonReader.GetString();
                            // dutySeparation is optional, so a JSON null here leaves it unset and
                            // the Settings is built without it, the same as omitting the property;
                            // dutyRule behaves the same way.
                            if (dutySeparationRawValue == null)
                                continue;
                            Settings.DutySeparationEnum? dutySeparationRawValueEnum = Settings.DutySeparationEnumFromStringOrDefault(dutySeparationRawValue);
                            if (dutySeparationRawValueEnum == null)
                                throw new JsonException();
                            dutySeparation = new Client.Option<Settings.DutySeparationEnum?>(dutySeparationRawValueEnum);
                            break;
                        case "dutyRule":
                            string? dutyRuleRawValue = utf8JsonReader.GetString();
                            if (dutyRuleRawValue == null)
                                continue;
                            Settings.DutyRuleEnum? dutyRuleRawValueEnum = Settings.DutyRuleEnumFromStringOrDefault(dutyRuleRawValue);
                            if (dutyRuleRawValueEnum == null)
                                throw new JsonException();
                            dutyRule = new Client.Option<Settings.DutyRuleEnum?>(dutyRuleRawValueEnum);
                            break;
                        case "activeMembers":
                            // JSON null yields a set option holding null, which the check after
                            // the loop rejects, so an absent activeMembers is accepted but a null
                            // one throws. GetInt32 throws for a non-numeric token or a number
                            // outside the Int32 range, such as 3000000000.
                            activeMembers = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "staleDays":
                            staleDays = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "paymentTermsDays":
                            paymentTermsDays = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "policyChangedBy":
                            policyChangedBy = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "policyChangedAt":
                            // Deserializes as a non-nullable DateTimeOffset with the caller's
                            // options, so the accepted text form depends on those options, not on
                            // PolicyChangedAtFormat. A JSON null therefore throws JsonException
                            // from the serializer.
                            policyChangedAt = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown property names are ignored, and the loop walks past their
                            // values without matching anything inside them.
                            break;
                    }
                }
            }

            // Required properties: these eight must appear, whatever their value, or construction
            // stops with ArgumentException naming the missing one.
            if (!company.IsSet)
                throw new ArgumentException("Property is required for class Settings.", nameof(company));

            if (!companyLine.IsSet)
                throw new ArgumentException("Property is required for class Settings.", nameof(companyLine));

            if (!density.IsSet)
                throw new ArgumentException("Property is required for class Settings.", nameof(density));

            if (!numerals.IsSet)
                throw new ArgumentException("Property is required for class Settings.", nameof(numerals));

            if (!calendar.IsSet)
                throw new ArgumentException("Property is required for class Settings.", nameof(calendar));

            if (!enforced.IsSet)
                throw new ArgumentException("Property is required for class Settings.", nameof(enforced));

            // The parameter name reported here is varLock, so code inspecting ParamName sees that
            // name rather than _lock.
            if (!_lock.IsSet)
                throw new ArgumentException("Property is required for class Settings.", "varLock");

            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class Settings.", nameof(breach));

            // Not-nullable properties: each one that appeared must carry a value. lock and breach
            // are left out, so JSON null for either is accepted, and the optional ones are checked
            // only when set.
            if (company.IsSet && company.Value == null)
                throw new ArgumentNullException(nameof(company), "Property is not nullable for class Settings.");

            if (companyLine.IsSet && companyLine.Value == null)
                throw new ArgumentNullException(nameof(companyLine), "Property is not nullable for class Settings.");

            if (density.IsSet && density.Value == null)
                throw new ArgumentNullException(nameof(density), "Property is not nullable for class Settings.");

            if (numerals.IsSet && numerals.Value == null)
                throw new ArgumentNullException(nameof(numerals), "Property is not nullable for class Settings.");

            if (calendar.IsSet && calendar.Value == null)
                throw new ArgumentNullException(nameof(calendar), "Property is not nullable for class Settings.");

            if (enforced.IsSet && enforced.Value == null)
                throw new ArgumentNullException(nameof(enforced), "Property is not nullable for class Settings.");

            if (dutySeparation.IsSet && dutySeparation.Value == null)
                throw new ArgumentNullException(nameof(dutySeparation), "Property is not nullable for class Settings.");

            if (dutyRule.IsSet && dutyRule.Value == null)
                throw new ArgumentNullException(nameof(dutyRule), "Property is not nullable for class Settings.");

            if (activeMembers.IsSet && activeMembers.Value == null)
                throw new ArgumentNullException(nameof(activeMembers), "Property is not nullable for class Settings.");

            if (staleDays.IsSet && staleDays.Value == null)
                throw new ArgumentNullException(nameof(staleDays), "Property is not nullable for class Settings.");

            if (paymentTermsDays.IsSet && paymentTermsDays.Value == null)
                throw new ArgumentNullException(nameof(paymentTermsDays), "Property is not nullable for class Settings.");

            if (policyChangedBy.IsSet && policyChangedBy.Value == null)
                throw new ArgumentNullException(nameof(policyChangedBy), "Property is not nullable for class Settings.");

            if (policyChangedAt.IsSet && policyChangedAt.Value == null)
                throw new ArgumentNullException(nameof(policyChangedAt), "Property is not nullable for class Settings.");

            // The first five are unwrapped because the checks above prove them present and
            // non-null; density.Value!.Value takes the enum out of its Nullable. The optional
            // fields are passed as Option holders, which WriteProperties later reads back through
            // properties such as DutySeparationOption.
            return new Settings(company.Value!, companyLine.Value!, density.Value!.Value!, numerals.Value!.Value!, calendar.Value!.Value!, enforced.Value!, _lock.Value, breach.Value, dutySeparation, dutyRule, activeMembers, staleDays, paymentTermsDays, policyChangedBy, policyChangedAt);
        }

        /// <summary>
        /// Writes the Settings to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="settings"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Settings settings, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the braces are written here; the body comes from WriteProperties.
            writer.WriteStartObject();

            // WriteProperties neither opens nor closes an object, so it can also add these
            // properties to an object a caller has already started.
            WriteProperties(writer, settings, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the Settings properties to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="settings"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Settings settings, JsonSerializerOptions jsonSerializerOptions)
        {
            // All validation runs before the first write, so a missing required value throws
            // before any property of this object reaches the writer.
            if (settings.Company == null)
                throw new ArgumentNullException(nameof(settings.Company), "Property is required for class Settings.");

            if (settings.CompanyLine == null)
                throw new ArgumentNullException(nameof(settings.CompanyLine), "Property is required for class Settings.");

            if (settings.Enforced == null)
                throw new ArgumentNullException(nameof(settings.Enforced), "Property is required for class Settings.");

            // policyChangedBy may be omitted, but once its option is set it must hold a non-null
            // string.
            if (settings.PolicyChangedByOption.IsSet && settings.PolicyChangedBy == null)
                throw new ArgumentNullException(nameof(settings.PolicyChangedBy), "Property is required for class Settings.");

            writer.WriteString("company", settings.Company);

            writer.WriteString("companyLine", settings.CompanyLine);

            // Enums go back to their JSON strings through the Settings helpers, the reverse of the
            // FromStringOrDefault lookups in Read.
            string? densityRawValue = Settings.DensityEnumToJsonValue(settings.Density);
            writer.WriteString("density", densityRawValue);

            string? numeralsRawValue = Settings.NumeralsEnumToJsonValue(settings.Numerals);
            writer.WriteString("numerals", numeralsRawValue);

            string? calendarRawValue = Settings.CalendarEnumToJsonValue(settings.Calendar);
            writer.WriteString("calendar", calendarRawValue);

            // enforced is always written, through the serializer, so EnforcedSetting items use the
            // same options as in Read.
            writer.WritePropertyName("enforced");
            JsonSerializer.Serialize(writer, settings.Enforced, jsonSerializerOptions);
            // lock and breach are always emitted, as JSON null when absent, which Read accepts
            // because it requires both names but allows null.
            if (settings.Lock != null)
            {
                writer.WritePropertyName("lock");
                JsonSerializer.Serialize(writer, settings.Lock, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("lock");
            }

            if (settings.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, settings.Breach, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("breach");
            }

            // Optional fields are written only when their option is set, so an unset value is left
            // out rather than written as null. An option that is set but holds null makes .Value
            // throw InvalidOperationException.
            if (settings.DutySeparationOption.IsSet)
            {
                string? dutySeparationRawValue = Settings.DutySeparationEnumToJsonValue(settings.DutySeparationOption.Value!.Value);
                writer.WriteString("dutySeparation", dutySeparationRawValue);
            }

            if (settings.DutyRuleOption.IsSet)
            {
                string? dutyRuleRawValue = Settings.DutyRuleEnumToJsonValue(settings.DutyRuleOption.Value!.Value);
                writer.WriteString("dutyRule", dutyRuleRawValue);
            }

            // Numbers are written as JSON integers, which GetInt32 in Read accepts back.
            if (settings.ActiveMembersOption.IsSet)
                writer.WriteNumber("activeMembers", settings.ActiveMembersOption.Value!.Value);

            if (settings.StaleDaysOption.IsSet)
                writer.WriteNumber("staleDays", settings.StaleDaysOption.Value!.Value);

            if (settings.PaymentTermsDaysOption.IsSet)
                writer.WriteNumber("paymentTermsDays", settings.PaymentTermsDaysOption.Value!.Value);

            if (settings.PolicyChangedByOption.IsSet)
                writer.WriteString("policyChangedBy", settings.PolicyChangedBy);

            // PolicyChangedAtFormat is a round-trip pattern with seven fractional-second digits
            // and K, which for a DateTimeOffset appends the offset as +hh:mm or -hh:mm.
            // InvariantCulture keeps the output independent of the current culture, for example
            // its calendar.
            if (settings.PolicyChangedAtOption.IsSet)
                writer.WriteString("policyChangedAt", settings.PolicyChangedAtOption.Value!.Value.ToString(PolicyChangedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
