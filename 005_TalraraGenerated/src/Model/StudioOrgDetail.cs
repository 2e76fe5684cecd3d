/*
 * Models an org together with its seats, members, an MFA flag and an optional subscription,
 * corporate profile and grant, and pairs it with a JSON converter. Grant is backed by an Option so
 * the model remembers whether a grant was supplied at all: the constructor stores the Option as
 * given, the Grant setter marks it set, and the converter writes the key only when it is set. Read
 * collects direct properties by nesting depth, enforces which keys must appear and which may be
 * null, and builds through the constructor. Write wraps WriteProperties in an object.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioOrgDetail
    /// </summary>
    public class StudioOrgDetail : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOrgDetail" /> class.
        /// </summary>
        /// <param name="org">org</param>
        /// <param name="seats">seats</param>
        /// <param name="members">members</param>
        /// <param name="requireMfa">requireMfa</param>
        /// <param name="subscription">subscription</param>
        /// <param name="corporate">corporate</param>
        /// <param name="grant">grant</param>
        [JsonConstructor]
        public StudioOrgDetail(StudioOrg org, List<Seat> seats, List<StudioMember> members, bool requireMfa, Subscription? subscription = default, CorporateProfile? corporate = default, Option<SubscriptionGrant?> grant = default)
        {
            // Assigns values as given without null checks; the converter enforces the required and
            // non-null rules on its own side.
            Org = org;
            Seats = seats;
            Members = members;
            RequireMfa = requireMfa;
            Subscription = subscription;
            Corporate = corporate;
            // A default grant argument leaves GrantOption at its default, which WriteProperties
            // treats as unset and so emits no grant key.
            GrantOption = grant;
        }

        /// <summary>
        /// Gets or Sets Org
        /// </summary>
        [JsonPropertyName("org")]
        public StudioOrg Org { get; set; }

        /// <summary>
        /// Gets or Sets Seats
        /// </summary>
        [JsonPropertyName("seats")]
        public List<Seat> Seats { get; set; }

        /// <summary>
        /// Gets or Sets Members
        /// </summary>
        [JsonPropertyName("members")]
        public List<StudioMember> Members { get; set; }

        /// <summary>
        /// Gets or Sets RequireMfa
        /// </summary>
        [JsonPropertyName("requireMfa")]
        public bool RequireMfa { get; set; }

        /// <summary>
        /// Gets or Sets Subscription
        /// </summary>
        [JsonPropertyName("subscription")]
        public Subscription? Subscription { get; set; }

        /// <summary>
        /// Gets or Sets Corporate
        /// </summary>
        [JsonPropertyName("corporate")]
        public CorporateProfile? Corporate { get; set; }

        /// <summary>
        /// Used to track the state of Grant
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SubscriptionGrant?> GrantOption { get; private set; }

        /// <summary>
        /// Gets or Sets Grant
        /// </summary>
        [JsonPropertyName("grant")]
        public SubscriptionGrant? Grant { get { return this.GrantOption.Value; } set { this.GrantOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioOrgDetail {\n");
            sb.Append("  Org: ").Append(Org).Append("\n");
            // Seats and Members go through StringBuilder.Append(object), so List's own ToString
            // prints the type name rather than the items.
            sb.Append("  Seats: ").Append(Seats).Append("\n");
            sb.Append("  Members: ").Append(Members).Append("\n");
            sb.Append("  RequireMfa: ").Append(RequireMfa).Append("\n");
            sb.Append("  Subscription: ").Append(Subscription).Append("\n");
            sb.Append("  Corporate: ").Append(Corporate).Append("\n");
            sb.Append("  Grant: ").Append(Grant).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results; none of these properties carries a length or range rule.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StudioOrgDetail" />
    /// </summary>
    public class StudioOrgDetailJsonConverter : JsonConverter<StudioOrgDetail>
    {
        /// <summary>
        /// Returns a StudioOrgDetail from the Json object
        /// </summary>
        public override StudioOrgDetail Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token, used both to find the matching end token and to keep
            // only properties one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<StudioOrg?> org = default;
            Option<List<Seat>?> seats = default;
            Option<List<StudioMember>?> members = default;
            Option<bool?> requireMfa = default;
            Option<Subscription?> subscription = default;
            Option<CorporateProfile?> corporate = default;
            Option<SubscriptionGrant?> grant = default;

            while (utf8JsonReader.Read())
            {
                // The inner end tokens of nested objects such as org or grant sit deeper, so only
                // the end at the starting depth stops the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names at any other depth belong to nested values or to unknown keys' values and
                // are passed over here.
                if (utf8JsonReader.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReader.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReader.GetString();
                // Steps onto the value token, where each case below starts reading.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "org":
                        // The trailing ! only silences the nullable warning; a JSON null still
                        // yields a set Option holding null, which the non-null check for org
                        // rejects.
                        org = new Option<StudioOrg?>(JsonSerializer.Deserialize<StudioOrg>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "seats":
                        // A JSON null for seats or members deserializes to null here and is
                        // rejected below as not nullable; an empty array gives an empty list and
                        // passes.
                        seats = new Option<List<Seat>?>(JsonSerializer.Deserialize<List<Seat>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "members":
                        members = new Option<List<StudioMember>?>(JsonSerializer.Deserialize<List<StudioMember>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "requireMfa":
                        // Null is kept as a null bool so the non-null check can report requireMfa
                        // by name instead of GetBoolean failing on a null token.
                        requireMfa = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "subscription":
                        // subscription and corporate take a JSON null as a null value, which the
                        // constructor then stores as is.
                        subscription = new Option<Subscription?>(JsonSerializer.Deserialize<Subscription>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "corporate":
                        corporate = new Option<CorporateProfile?>(JsonSerializer.Deserialize<CorporateProfile>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "grant":
                        // grant is the only optional key: if it never appears, the Option stays at
                        // its default and is passed on unchanged, so it is again left out on
                        // write.
                        grant = new Option<SubscriptionGrant?>(JsonSerializer.Deserialize<SubscriptionGrant>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }

            // Six keys must be present; subscription and corporate must appear as keys even though
            // null is allowed for both.
            if (!org.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgDetail.", nameof(org));

            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgDetail.", nameof(seats));

            if (!members.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgDetail.", nameof(members));

            if (!requireMfa.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgDetail.", nameof(requireMfa));

            if (!subscription.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgDetail.", nameof(subscription));

            if (!corporate.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgDetail.", nameof(corporate));

            // Non-null rules cover org, seats, members and requireMfa; a null for any of them
            // throws ArgumentNullException named after the field.
            if (org.IsSet && org.Value == null)
                throw new ArgumentNullException(nameof(org), "Property is not nullable for class StudioOrgDetail.");

            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class StudioOrgDetail.");

            if (members.IsSet && members.Value == null)
                throw new ArgumentNullException(nameof(members), "Property is not nullable for class StudioOrgDetail.");

            if (requireMfa.IsSet && requireMfa.Value == null)
                throw new ArgumentNullException(nameof(requireMfa), "Property is not nullable for class StudioOrgDetail.");

            // requireMfa.Value!.Value unwraps the Option and then the Nullable; grant goes in as
            // the Option itself, so its presence or absence is kept.
            return new StudioOrgDetail(org.Value!, seats.Value!, members.Value!, requireMfa.Value!.Value!, subscription.Value!, corporate.Value!, grant);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgDetail" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, StudioOrgDetail studioOrgDetail, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioOrgDetail, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioOrgDetail" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, StudioOrgDetail studioOrgDetail, JsonSerializerOptions jsonSerializerOptions)
        {
            // Seats and Members must be non-null lists; an empty list passes and is written as [].
            if (studioOrgDetail.Org == null)
                throw new ArgumentNullException(nameof(studioOrgDetail.Org), "Property is required for class StudioOrgDetail.");

            if (studioOrgDetail.Seats == null)
                throw new ArgumentNullException(nameof(studioOrgDetail.Seats), "Property is required for class StudioOrgDetail.");

            if (studioOrgDetail.Members == null)
                throw new ArgumentNullException(nameof(studioOrgDetail.Members), "Property is required for class StudioOrgDetail.");

            // Nested values are written through the serializer with the same options, so any
            // converters those options hold for StudioOrg, Seat and StudioMember apply.
            writer.WritePropertyName("org");
            JsonSerializer.Serialize(writer, studioOrgDetail.Org, jsonSerializerOptions);
            writer.WritePropertyName("seats");
            JsonSerializer.Serialize(writer, studioOrgDetail.Seats, jsonSerializerOptions);
            writer.WritePropertyName("members");
            JsonSerializer.Serialize(writer, studioOrgDetail.Members, jsonSerializerOptions);
            writer.WriteBoolean("requireMfa", studioOrgDetail.RequireMfa);

            // subscription and corporate are always written, as null when missing, because Read
            // requires both keys.
            if (studioOrgDetail.Subscription != null)
            {
                writer.WritePropertyName("subscription");
                JsonSerializer.Serialize(writer, studioOrgDetail.Subscription, jsonSerializerOptions);
            }
            else
                writer.WriteNull("subscription");

            if (studioOrgDetail.Corporate != null)
            {
                writer.WritePropertyName("corporate");
                JsonSerializer.Serialize(writer, studioOrgDetail.Corporate, jsonSerializerOptions);
            }
            else
                writer.WriteNull("corporate");

            // Three outcomes for grant: an unset Option writes nothing, a set null writes "grant":
            // null, and a set value writes the nested object.
            if (studioOrgDetail.GrantOption.IsSet)
            {
                // The Grant property read below returns this same Option value, so the null check
                // and the serialized value agree.
                if (studioOrgDetail.GrantOption.Value != null)
                {
                    writer.WritePropertyName("grant");
                    JsonSerializer.Serialize(writer, studioOrgDetail.Grant, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("grant");
            }
        }
    }
}
