/*
 * Converts StudioOrg values to and from JSON, with Read and Write/WriteProperties using the same
 * property names. Read walks one object, stores each known property in an Option that records
 * whether it appeared, then enforces which properties must appear and which may be null before
 * calling the StudioOrg constructor. Eleven properties must be present. Four trailing ones may be
 * absent and are passed on still wrapped; WriteProperties reads their presence back through the
 * ArchivedOption-style properties to decide whether to emit them. The instance's two date formats
 * are used only when writing, while Read leaves dates to JsonSerializer and its options.
 */
#pragma warning disable CS8618, CS8601, CS8625, CA1861, SYSLIB0020
#nullable enable

using Talrara.Generated.Client;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// JsonConverter for <see cref="StudioOrg"/>
    /// </summary>
    public class StudioOrgJsonConverter : JsonConverter<StudioOrg>
    {
        /// <summary>
        /// Gets or Sets CreatedAtFormat
        /// </summary>
        public string CreatedAtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// Gets or Sets PeriodEndFormat
        /// </summary>
        public string PeriodEndFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOrgJsonConverter"/> class.
        /// </summary>
        public StudioOrgJsonConverter()
        {
        }
        /// <summary>
        /// Deserializes json to <see cref="StudioOrg"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioOrg Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // As in StudioOrgBillingJsonConverter.Read, the start depth lets the loop stop on the
            // matching close and skip property names nested deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All fifteen Options start unset. Only archived, signup, granted and activeProjects
            // may remain unset without Read throwing.
            Option<Guid?> id = default;
            Option<string?> name = default;
            Option<string?> region = default;
            Option<int?> seatsPaid = default;
            Option<int?> seatsActive = default;
            Option<int?> members = default;
            Option<bool?> suspended = default;
            Option<DateTimeOffset?> createdAt = default;
            Option<PlanType?> planType = default;
            Option<SubscriptionStatus?> subscriptionStatus = default;
            Option<DateTimeOffset?> periodEnd = default;
            Option<bool?> archived = default;
            Option<StudioOrgSignup?> signup = default;
            Option<bool?> granted = default;
            Option<int?> activeProjects = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start token are collected; after the name, the
                // reader is advanced onto its value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Exact, case-sensitive matching; a repeated name overwrites the earlier
                    // value, and unknown names are ignored.
                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "name":
                            name = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "region":
                            region = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "seatsPaid":
                            // GetInt32 throws for a number outside Int32 or with a fraction, so
                            // 3000000000 or 2.5 for seatsPaid fails here. A JSON null becomes a
                            // null int and is rejected later.
                            seatsPaid = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "seatsActive":
                            seatsActive = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "members":
                            members = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "suspended":
                            // GetBoolean accepts only true or false tokens; the string "true"
                            // makes it throw.
                            suspended = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "createdAt":
                            // createdAt is read as a non-nullable DateTimeOffset, so
                            // JsonSerializer itself refuses a JSON null here with a JsonException.
                            // The accepted text form depends on the options' DateTimeOffset
                            // handling, not on CreatedAtFormat.
                            createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "planType":
                            // Read as nullable, so a JSON null stores a null PlanType, which is
                            // allowed. Text-to-enum mapping comes from whatever the options
                            // supply, whereas WriteProperties calls PlanTypeValueConverter
                            // directly.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "subscriptionStatus":
                            subscriptionStatus = new Option<SubscriptionStatus?>(JsonSerializer.Deserialize<SubscriptionStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "periodEnd":
                            // periodEnd must appear but may be null; nullable deserialization
                            // keeps a JSON null as null.
                            periodEnd = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archived":
                            archived = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "signup":
                            // A JSON null for signup gives a set Option with a null value, which
                            // passes every check and is later written back as an explicit null.
                            signup = new Option<StudioOrgSignup?>(JsonSerializer.Deserialize<StudioOrgSignup>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "granted":
                            granted = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "activeProjects":
                            activeProjects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is required for the eleven properties from id through periodEnd, checked
            // and reported in this order. archived, signup, granted and activeProjects have no
            // presence check.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(id));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(name));

            if (!region.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(region));

            if (!seatsPaid.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(seatsPaid));

            if (!seatsActive.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(seatsActive));

            if (!members.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(members));

            if (!suspended.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(suspended));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(createdAt));

            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(planType));

            if (!subscriptionStatus.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(subscriptionStatus));

            if (!periodEnd.IsSet)
                throw new ArgumentException("Property is required for class StudioOrg.", nameof(periodEnd));

            // Check if id (Guid?) is set
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioOrg.");

            // Check if name (string) is set
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class StudioOrg.");

            // Check if region (string) is set
            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region), "Property is not nullable for class StudioOrg.");

            // Check if seatsPaid (int?) is set
            if (seatsPaid.IsSet && seatsPaid.Value == null)
                throw new ArgumentNullException(nameof(seatsPaid), "Property is not nullable for class StudioOrg.");

            // Check if seatsActive (int?) is set
            if (seatsActive.IsSet && seatsActive.Value == null)
                throw new ArgumentNullException(nameof(seatsActive), "Property is not nullable for class StudioOrg.");

            // Check if members (int?) is set
            if (members.IsSet && members.Value == null)
                throw new ArgumentNullException(nameof(members), "Property is not nullable for class StudioOrg.");

            // Check if suspended (bool?) is set
            if (suspended.IsSet && suspended.Value == null)
                throw new ArgumentNullException(nameof(suspended), "Property is not nullable for class StudioOrg.");

            // Check if createdAt (DateTimeOffset?) is set
            if (createdAt.IsSet && createdAt.Value == null)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class StudioOrg.");

            // Check if archived (bool?) is set
            if (archived.IsSet && archived.Value == null)
                throw new ArgumentNullException(nameof(archived), "Property is not nullable for class StudioOrg.");

            // Check if granted (bool?) is set
            if (granted.IsSet && granted.Value == null)
                throw new ArgumentNullException(nameof(granted), "Property is not nullable for class StudioOrg.");

            // Check if activeProjects (int?) is set
            if (activeProjects.IsSet && activeProjects.Value == null)
                throw new ArgumentNullException(nameof(activeProjects), "Property is not nullable for class StudioOrg.");

            // Required values are unwrapped twice, first the Option and then the Nullable, into
            // plain values. planType, subscriptionStatus and periodEnd go in as nullable values.
            // The last four are passed as their Option wrappers, so whether each appeared is kept.
            return new StudioOrg(id.Value!.Value!, name.Value!, region.Value!, seatsPaid.Value!.Value!, seatsActive.Value!.Value!, members.Value!.Value!, suspended.Value!.Value!, createdAt.Value!.Value!, planType.Value, subscriptionStatus.Value, periodEnd.Value, archived, signup, granted, activeProjects);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrg"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrg"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioOrg studioOrg, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces around WriteProperties, which is public so the properties
            // can go into an object that is already open.
            writer.WriteStartObject();

            WriteProperties(writer, studioOrg, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioOrg"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrg"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioOrg studioOrg, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only Name and Region are null-checked, before any output. The other required members
            // are written without a check.
            if (studioOrg.Name == null)
                throw new ArgumentNullException(nameof(studioOrg.Name), "Property is required for class StudioOrg.");

            if (studioOrg.Region == null)
                throw new ArgumentNullException(nameof(studioOrg.Region), "Property is required for class StudioOrg.");

            writer.WriteString("id", studioOrg.Id);
            writer.WriteString("name", studioOrg.Name);
            writer.WriteString("region", studioOrg.Region);
            writer.WriteNumber("seatsPaid", studioOrg.SeatsPaid);
            writer.WriteNumber("seatsActive", studioOrg.SeatsActive);
            writer.WriteNumber("members", studioOrg.Members);
            writer.WriteBoolean("suspended", studioOrg.Suspended);
            // CreatedAt is formatted with CreatedAtFormat under the invariant culture: a literal T
            // between date and time, seven fractional-second digits, and K for the offset. The
            // text therefore does not vary with the current thread culture.
            writer.WriteString("createdAt", studioOrg.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // A null PlanType is written as an explicit null rather than omitted, so the property
            // stays present and Read's presence check for planType passes on a round trip.
            if (studioOrg.PlanType is null)
                writer.WriteNull("planType");
            else {
            // write the JSON value for the enum with a string converter
            var planTypeRawValue = PlanTypeValueConverter.ToJsonValue(studioOrg.PlanType.Value);
            // PlanTypeValueConverter.ToJsonValue can return null for a value, and that too becomes
            // a JSON null instead of omitting the property.
            if (planTypeRawValue != null)
                writer.WriteString("planType", planTypeRawValue);
            else
                writer.WriteNull("planType");
            }
            // Same handling as planType: the property is always written, either as text from
            // SubscriptionStatusValueConverter or as null.
            if (studioOrg.SubscriptionStatus is null)
                writer.WriteNull("subscriptionStatus");
            else {
            // write the JSON value for the enum with a string converter
            var subscriptionStatusRawValue = SubscriptionStatusValueConverter.ToJsonValue(studioOrg.SubscriptionStatus.Value);
            if (subscriptionStatusRawValue != null)
                writer.WriteString("subscriptionStatus", subscriptionStatusRawValue);
            else
                writer.WriteNull("subscriptionStatus");
            }

            // periodEnd is always written, either as null or formatted with PeriodEndFormat,
            // because Read requires it to be present.
            if (studioOrg.PeriodEnd is not null)
                writer.WriteString("periodEnd", studioOrg.PeriodEnd.Value.ToString(PeriodEndFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("periodEnd");

            // Optional booleans are written only when their Option is set. The Value!.Value unwrap
            // relies on a set Option holding a non-null bool, which Read enforces for archived.
            if (studioOrg.ArchivedOption.IsSet)
                writer.WriteBoolean("archived", studioOrg.ArchivedOption.Value!.Value);

            // signup has three outcomes: an unset Option omits the property, a set null writes an
            // explicit null, and a set value is serialized through JsonSerializer with the
            // caller's options.
            if (studioOrg.SignupOption.IsSet)
            {
                if (studioOrg.SignupOption.Value != null)
                {
                    writer.WritePropertyName("signup");
                    JsonSerializer.Serialize(writer, studioOrg.Signup, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("signup");
            }
            // Written only when set, following the same rule as archived.
            if (studioOrg.GrantedOption.IsSet)
                writer.WriteBoolean("granted", studioOrg.GrantedOption.Value!.Value);

            // Written as a number only when set, so an unset ActiveProjectsOption leaves the
            // property out of the JSON.
            if (studioOrg.ActiveProjectsOption.IsSet)
                writer.WriteNumber("activeProjects", studioOrg.ActiveProjectsOption.Value!.Value);
        }
    }
}
