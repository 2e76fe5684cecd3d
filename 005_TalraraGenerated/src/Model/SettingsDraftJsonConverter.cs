/*
 * Reads and writes the JSON form of SettingsDraft by walking the token stream by hand. Read puts
 * each known property into a local Option, so a property missing from the JSON stays unset and is
 * passed to the constructor as unset. After the loop, any property that arrived as a JSON null is
 * rejected. The Options are then handed to the SettingsDraft constructor in its parameter order.
 * Write emits only the properties whose Option is set, and turns enums into strings through the
 * model's ToJsonValue helpers.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SettingsDraft" />
    /// </summary>
    public class SettingsDraftJsonConverter : JsonConverter<SettingsDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="SettingsDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <returns></returns>
        public override SettingsDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop uses it to find the closing token of this value
            // and to pick out property names that belong directly to it rather than to a nested
            // object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be called with the reader on the opening token; a scalar or a JSON null at
            // this point throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop knows whether an EndObject or an EndArray ends the value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default, which is an unset Option; only a matching property
            // sets it, so "absent" and "present but null" stay distinguishable until the checks
            // after the loop.
            Option<string?> company = default;
            Option<string?> companyLine = default;
            Option<SettingsDraft.DensityEnum?> density = default;
            Option<SettingsDraft.NumeralsEnum?> numerals = default;
            Option<SettingsDraft.CalendarEnum?> calendar = default;
            Option<List<EnforcedSetting>?> enforced = default;
            Option<int?> staleDays = default;
            Option<int?> paymentTermsDays = default;
            Option<SettingsDraft.DutySeparationEnum?> dutySeparation = default;

            // Each pass advances one token. The tokens inside an unknown property's nested object
            // or array are stepped through one by one and passed over by the depth checks below.
            while (utf8JsonReader.Read())
            {
                // A nested EndObject sits at a greater depth, so only the brace matching the
                // starting one ends the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Handles only names one level below the start. For example, in
                // {"extra":{"company":"x"}} with the start at depth 0, the inner "company" is at
                // depth 2 and is not read as this draft's company.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which every case below
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "company":
                            // A JSON null here gives a set Option holding null, which the check
                            // after the loop rejects. A number or other non-string token makes
                            // GetString throw.
                            company = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "companyLine":
                            companyLine = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "density":
                            // GetString returns null for a JSON null. In that case density stays
                            // unset, the same as when the property is absent.
                            string? densityRawValue = utf8JsonReader.GetString();
                            if (densityRawValue != null)
                            {
                                // Matching is exact and case-sensitive. "compact" or "Field"
                                // returns null here and becomes a JsonException.
                                SettingsDraft.DensityEnum? densityEnumValue = SettingsDraft.DensityEnumFromStringOrDefault(densityRawValue);
                                if (densityEnumValue == null)
                                    throw new JsonException();

                                density = new Option<SettingsDraft.DensityEnum?>(densityEnumValue);
                            }

                            break;
                        case "numerals":
                            // Same handling as density: a JSON null leaves the property unset, and
                            // any string other than "western" or "eastern" throws JsonException.
                            string? numeralsRawValue = utf8JsonReader.GetString();
                            if (numeralsRawValue != null)
                            {
                                SettingsDraft.NumeralsEnum? numeralsEnumValue = SettingsDraft.NumeralsEnumFromStringOrDefault(numeralsRawValue);
                                if (numeralsEnumValue == null)
                                    throw new JsonException();

                                numerals = new Option<SettingsDraft.NumeralsEnum?>(numeralsEnumValue);
                            }

                            break;
                        case "calendar":
                            // Accepts only "gregorian" or "hijri"; a null leaves calendar unset.
                            string? calendarRawValue = utf8JsonReader.GetString();
                            if (calendarRawValue != null)
                            {
                                SettingsDraft.CalendarEnum? calendarEnumValue = SettingsDraft.CalendarEnumFromStringOrDefault(calendarRawValue);
                                if (calendarEnumValue == null)
                                    throw new JsonException();

                                calendar = new Option<SettingsDraft.CalendarEnum?>(calendarEnumValue);
                            }

                            break;
                        case "enforced":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the loop resumes after it. A JSON null gives a
                            // set Option holding null, which is rejected below.
                            enforced = new Option<List<EnforcedSetting>?>(JsonSerializer.Deserialize<List<EnforcedSetting>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "staleDays":
                            // A JSON null is kept as a set Option holding null and is rejected
                            // after the loop. GetInt32 throws for a non-number token or for a
                            // value outside Int32, such as 3000000000. No range check happens
                            // here: 0 or 400 pass through, and only the model's Validate flags
                            // them.
                            staleDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?) null : utf8JsonReader.GetInt32());
                            break;
                        case "paymentTermsDays":
                            // Same reading as staleDays. Negative values such as -5 are accepted
                            // here and only caught by Validate's lower bound of 0.
                            paymentTermsDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?) null : utf8JsonReader.GetInt32());
                            break;
                        case "dutySeparation":
                            // Three values are accepted: "warn", "block" and "auto". A null leaves
                            // the property unset, and any other string throws JsonException.
                            string? dutySeparationRawValue = utf8JsonReader.GetString();
                            if (dutySeparationRawValue != null)
                            {
                                SettingsDraft.DutySeparationEnum? dutySeparationEnumValue = SettingsDraft.DutySeparationEnumFromStringOrDefault(dutySeparationRawValue);
                                if (dutySeparationEnumValue == null)
                                    throw new JsonException();

                                dutySeparation = new Option<SettingsDraft.DutySeparationEnum?>(dutySeparationEnumValue);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // Rejects a property that appeared with a JSON null. Absent properties pass these
            // checks because IsSet is false.
            if (company.IsSet && company.Value == null)
                throw new ArgumentNullException(nameof(company), "Property is not nullable for class SettingsDraft.");

            if (companyLine.IsSet && companyLine.Value == null)
                throw new ArgumentNullException(nameof(companyLine), "Property is not nullable for class SettingsDraft.");

            if (density.IsSet && density.Value == null)
                throw new ArgumentNullException(nameof(density), "Property is not nullable for class SettingsDraft.");

            if (numerals.IsSet && numerals.Value == null)
                throw new ArgumentNullException(nameof(numerals), "Property is not nullable for class SettingsDraft.");

            if (calendar.IsSet && calendar.Value == null)
                throw new ArgumentNullException(nameof(calendar), "Property is not nullable for class SettingsDraft.");

            if (enforced.IsSet && enforced.Value == null)
                throw new ArgumentNullException(nameof(enforced), "Property is not nullable for class SettingsDraft.");

            if (staleDays.IsSet && staleDays.Value == null)
                throw new ArgumentNullException(nameof(staleDays), "Property is not nullable for class SettingsDraft.");

            if (paymentTermsDays.IsSet && paymentTermsDays.Value == null)
                throw new ArgumentNullException(nameof(paymentTermsDays), "Property is not nullable for class SettingsDraft.");

            if (dutySeparation.IsSet && dutySeparation.Value == null)
                throw new ArgumentNullException(nameof(dutySeparation), "Property is not nullable for class SettingsDraft.");

            // Unset Options reach the constructor still unset, so the draft records which
            // properties the JSON carried and Write later emits only those.
            return new SettingsDraft(company, companyLine, density, numerals, calendar, enforced, staleDays, paymentTermsDays, dutySeparation);
        }

        /// <summary>
        /// Serializes a <see cref="SettingsDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="settingsDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(Utf8JsonWriter writer, SettingsDraft settingsDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces. WriteProperties writes none, so it can also fill an
            // object that a caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, settingsDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SettingsDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="settingsDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, SettingsDraft settingsDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // A set but null string or list cannot be written, so it throws before any property is
            // written.
            if (settingsDraft.CompanyOption.IsSet && settingsDraft.Company == null)
                throw new ArgumentNullException(nameof(settingsDraft.Company), "Property is required for class SettingsDraft.");

            if (settingsDraft.CompanyLineOption.IsSet && settingsDraft.CompanyLine == null)
                throw new ArgumentNullException(nameof(settingsDraft.CompanyLine), "Property is required for class SettingsDraft.");

            if (settingsDraft.EnforcedOption.IsSet && settingsDraft.Enforced == null)
                throw new ArgumentNullException(nameof(settingsDraft.Enforced), "Property is required for class SettingsDraft.");

            // Unset properties are left out entirely rather than written as null.
            if (settingsDraft.CompanyOption.IsSet)
                writer.WriteString("company", settingsDraft.Company);

            if (settingsDraft.CompanyLineOption.IsSet)
                writer.WriteString("companyLine", settingsDraft.CompanyLine);

            if (settingsDraft.DensityOption.IsSet)
            {
                // Value!.Value unwraps the nullable enum. A set Option holding null throws
                // InvalidOperationException here instead of being written.
                string densityRawValue = SettingsDraft.DensityEnumToJsonValue(settingsDraft.DensityOption.Value!.Value);
                writer.WriteString("density", densityRawValue);
            }

            if (settingsDraft.NumeralsOption.IsSet)
            {
                string numeralsRawValue = SettingsDraft.NumeralsEnumToJsonValue(settingsDraft.NumeralsOption.Value!.Value);
                writer.WriteString("numerals", numeralsRawValue);
            }

            if (settingsDraft.CalendarOption.IsSet)
            {
                string calendarRawValue = SettingsDraft.CalendarEnumToJsonValue(settingsDraft.CalendarOption.Value!.Value);
                writer.WriteString("calendar", calendarRawValue);
            }

            if (settingsDraft.EnforcedOption.IsSet)
            {
                writer.WritePropertyName("enforced");
                // Serializes the list with the same options, so EnforcedSetting elements go
                // through whatever converters those options carry.
                JsonSerializer.Serialize(writer, settingsDraft.Enforced, jsonSerializerOptions);
            }
            if (settingsDraft.StaleDaysOption.IsSet)
                writer.WriteNumber("staleDays", settingsDraft.StaleDaysOption.Value!.Value!);

            if (settingsDraft.PaymentTermsDaysOption.IsSet)
                writer.WriteNumber("paymentTermsDays", settingsDraft.PaymentTermsDaysOption.Value!.Value!);

            if (settingsDraft.DutySeparationOption.IsSet)
            {
                // DutySeparationEnumToJsonValue throws NotImplementedException for an enum value
                // outside Warn, Block and Auto, such as one made by casting 7.
                string dutySeparationRawValue = SettingsDraft.DutySeparationEnumToJsonValue(settingsDraft.DutySeparationOption.Value!.Value);
                writer.WriteString("dutySeparation", dutySeparationRawValue);
            }
        }
    }
}
