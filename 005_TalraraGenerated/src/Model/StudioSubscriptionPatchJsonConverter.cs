/*
 * Converts StudioSubscriptionPatch to and from JSON with System.Text.Json while keeping a missing
 * key apart from a present one. Read walks the tokens of one object and fills an Option for each
 * known key. It then requires reason, rejects any present key holding null and passes the Options
 * to the model's constructor. Write wraps WriteProperties in an object; WriteProperties always
 * emits reason and emits every other key only when its Option is set, so an absent field stays
 * absent after a round trip. PeriodEndFormat is used only when writing.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioSubscriptionPatch" />
    /// </summary>
    public class StudioSubscriptionPatchJsonConverter : JsonConverter<StudioSubscriptionPatch>
    {
        /// <summary>
        /// The format to use to serialize PeriodEnd
        /// </summary>
        public string PeriodEndFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="StudioSubscriptionPatch" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioSubscriptionPatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The matching end token comes back at this same depth, and the object's own keys sit
            // one level deeper. For example, starting at depth 0, top-level keys report depth 1,
            // while a "reason" key nested inside another key's object value reports depth 2 and is
            // passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string or null, is rejected before any
            // state is built.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot stays at default until its key is seen, so IsSet later tells a missing key
            // from one sent as null. reason is held as an Option here, although the model takes a
            // plain string, so that its absence can be detected.
            Option<string?> reason = default;
            Option<StudioGrantRequest?> grant = default;
            Option<bool?> revokeGrant = default;
            Option<PlanType?> planType = default;
            Option<SubscriptionStatus?> status = default;
            Option<int?> seatsPaid = default;
            Option<DateTimeOffset?> periodEnd = default;
            Option<int?> graceDays = default;
            Option<int?> projectPack = default;
            Option<int?> projectSingles = default;

            while (utf8JsonReader.Read())
            {
                // Only the end token at the starting depth stops the loop; end tokens of nested
                // values arrive at deeper levels and are walked past.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but the keys of its entries sit at least two levels
                // deeper, so none match below and the missing-reason check throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, which each case below reads in place.
                    utf8JsonReader.Read();

                    // Unknown keys fall to default, and their values are walked past by the loop.
                    // A key that appears twice keeps its last value, because each case overwrites
                    // its slot.
                    switch (propertyName)
                    {
                        case "reason":
                            reason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "grant":
                            // Deserialize consumes the whole nested value and leaves the reader on
                            // its last token, so the loop resumes at the outer level.
                            grant = new Option<StudioGrantRequest?>(JsonSerializer.Deserialize<StudioGrantRequest>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "revokeGrant":
                            // A JSON null is stored as a set Option holding null, which the checks
                            // after the loop reject; a non-boolean token makes GetBoolean throw.
                            revokeGrant = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetBoolean());
                            break;
                        case "planType":
                            // The enum goes through the serializer with the caller's options, so
                            // any converter registered there decides how the text maps to a value.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            status = new Option<SubscriptionStatus?>(JsonSerializer.Deserialize<SubscriptionStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seatsPaid":
                            // GetInt32 throws for numbers that do not fit in an int or that have a
                            // fractional part. Range limits such as 0 to 500 seats are not checked
                            // here; they live in the model's Validate.
                            seatsPaid = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        case "periodEnd":
                            // Parsed by the serializer's own DateTimeOffset handling, not by
                            // PeriodEndFormat.
                            periodEnd = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "graceDays":
                            graceDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        case "projectPack":
                            projectPack = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        case "projectSingles":
                            projectSingles = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // reason is the only required key, and its absence raises ArgumentException rather
            // than JsonException.
            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class StudioSubscriptionPatch.", nameof(reason));

            // From here on, a key that was present with a JSON null fails, even when the key is
            // optional: an optional key may be omitted but not sent as null.
            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class StudioSubscriptionPatch.");

            if (grant.IsSet && grant.Value == null)
                throw new ArgumentNullException(nameof(grant), "Property is not nullable for class StudioSubscriptionPatch.");

            if (revokeGrant.IsSet && !revokeGrant.Value.HasValue)
                throw new ArgumentNullException(nameof(revokeGrant), "Property is not nullable for class StudioSubscriptionPatch.");

            if (planType.IsSet && !planType.Value.HasValue)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class StudioSubscriptionPatch.");

            if (status.IsSet && !status.Value.HasValue)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class StudioSubscriptionPatch.");

            if (seatsPaid.IsSet && !seatsPaid.Value.HasValue)
                throw new ArgumentNullException(nameof(seatsPaid), "Property is not nullable for class StudioSubscriptionPatch.");

            if (periodEnd.IsSet && !periodEnd.Value.HasValue)
                throw new ArgumentNullException(nameof(periodEnd), "Property is not nullable for class StudioSubscriptionPatch.");

            if (graceDays.IsSet && !graceDays.Value.HasValue)
                throw new ArgumentNullException(nameof(graceDays), "Property is not nullable for class StudioSubscriptionPatch.");

            if (projectPack.IsSet && !projectPack.Value.HasValue)
                throw new ArgumentNullException(nameof(projectPack), "Property is not nullable for class StudioSubscriptionPatch.");

            if (projectSingles.IsSet && !projectSingles.Value.HasValue)
                throw new ArgumentNullException(nameof(projectSingles), "Property is not nullable for class StudioSubscriptionPatch.");

            // Passing the Options themselves keeps each IsSet flag, so the model knows which
            // fields the JSON actually carried.
            return new StudioSubscriptionPatch(reason.Value!, grant, revokeGrant, planType, status, seatsPaid, periodEnd, graceDays, projectPack, projectSingles);
        }

        /// <summary>
        /// Serializes a <see cref="StudioSubscriptionPatch" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioSubscriptionPatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioSubscriptionPatch studioSubscriptionPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces of its own, so a caller can also use it to add
            // these keys to an object it has already opened.
            WriteProperties(writer, studioSubscriptionPatch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioSubscriptionPatch" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioSubscriptionPatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioSubscriptionPatch studioSubscriptionPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before the first key is written, so a patch that fails them adds no
            // keys to the writer.
            if (studioSubscriptionPatch.Reason == null)
                throw new ArgumentNullException(nameof(studioSubscriptionPatch.Reason), "Property is required for class StudioSubscriptionPatch.");

            // A grant set to null is refused, matching Read, which rejects a JSON null grant.
            if (studioSubscriptionPatch.GrantOption.IsSet && studioSubscriptionPatch.Grant == null)
                throw new ArgumentNullException(nameof(studioSubscriptionPatch.Grant), "Property is required for class StudioSubscriptionPatch.");

            writer.WriteString("reason", studioSubscriptionPatch.Reason);

            if (studioSubscriptionPatch.GrantOption.IsSet)
            {
                writer.WritePropertyName("grant");
                JsonSerializer.Serialize(writer, studioSubscriptionPatch.Grant, jsonSerializerOptions);
            }
            // A set RevokeGrant must hold true or false; a set null reaches Nullable.Value, which
            // throws InvalidOperationException.
            if (studioSubscriptionPatch.RevokeGrantOption.IsSet)
                writer.WriteBoolean("revokeGrant", studioSubscriptionPatch.RevokeGrantOption.Value!.Value);

            if (studioSubscriptionPatch.PlanTypeOption.IsSet)
            {
                // The enum is written as the raw string from PlanTypeValueConverter rather than
                // through the serializer, so the options passed in do not change its text.
                var planTypeRawValue = PlanTypeValueConverter.ToJsonValue(studioSubscriptionPatch.PlanType!.Value!);
                writer.WriteString("planType", planTypeRawValue);
            }

            if (studioSubscriptionPatch.StatusOption.IsSet)
            {
                var statusRawValue = SubscriptionStatusValueConverter.ToJsonValue(studioSubscriptionPatch.Status!.Value!);
                writer.WriteString("status", statusRawValue);
            }

            // Numbers are written without range checks; the limits in the model's Validate are not
            // applied here.
            if (studioSubscriptionPatch.SeatsPaidOption.IsSet)
                writer.WriteNumber("seatsPaid", studioSubscriptionPatch.SeatsPaidOption.Value!.Value);

            // The invariant culture keeps the separators fixed. The format writes seven
            // fractional-second digits, and K appends the offset, such as +00:00 for a zero-offset
            // value.
            if (studioSubscriptionPatch.PeriodEndOption.IsSet)
                writer.WriteString("periodEnd", studioSubscriptionPatch.PeriodEndOption.Value!.Value.ToString(PeriodEndFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (studioSubscriptionPatch.GraceDaysOption.IsSet)
                writer.WriteNumber("graceDays", studioSubscriptionPatch.GraceDaysOption.Value!.Value);

            if (studioSubscriptionPatch.ProjectPackOption.IsSet)
                writer.WriteNumber("projectPack", studioSubscriptionPatch.ProjectPackOption.Value!.Value);

            // Keys are written in this method's fixed order, whatever order the JSON that was read
            // used.
            if (studioSubscriptionPatch.ProjectSinglesOption.IsSet)
                writer.WriteNumber("projectSingles", studioSubscriptionPatch.ProjectSinglesOption.Value!.Value);
        }
    }
}
