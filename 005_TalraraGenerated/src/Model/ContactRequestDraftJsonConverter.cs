/*
 * Reads and writes ContactRequestDraft as a JSON object by hand, tracking which members appeared
 * so that absent ones stay unset instead of taking default values. Read walks the tokens at one
 * nesting level and collects each known member into an Option. It then rejects a missing message
 * or any member given as JSON null before calling the constructor. Write frames the object and
 * WriteProperties fills it, emitting message always and every other member only when its Option is
 * set, in the same string forms that Read accepts.
 */
#nullable enable

using Talrara.Generated.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ContactRequestDraft" />
    /// </summary>
    public class ContactRequestDraftJsonConverter : JsonConverter<ContactRequestDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="ContactRequestDraft" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override ContactRequestDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The draft's own members sit one level deeper, and the
            // matching end token returns to this depth, which is how nested values are told apart
            // from top-level members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted as the entry point; a string, number or
            // null token fails at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so that the loop stops on the end token that matches how the value began.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset (IsSet false), and only a matching member in the payload
            // sets it, so the constructor can tell an absent field from one sent as null.
            Option<string?> message = default;
            Option<string?> name = default;
            Option<string?> email = default;
            Option<string?> phone = default;
            Option<string?> orgName = default;
            Option<ContactTopic?> topic = default;
            Option<ContactRequestDraft.SourceEnum?> source = default;
            Option<ContactRequestDraft.KindEnum?> kind = default;
            Option<PlanType?> quotePlan = default;
            Option<int?> quoteSeats = default;
            Option<int?> quoteProjects = default;

            // Reads token by token until the closing token at the starting depth. If the input
            // runs out first, the loop exits and the checks after it still run.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps only top-level member names, so a name inside a nested
                // value, as in {"extra":{"message":"x"}}, does not overwrite message.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the member's value. Each case below reads that one token, or,
                    // for topic and quotePlan, lets the serializer consume it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "message":
                            // A JSON null here is stored as a set Option holding null, which the
                            // checks after the loop then reject.
                            message = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "email":
                            email = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "phone":
                            phone = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "orgName":
                            orgName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "topic":
                            // Delegates to whatever converter the options register for
                            // ContactTopic?. If that converter returns null, the set null is
                            // rejected below.
                            topic = new Option<ContactTopic?>(JsonSerializer.Deserialize<ContactTopic?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "source":
                            string? sourceRawValue = utf8JsonReader.GetString();
                            // A JSON null for source runs continue, which leaves source unset. It
                            // is therefore treated as absent and escapes the not-nullable check
                            // after the loop.
                            if (sourceRawValue == null)
                                continue;
                            
                            ContactRequestDraft.SourceEnum? sourceEnumParsedValue = ContactRequestDraft.SourceEnumFromStringOrDefault(sourceRawValue);
                            // An unrecognised string such as "web" fails the whole read. Matching
                            // is case-sensitive, so "Site" fails as well.
                            if (sourceEnumParsedValue == null)
                                throw new JsonException();
                            
                            source = new Option<ContactRequestDraft.SourceEnum?>(sourceEnumParsedValue);
                            break;
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // As with source, a JSON null leaves kind unset instead of being
                            // rejected.
                            if (kindRawValue == null)
                                continue;
                            
                            ContactRequestDraft.KindEnum? kindEnumParsedValue = ContactRequestDraft.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindEnumParsedValue == null)
                                throw new JsonException();
                            
                            kind = new Option<ContactRequestDraft.KindEnum?>(kindEnumParsedValue);
                            break;
                        case "quotePlan":
                            quotePlan = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "quoteSeats":
                            // A null is kept as a set null and rejected later. A non-integer
                            // number such as 2.5 makes GetInt32 throw.
                            quoteSeats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "quoteProjects":
                            quoteProjects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Unknown members are ignored. When their value is an object or array, the
                        // loop steps through its tokens, and the depth test above skips the names
                        // inside it.
                        default:
                            break;
                    }
                }
            }

            // message is the only required member, so an object without it fails with
            // ArgumentException.
            if (!message.IsSet)
                throw new ArgumentException("Property is required for class ContactRequestDraft.", nameof(message));

            // From here on, every member that appeared must be non-null; for example,
            // {"message":"hi","email":null} throws ArgumentNullException for email. The length and
            // range limits in Validate are not checked while reading.
            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class ContactRequestDraft.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class ContactRequestDraft.");

            if (email.IsSet && email.Value == null)
                throw new ArgumentNullException(nameof(email), "Property is not nullable for class ContactRequestDraft.");

            if (phone.IsSet && phone.Value == null)
                throw new ArgumentNullException(nameof(phone), "Property is not nullable for class ContactRequestDraft.");

            if (orgName.IsSet && orgName.Value == null)
                throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class ContactRequestDraft.");

            if (topic.IsSet && topic.Value == null)
                throw new ArgumentNullException(nameof(topic), "Property is not nullable for class ContactRequestDraft.");

            if (source.IsSet && source.Value == null)
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class ContactRequestDraft.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ContactRequestDraft.");

            if (quotePlan.IsSet && quotePlan.Value == null)
                throw new ArgumentNullException(nameof(quotePlan), "Property is not nullable for class ContactRequestDraft.");

            if (quoteSeats.IsSet && quoteSeats.Value == null)
                throw new ArgumentNullException(nameof(quoteSeats), "Property is not nullable for class ContactRequestDraft.");

            if (quoteProjects.IsSet && quoteProjects.Value == null)
                throw new ArgumentNullException(nameof(quoteProjects), "Property is not nullable for class ContactRequestDraft.");

            // The Options pass straight through, so members left unset here stay unset on the new
            // object and are omitted again when it is written.
            return new ContactRequestDraft(message.Value!, name, email, phone, orgName, topic, source, kind, quotePlan, quoteSeats, quoteProjects);
        }

        /// <summary>
        /// Serializes a <see cref="ContactRequestDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="contactRequestDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ContactRequestDraft contactRequestDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only frames the object. WriteProperties can also be called on its own to add
            // these members to an object that the caller is already writing.
            writer.WriteStartObject();

            WriteProperties(writer, contactRequestDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ContactRequestDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="contactRequestDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ContactRequestDraft contactRequestDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // All the string checks run before any member is written, so a failure here writes
            // none of the draft's members.
            if (contactRequestDraft.Message == null)
                throw new ArgumentNullException(nameof(contactRequestDraft.Message), "Property is required for class ContactRequestDraft.");

            if (contactRequestDraft.NameOption.IsSet && contactRequestDraft.Name == null)
                throw new ArgumentNullException(nameof(contactRequestDraft.Name), "Property is required for class ContactRequestDraft.");

            if (contactRequestDraft.EmailOption.IsSet && contactRequestDraft.Email == null)
                throw new ArgumentNullException(nameof(contactRequestDraft.Email), "Property is required for class ContactRequestDraft.");

            if (contactRequestDraft.PhoneOption.IsSet && contactRequestDraft.Phone == null)
                throw new ArgumentNullException(nameof(contactRequestDraft.Phone), "Property is required for class ContactRequestDraft.");

            if (contactRequestDraft.OrgNameOption.IsSet && contactRequestDraft.OrgName == null)
                throw new ArgumentNullException(nameof(contactRequestDraft.OrgName), "Property is required for class ContactRequestDraft.");

            // message is always written. Each member below appears only when its Option is set.
            writer.WriteString("message", contactRequestDraft.Message);

            if (contactRequestDraft.NameOption.IsSet)
                writer.WriteString("name", contactRequestDraft.Name);

            if (contactRequestDraft.EmailOption.IsSet)
                writer.WriteString("email", contactRequestDraft.Email);

            if (contactRequestDraft.PhoneOption.IsSet)
                writer.WriteString("phone", contactRequestDraft.Phone);

            if (contactRequestDraft.OrgNameOption.IsSet)
                writer.WriteString("orgName", contactRequestDraft.OrgName);
                    
            // Enum-typed members are written as their JSON strings, so Topic Support becomes
            // "support", which Read accepts again.
            if (contactRequestDraft.TopicOption.IsSet)
            {
                var topicRawValue = ContactTopicValueConverter.ToJsonValue(contactRequestDraft.Topic!.Value);
                writer.WriteString("topic", topicRawValue);
            }
          
            if (contactRequestDraft.SourceOption.IsSet)
            {
                var sourceRawValue = ContactRequestDraft.SourceEnumToJsonValue(contactRequestDraft.SourceOption.Value!.Value);
                writer.WriteString("source", sourceRawValue);
            }

            if (contactRequestDraft.KindOption.IsSet)
            {
                var kindRawValue = ContactRequestDraft.KindEnumToJsonValue(contactRequestDraft.KindOption.Value!.Value);
                writer.WriteString("kind", kindRawValue);
            }

            if (contactRequestDraft.QuotePlanOption.IsSet)
            {
                var quotePlanRawValue = PlanTypeValueConverter.ToJsonValue(contactRequestDraft.QuotePlan!.Value);
                writer.WriteString("quotePlan", quotePlanRawValue);
            }
                
            // The numbers are written only when set. The limits that Validate checks (1 to 500
            // seats, 0 to 10000 projects) are not enforced here.
            if (contactRequestDraft.QuoteSeatsOption.IsSet)
                writer.WriteNumber("quoteSeats", contactRequestDraft.QuoteSeatsOption.Value!.Value);

            if (contactRequestDraft.QuoteProjectsOption.IsSet)
                writer.WriteNumber("quoteProjects", contactRequestDraft.QuoteProjectsOption.Value!.Value);
        }
    }
}
