/*
 * Converts StudioRenewal to and from JSON. Read walks one object token by token and stores each
 * known top-level property in an Option, which records whether the name appeared. It then checks
 * that the required names are present and not null, and builds the model through its constructor.
 * The three optional fields are passed as Options, so the model keeps whether they were present.
 * Write opens an object and calls WriteProperties, which always writes the required fields, writes
 * lastNotice and lastNoticeAt as null when empty, and writes the optional fields only when their
 * Option is set. The format properties are used only when writing.
 */
using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="StudioRenewal" />
    /// </summary>
    public class StudioRenewalJsonConverter : JsonConverter<StudioRenewal>
    {
        /// <summary>
        /// The format to use to serialize PeriodEnd
        /// </summary>
        public string PeriodEndFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize GraceEndsAt
        /// </summary>
        public string GraceEndsAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize LastNoticeAt
        /// </summary>
        public string LastNoticeAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="StudioRenewal" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioRenewal Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The loop stops only at the closing token at this same depth, so a nested object or
            // array inside a value cannot end reading early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must start on an opening token; any other token throws JsonException
            // before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The opening token decides which closing token ends the loop. With an array start,
            // property names would sit deeper than the depth check below accepts, so nothing is
            // collected and the orgId presence check throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The later checks treat an Option left at default as a property that never appeared.
            // Value types are wrapped as nullable so that an explicit JSON null (set, holding
            // null) can be told apart from a missing name (unset).
            Option<Guid?> orgId = default;
            Option<string?> orgName = default;
            Option<string?> planType = default;
            Option<string?> status = default;
            Option<bool?> trial = default;
            Option<int?> seatsPaid = default;
            Option<DateTimeOffset?> periodEnd = default;
            Option<DateTimeOffset?> graceEndsAt = default;
            Option<int?> daysLeft = default;
            Option<string?> lastNotice = default;
            Option<DateTimeOffset?> lastNoticeAt = default;
            Option<int?> projectPack = default;
            Option<int?> projectSingles = default;
            Option<string?> addonMonthly = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the opening token are this object's own properties.
                // Names and values inside nested values fail this depth test and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, so each case reads the value that follows its
                    // name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "orgId":
                            // A JSON null gives a set Option holding null, which the non-null
                            // check below rejects. A string that is not a GUID makes GetGuid throw
                            // FormatException.
                            orgId = new Option<Guid?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetGuid() : null);
                            break;
                        case "orgName":
                            // GetString returns null for a JSON null token, so the null is kept
                            // and caught later. A non-string token such as a number makes
                            // GetString throw InvalidOperationException. The ! operator only
                            // silences the compiler's nullable warning.
                            orgName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "planType":
                            planType = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            status = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "trial":
                            trial = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                            break;
                        case "seatsPaid":
                            // GetInt32 throws FormatException when the number has a fraction or
                            // does not fit in Int32, for example 3000000000.
                            seatsPaid = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "periodEnd":
                            // The serializer parses the date with the caller's options, so a
                            // DateTimeOffset converter registered there applies. A JSON null here
                            // throws JsonException, because the target type is not nullable.
                            periodEnd = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "graceEndsAt":
                            graceEndsAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "daysLeft":
                            daysLeft = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "lastNotice":
                            lastNotice = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lastNoticeAt":
                            // The nullable target lets a JSON null through as a set Option holding
                            // null. The name must still appear, but its value may be null.
                            lastNoticeAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projectPack":
                            // For the optional counts, an explicit null is stored like a value and
                            // then rejected below. The name may be left out, but it may not be
                            // null.
                            projectPack = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "projectSingles":
                            projectSingles = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "addonMonthly":
                            addonMonthly = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are ignored; any nested tokens of their values are skipped
                        // by the depth test.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, each failure throwing ArgumentException with
            // the local's name. lastNotice and lastNoticeAt must appear even though they may be
            // null; the three optional fields have no presence check.
            if (!orgId.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(orgId));

            if (!orgName.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(orgName));

            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(planType));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(status));

            if (!trial.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(trial));

            if (!seatsPaid.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(seatsPaid));

            if (!periodEnd.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(periodEnd));

            if (!graceEndsAt.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(graceEndsAt));

            if (!daysLeft.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(daysLeft));

            if (!lastNotice.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(lastNotice));

            if (!lastNoticeAt.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewal.", nameof(lastNoticeAt));

            // Null is refused for every field except lastNotice and lastNoticeAt. For example,
            // "projectPack": null throws here, while leaving projectPack out passes.
            if (orgId.IsSet && orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class StudioRenewal.");

            if (orgName.IsSet && orgName.Value == null)
                throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class StudioRenewal.");

            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class StudioRenewal.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class StudioRenewal.");

            if (trial.IsSet && trial.Value == null)
                throw new ArgumentNullException(nameof(trial), "Property is not nullable for class StudioRenewal.");

            if (seatsPaid.IsSet && seatsPaid.Value == null)
                throw new ArgumentNullException(nameof(seatsPaid), "Property is not nullable for class StudioRenewal.");

            if (periodEnd.IsSet && periodEnd.Value == null)
                throw new ArgumentNullException(nameof(periodEnd), "Property is not nullable for class StudioRenewal.");

            if (graceEndsAt.IsSet && graceEndsAt.Value == null)
                throw new ArgumentNullException(nameof(graceEndsAt), "Property is not nullable for class StudioRenewal.");

            if (daysLeft.IsSet && daysLeft.Value == null)
                throw new ArgumentNullException(nameof(daysLeft), "Property is not nullable for class StudioRenewal.");

            if (projectPack.IsSet && projectPack.Value == null)
                throw new ArgumentNullException(nameof(projectPack), "Property is not nullable for class StudioRenewal.");

            if (projectSingles.IsSet && projectSingles.Value == null)
                throw new ArgumentNullException(nameof(projectSingles), "Property is not nullable for class StudioRenewal.");

            if (addonMonthly.IsSet && addonMonthly.Value == null)
                throw new ArgumentNullException(nameof(addonMonthly), "Property is not nullable for class StudioRenewal.");

            // Value!.Value! unwraps first the Option and then the Nullable; both are filled, as
            // the checks above prove. The optional Options are passed unchanged, so the model's
            // IsSet matches the input. The digit pattern in StudioRenewal's Validate is not
            // applied on this path.
            return new StudioRenewal(orgId.Value!.Value!, orgName.Value!, planType.Value!, status.Value!, trial.Value!.Value!, seatsPaid.Value!.Value!, periodEnd.Value!.Value!, graceEndsAt.Value!.Value!, daysLeft.Value!.Value!, lastNotice.Value, lastNoticeAt.Value, projectPack, projectSingles, addonMonthly);
        }

        /// <summary>
        /// Serializes a <see cref="StudioRenewal" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioRenewal"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioRenewal studioRenewal, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name and value pairs, so a caller that has already
            // opened an object can use it directly.
            writer.WriteStartObject();

            WriteProperties(writer, studioRenewal, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="StudioRenewal" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioRenewal"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, StudioRenewal studioRenewal, JsonSerializerOptions jsonSerializerOptions)
        {
            // The required strings are checked before any property is written, so a throw leaves
            // none of this object's fields in the writer.
            if (studioRenewal.OrgName == null)
                throw new ArgumentNullException(nameof(studioRenewal.OrgName), "Property is required for class StudioRenewal.");

            if (studioRenewal.PlanType == null)
                throw new ArgumentNullException(nameof(studioRenewal.PlanType), "Property is required for class StudioRenewal.");

            if (studioRenewal.Status == null)
                throw new ArgumentNullException(nameof(studioRenewal.Status), "Property is required for class StudioRenewal.");

            // Assigning null to AddonMonthly leaves its Option set with a null value, which throws
            // here. An unset Option just omits the field.
            if (studioRenewal.AddonMonthlyOption.IsSet && studioRenewal.AddonMonthly == null)
                throw new ArgumentNullException(nameof(studioRenewal.AddonMonthly), "Property is required for class StudioRenewal.");

            // The Guid overload of WriteString writes the hyphenated 36-character form.
            writer.WriteString("orgId", studioRenewal.OrgId);
            writer.WriteString("orgName", studioRenewal.OrgName);
            writer.WriteString("planType", studioRenewal.PlanType);
            writer.WriteString("status", studioRenewal.Status);
            writer.WriteBoolean("trial", studioRenewal.Trial);
            writer.WriteNumber("seatsPaid", studioRenewal.SeatsPaid);
            // Uses the invariant culture and a fixed pattern: fffffff writes seven
            // fractional-second digits and K writes the offset, such as +02:00. The format setters
            // are private, so this pattern cannot be changed from outside.
            writer.WriteString("periodEnd", studioRenewal.PeriodEnd.ToString(PeriodEndFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("graceEndsAt", studioRenewal.GraceEndsAt.ToString(GraceEndsAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteNumber("daysLeft", studioRenewal.DaysLeft);
            
            // The name is always written, as null when empty, which matches Read's rule that
            // lastNotice must be present.
            if (studioRenewal.LastNotice != null)
                writer.WriteString("lastNotice", studioRenewal.LastNotice);
            else
                writer.WriteNull("lastNotice");

            if (studioRenewal.LastNoticeAt != null)
                writer.WriteString("lastNoticeAt", studioRenewal.LastNoticeAt.Value.ToString(LastNoticeAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("lastNoticeAt");

            // An optional field is written only when its Option is set, so a model read without
            // the field writes it back without the field.
            if (studioRenewal.ProjectPackOption.IsSet)
                writer.WriteNumber("projectPack", studioRenewal.ProjectPackOption.Value!.Value!);

            if (studioRenewal.ProjectSinglesOption.IsSet)
                writer.WriteNumber("projectSingles", studioRenewal.ProjectSinglesOption.Value!.Value!);

            if (studioRenewal.AddonMonthlyOption.IsSet)
                writer.WriteString("addonMonthly", studioRenewal.AddonMonthly);
        }
    }
}
