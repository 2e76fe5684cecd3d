/*
 * Converts between the JSON form of a StudioCreateOrgRequest and the model, in both directions.
 * Read walks the tokens of one object and stores each known key in its own Option holder.
 * Afterwards it checks that every required key is present and that no key other than periodEnd is
 * null, then passes the six required values and the five optional Option holders to the model's
 * constructor. Write opens and closes the object and hands the body to WriteProperties.
 * WriteProperties checks the required strings before writing anything, then always writes the
 * required keys and writes an optional key only when its Option is set. Enum values go through the
 * model's static helpers, and PlanType goes through PlanTypeValueConverter.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioCreateOrgRequest"/>
    /// </summary>
    public class StudioCreateOrgRequestJsonConverter : JsonConverter<StudioCreateOrgRequest>
    {
        /// <summary>
        /// The format to use to serialize PeriodEnd
        /// </summary>
        public string PeriodEndFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a StudioCreateOrgRequest from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioCreateOrgRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth is recorded so the loop stops only at this value's own closing token and
            // not at the closing token of a nested object or array.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A start array is accepted as well, but for any other token kind, such as a bare
            // string or number, a JsonException is thrown before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder starts at default and is replaced through the Option constructor only
            // when its key is met in the loop, so the IsSet checks below can tell a missing key
            // from one that was sent.
            Option<string> email = default;
            Option<string> name = default;
            // planType and seats use nullable wrappers although the model's properties are not
            // nullable, so a JSON null can be stored here and rejected later with
            // ArgumentNullException.
            Option<PlanType?> planType = default;
            Option<int?> seats = default;
            Option<StudioCreateOrgRequest.ActivationEnum?> activation = default;
            Option<string> reason = default;
            Option<string> orgName = default;
            Option<DateTimeOffset?> periodEnd = default;
            Option<StudioCreateOrgRequest.MonthsEnum?> months = default;
            Option<int?> validDays = default;
            Option<string> initialPassword = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start token are handled. For
                // example, if the object starts at depth 0, its own keys are at depth 1, and keys
                // inside a nested value are at depth 2 or more and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name onto its value token, which
                    // every case below then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "email":
                            // GetString gives null for a JSON null, and that null is stored as a
                            // set Option; the not-nullable checks after the loop then reject it. A
                            // number or other non-string token makes GetString throw
                            // InvalidOperationException.
                            email = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "planType":
                            // The value is passed to the serializer with the caller's options, so
                            // whatever converter those options hold for PlanType does the parsing.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seats":
                            // A JSON null becomes a set-but-null Option. Otherwise GetInt32 throws
                            // if the number has a fraction or does not fit in an int.
                            seats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "activation":
                            string? activationRawValue = utf8JsonReader.GetString();
                            // A null activation leaves the holder unset, because continue goes
                            // straight to the next token of the while loop. The required check
                            // then throws ArgumentException, not ArgumentNullException.
                            if (activationRawValue == null)
                                continue;

                            StudioCreateOrgRequest.ActivationEnum? activationResult = StudioCreateOrgRequest.ActivationEnumFromStringOrDefault(activationRawValue);
                            // Matching is exact and case-sensitive, so "Grant" or "GRANT" gives
                            // null here and the read fails with JsonException.
                            if (activationResult == null)
                                throw new JsonException();
                    
                            activation = new Option<StudioCreateOrgRequest.ActivationEnum?>(activationResult);
                            break;
                        case "reason":
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "orgName":
                            orgName = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "periodEnd":
                            // periodEnd has no not-nullable check below, so an explicit null stays
                            // a set Option holding null, and Write later reproduces it as a JSON
                            // null.
                            periodEnd = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "months":
                            // A null months is stored as set-with-null, only so that the
                            // not-nullable check after the loop can reject it by name.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            {
                                months = new Option<StudioCreateOrgRequest.MonthsEnum?>((StudioCreateOrgRequest.MonthsEnum?)null);
                                break;
                            }

                            int monthsRawValue = utf8JsonReader.GetInt32();
                            // The number is turned into an invariant-culture string and matched
                            // against the allowed months. For example, 6 becomes "6" and maps to
                            // NUMBER_6, while 2 becomes "2", matches nothing, and throws
                            // JsonException.
                            StudioCreateOrgRequest.MonthsEnum? monthsResult = StudioCreateOrgRequest.MonthsEnumFromStringOrDefault(monthsRawValue.ToString(CultureInfo.InvariantCulture));
                            if (monthsResult == null)
                                throw new JsonException();

                            months = new Option<StudioCreateOrgRequest.MonthsEnum?>(monthsResult);
                            break;
                        case "validDays":
                            validDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "initialPassword":
                            initialPassword = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored. If such a key holds an object or array, its
                        // inner tokens pass through the loop, and the depth checks keep them from
                        // being read as this object's keys or ending the loop.
                        default:
                            break;
                    }
                }
            }

            // A key that was never seen throws ArgumentException, with the parameter name set to
            // the missing field.
            if (!email.IsSet)
                throw new ArgumentException("Property is required for class StudioCreateOrgRequest.", nameof(email));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class StudioCreateOrgRequest.", nameof(name));

            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class StudioCreateOrgRequest.", nameof(planType));

            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class StudioCreateOrgRequest.", nameof(seats));

            if (!activation.IsSet)
                throw new ArgumentException("Property is required for class StudioCreateOrgRequest.", nameof(activation));

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class StudioCreateOrgRequest.", nameof(reason));

            // A key that was sent as null throws ArgumentNullException instead, which separates
            // "null" from "absent" for callers that catch these exceptions.
            if (email.IsSet && email.Value == null)
                throw new ArgumentNullException(nameof(email), "Property is not nullable for class StudioCreateOrgRequest.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class StudioCreateOrgRequest.");

            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class StudioCreateOrgRequest.");

            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class StudioCreateOrgRequest.");

            if (activation.IsSet && activation.Value == null)
                throw new ArgumentNullException(nameof(activation), "Property is not nullable for class StudioCreateOrgRequest.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class StudioCreateOrgRequest.");

            if (orgName.IsSet && orgName.Value == null)
                throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class StudioCreateOrgRequest.");

            if (months.IsSet && months.Value == null)
                throw new ArgumentNullException(nameof(months), "Property is not nullable for class StudioCreateOrgRequest.");

            if (validDays.IsSet && validDays.Value == null)
                throw new ArgumentNullException(nameof(validDays), "Property is not nullable for class StudioCreateOrgRequest.");

            if (initialPassword.IsSet && initialPassword.Value == null)
                throw new ArgumentNullException(nameof(initialPassword), "Property is not nullable for class StudioCreateOrgRequest.");

            // Required values are unwrapped here, after the checks above have guaranteed they are
            // present and non-null. The optional Options are passed through unchanged, so the
            // model remembers which optional keys were present.
            return new StudioCreateOrgRequest(email.Value!, name.Value!, planType.Value!.Value, seats.Value!.Value, activation.Value!.Value, reason.Value!, orgName, periodEnd, months, validDays, initialPassword);
        }

        /// <summary>
        /// Serializes a <see cref="StudioCreateOrgRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioCreateOrgRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioCreateOrgRequest studioCreateOrgRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Splitting the body into WriteProperties lets a caller write these keys into an
            // object it has already opened.
            WriteProperties(writer, studioCreateOrgRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioCreateOrgRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioCreateOrgRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioCreateOrgRequest studioCreateOrgRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before any write, so a failure leaves nothing half-written for
            // this object.
            if (studioCreateOrgRequest.Email == null)
                throw new ArgumentNullException(nameof(studioCreateOrgRequest.Email), "Property is required for class StudioCreateOrgRequest.");
    
            if (studioCreateOrgRequest.Name == null)
                throw new ArgumentNullException(nameof(studioCreateOrgRequest.Name), "Property is required for class StudioCreateOrgRequest.");
    
            if (studioCreateOrgRequest.Reason == null)
                throw new ArgumentNullException(nameof(studioCreateOrgRequest.Reason), "Property is required for class StudioCreateOrgRequest.");
    
            // An optional string counts as omitted only when its Option is unset. If it is set to
            // null, an exception is thrown instead of writing JSON null.
            if (studioCreateOrgRequest.OrgNameOption.IsSet && studioCreateOrgRequest.OrgName == null)
                throw new ArgumentNullException(nameof(studioCreateOrgRequest.OrgName), "Property is required for class StudioCreateOrgRequest.");
    
            if (studioCreateOrgRequest.InitialPasswordOption.IsSet && studioCreateOrgRequest.InitialPassword == null)
                throw new ArgumentNullException(nameof(studioCreateOrgRequest.InitialPassword), "Property is required for class StudioCreateOrgRequest.");
    
            writer.WriteString("email", studioCreateOrgRequest.Email);
    
            writer.WriteString("name", studioCreateOrgRequest.Name);
            // PlanType is always written as a JSON string, using the text that
            // PlanTypeValueConverter produces.
            var planTypeRawValue = PlanTypeValueConverter.ToJsonValue(studioCreateOrgRequest.PlanType);
            writer.WriteString("planType", planTypeRawValue);
    
            writer.WriteNumber("seats", studioCreateOrgRequest.Seats);
            // The default value of ActivationEnum is 0, which matches no member, so a model that
            // never had Activation assigned a member makes this call throw
            // NotImplementedException.
            var activationRawValue = StudioCreateOrgRequest.ActivationEnumToJsonValue(studioCreateOrgRequest.Activation);
            writer.WriteString("activation", activationRawValue);
    
            writer.WriteString("reason", studioCreateOrgRequest.Reason);

            // Keys whose Option is unset are left out of the output completely, which mirrors how
            // Read treats keys that are absent.
            if (studioCreateOrgRequest.OrgNameOption.IsSet)
                writer.WriteString("orgName", studioCreateOrgRequest.OrgName);

            // A set periodEnd with a value is written with PeriodEndFormat, which keeps seven
            // fractional-second digits and the offset. A set periodEnd holding null is written as
            // an explicit JSON null.
            if (studioCreateOrgRequest.PeriodEndOption.IsSet)
                if (studioCreateOrgRequest.PeriodEndOption.Value != null)
                    writer.WriteString("periodEnd", studioCreateOrgRequest.PeriodEndOption.Value.Value.ToString(PeriodEndFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("periodEnd");
            if (studioCreateOrgRequest.MonthsOption.IsSet)
            {
                // Months is written as its underlying integer, so NUMBER_12 becomes 12. If Months
                // were set to null, Value!.Value would throw InvalidOperationException here.
                var monthsRawValue = StudioCreateOrgRequest.MonthsEnumToJsonValue(studioCreateOrgRequest.MonthsOption.Value!.Value);
                writer.WriteNumber("months", monthsRawValue);
            }

            // As with months, a set ValidDays holding null would throw InvalidOperationException
            // here. Its 1–90 range is checked only by the model's Validate, never during writing.
            if (studioCreateOrgRequest.ValidDaysOption.IsSet)
                writer.WriteNumber("validDays", studioCreateOrgRequest.ValidDaysOption.Value!.Value);

            if (studioCreateOrgRequest.InitialPasswordOption.IsSet)
                writer.WriteString("initialPassword", studioCreateOrgRequest.InitialPassword);
        }
    }
}
