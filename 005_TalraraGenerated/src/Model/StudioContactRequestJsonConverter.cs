/*
 * Converts StudioContactRequest objects to and from JSON with System.Text.Json. Read walks the
 * tokens of one object and stores each known top-level property in an Option, which keeps a
 * missing property apart from an explicit null. It then checks which properties are required or
 * not nullable before it builds the model. Write always emits the eight required properties. It
 * emits each optional one only when its Option is set, writing JSON null for a set null value, so
 * an optional property that was absent on read stays absent in the output. The three date format
 * strings are used only when writing; reading parses dates through the serializer options.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The only state is the three format strings, and their private setters mean only this class
    /// can change them after construction.
    /// </summary>
    public class StudioContactRequestJsonConverter : JsonConverter<StudioContactRequest>
    {
        /// <summary>
        /// Round-trip style pattern: seven fractional-second digits keep full tick precision, and K
        /// writes the offset, so both survive in the output text.
        /// </summary>
        public string CreatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Same pattern, applied to HandledAt when it holds a value.
        /// </summary>
        public string HandledAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Same pattern for LastActivityAt; Read uses none of these three formats.
        /// </summary>
        public string LastActivityAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        public StudioContactRequestJsonConverter()
        {
            
        }
        /// <summary>
        /// Returns a StudioContactRequest from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioContactRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. The loop stops at the closing token at this
            // same depth and handles only property names exactly one level deeper, so properties
            // of nested objects are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start, such as a bare string or null, is rejected
            // before any further token is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop knows which kind of closing token ends the value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot starts unset. Assigning it, even with null, marks it set, and that is how
            // the checks after the loop tell a missing property from an explicit null.
            Option<Guid?> id = default;
            Option<DateTimeOffset?> createdAt = default;
            Option<string?> name = default;
            Option<string?> email = default;
            Option<ContactTopic?> topic = default;
            Option<string?> message = default;
            Option<StudioContactRequest.SourceEnum?> source = default;
            Option<bool?> handled = default;
            Option<string?> phone = default;
            Option<string?> orgName = default;
            Option<DateTimeOffset?> handledAt = default;
            Option<string?> handledBy = default;
            Option<string?> status = default;
            Option<string?> priority = default;
            Option<Guid?> assignee = default;
            Option<string?> assigneeName = default;
            Option<Guid?> orgId = default;
            Option<Guid?> userId = default;
            Option<Guid?> orderId = default;
            Option<string?> photoUrl = default;
            Option<DateTimeOffset?> lastActivityAt = default;
            Option<string?> kind = default;
            Option<string?> quotePlan = default;
            Option<int?> quoteSeats = default;
            Option<int?> quoteProjects = default;

            // Read advances one token at a time. When the value of an unknown property is an
            // object or array, its inner tokens pass through here and fail the depth test.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: for an object starting at depth 0, "id" sits at depth 1 and matches. A
                // property inside a nested object value sits at depth 2 and is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value, so each case reads the value
                    // token. Cases that call JsonSerializer.Deserialize leave the reader on the
                    // value's last token, which keeps the loop in step.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null gives a set Option holding null. Any other token goes to
                            // GetGuid, which throws unless it is a string in GUID form.
                            id = new Option<Guid?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetGuid() : null);
                            break;
                        case "createdAt":
                            // Parsed through the caller's serializer options rather than
                            // CreatedAtFormat.
                            createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "name":
                            // GetString returns null for a JSON null token, so the Option is set
                            // but empty, and the not-nullable check after the loop rejects it. A
                            // number or boolean here makes GetString throw.
                            name = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "email":
                            email = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "topic":
                            // Converted by whatever the options resolve for ContactTopic?.
                            topic = new Option<ContactTopic?>(JsonSerializer.Deserialize<ContactTopic?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "message":
                            message = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "source":
                            // A JSON null leaves source unset, so it later fails the required
                            // check with ArgumentException rather than the not-nullable check.
                            string? sourceRawValue = utf8JsonReader.GetString();
                            if (sourceRawValue == null)
                                break;
                            StudioContactRequest.SourceEnum? sourceValue = StudioContactRequest.SourceEnumFromStringOrDefault(sourceRawValue);
                            // A string that the mapping turns into null is rejected here as
                            // malformed JSON.
                            if (sourceValue == null)
                                throw new JsonException();
                            source = new Option<StudioContactRequest.SourceEnum?>(sourceValue);
                            break;
                        case "handled":
                            // GetBoolean throws unless the token is true or false, so a quoted
                            // "true" is rejected.
                            handled = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                            break;
                        case "phone":
                            phone = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "orgName":
                            orgName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "handledAt":
                            // This parses as DateTimeOffset?, so a JSON null is stored as a set
                            // Option holding null, which handledAt allows.
                            handledAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "handledBy":
                            handledBy = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            status = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "priority":
                            priority = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "assignee":
                            assignee = new Option<Guid?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetGuid() : null);
                            break;
                        case "assigneeName":
                            assigneeName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "orgId":
                            orgId = new Option<Guid?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetGuid() : null);
                            break;
                        case "userId":
                            userId = new Option<Guid?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetGuid() : null);
                            break;
                        case "orderId":
                            orderId = new Option<Guid?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetGuid() : null);
                            break;
                        case "photoUrl":
                            photoUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lastActivityAt":
                            // Parsed through the options like createdAt. Because it is optional,
                            // it stays unset when the property is absent.
                            lastActivityAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "kind":
                            kind = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "quotePlan":
                            quotePlan = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "quoteSeats":
                            // GetInt32 throws FormatException when the number lies outside the
                            // Int32 range, for example 3000000000, or when it has a fraction.
                            quoteSeats = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "quoteProjects":
                            quoteProjects = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        // Unrecognized property names are ignored, and their values are skipped by
                        // the depth test on later iterations.
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first. Each of the eight required properties must appear, or
            // ArgumentException names the missing one, even when the JSON is otherwise well
            // formed.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequest.", nameof(id));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequest.", nameof(createdAt));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequest.", nameof(name));

            if (!email.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequest.", nameof(email));

            if (!topic.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequest.", nameof(topic));

            if (!message.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequest.", nameof(message));

            if (!source.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequest.", nameof(source));

            if (!handled.IsSet)
                throw new ArgumentException("Property is required for class StudioContactRequest.", nameof(handled));

            // Null checks come next: the required properties must also be non-null. For example,
            // "id": null passes the presence check above but throws ArgumentNullException here.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioContactRequest.");

            if (createdAt.IsSet && createdAt.Value == null)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class StudioContactRequest.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class StudioContactRequest.");

            if (email.IsSet && email.Value == null)
                throw new ArgumentNullException(nameof(email), "Property is not nullable for class StudioContactRequest.");

            if (topic.IsSet && topic.Value == null)
                throw new ArgumentNullException(nameof(topic), "Property is not nullable for class StudioContactRequest.");

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class StudioContactRequest.");

            if (source.IsSet && source.Value == null)
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class StudioContactRequest.");

            if (handled.IsSet && handled.Value == null)
                throw new ArgumentNullException(nameof(handled), "Property is not nullable for class StudioContactRequest.");

            // Status, priority, lastActivityAt and kind may be absent but not null. An absent one
            // stays unset and passes, while an explicit null throws.
            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class StudioContactRequest.");

            if (priority.IsSet && priority.Value == null)
                throw new ArgumentNullException(nameof(priority), "Property is not nullable for class StudioContactRequest.");

            if (lastActivityAt.IsSet && lastActivityAt.Value == null)
                throw new ArgumentNullException(nameof(lastActivityAt), "Property is not nullable for class StudioContactRequest.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class StudioContactRequest.");

            // Required values are unwrapped from their Options, twice for value types (first the
            // Option, then the Nullable). Optional ones are passed as Options so the model
            // remembers whether each was present, which Write relies on.
            return new StudioContactRequest(id.Value!.Value!, createdAt.Value!.Value!, name.Value!, email.Value!, topic.Value!.Value!, message.Value!, source.Value!.Value!, handled.Value!.Value!, phone, orgName, handledAt, handledBy, status, priority, assignee, assigneeName, orgId, userId, orderId, photoUrl, lastActivityAt, kind, quotePlan, quoteSeats, quoteProjects);
        }

        /// <summary>
        /// Serializes a StudioContactRequest
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioContactRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioContactRequest studioContactRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the surrounding braces and WriteProperties writes only the members, so
            // WriteProperties can add them to an object that a caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, studioContactRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StudioContactRequest
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioContactRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioContactRequest studioContactRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Validation runs before anything is written, so a missing required string throws
            // without leaving a half-written object in the writer.
            if (studioContactRequest.Name == null)
                throw new ArgumentNullException(nameof(studioContactRequest.Name), "Property is required for class StudioContactRequest.");

            if (studioContactRequest.Email == null)
                throw new ArgumentNullException(nameof(studioContactRequest.Email), "Property is required for class StudioContactRequest.");

            if (studioContactRequest.Message == null)
                throw new ArgumentNullException(nameof(studioContactRequest.Message), "Property is required for class StudioContactRequest.");

            // For status, priority and kind, only a set Option holding null is rejected; an unset
            // one is simply left out further down.
            if (studioContactRequest.StatusOption.IsSet && studioContactRequest.Status == null)
                throw new ArgumentNullException(nameof(studioContactRequest.Status), "Property is required for class StudioContactRequest.");

            if (studioContactRequest.PriorityOption.IsSet && studioContactRequest.Priority == null)
                throw new ArgumentNullException(nameof(studioContactRequest.Priority), "Property is required for class StudioContactRequest.");

            if (studioContactRequest.KindOption.IsSet && studioContactRequest.Kind == null)
                throw new ArgumentNullException(nameof(studioContactRequest.Kind), "Property is required for class StudioContactRequest.");

            // The Guid overload of WriteString writes the value in its standard hyphenated text
            // form.
            writer.WriteString("id", studioContactRequest.Id);
            // Formatted with the invariant culture so the text does not vary with the current
            // thread's culture.
            writer.WriteString("createdAt", studioContactRequest.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("name", studioContactRequest.Name);
            writer.WriteString("email", studioContactRequest.Email);

            // Topic and source are turned into their JSON strings by their mapping helpers before
            // writing.
            var topicRawValue = ContactTopicValueConverter.ToJsonValue(studioContactRequest.Topic);
            writer.WriteString("topic", topicRawValue);
            writer.WriteString("message", studioContactRequest.Message);

            var sourceRawValue = StudioContactRequest.SourceEnumToJsonValue(studioContactRequest.Source);
            writer.WriteString("source", sourceRawValue);
            writer.WriteBoolean("handled", studioContactRequest.Handled);

            // Nullable optional fields have three outcomes: unset is omitted, set with null writes
            // JSON null, and set with a value writes the value.
            if (studioContactRequest.PhoneOption.IsSet)
                if (studioContactRequest.PhoneOption.Value != null)
                    writer.WriteString("phone", studioContactRequest.Phone);
                else
                    writer.WriteNull("phone");

            if (studioContactRequest.OrgNameOption.IsSet)
                if (studioContactRequest.OrgNameOption.Value != null)
                    writer.WriteString("orgName", studioContactRequest.OrgName);
                else
                    writer.WriteNull("orgName");

            if (studioContactRequest.HandledAtOption.IsSet)
                if (studioContactRequest.HandledAtOption.Value != null)
                    writer.WriteString("handledAt", studioContactRequest.HandledAtOption.Value.Value.ToString(HandledAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("handledAt");

            if (studioContactRequest.HandledByOption.IsSet)
                if (studioContactRequest.HandledByOption.Value != null)
                    writer.WriteString("handledBy", studioContactRequest.HandledBy);
                else
                    writer.WriteNull("handledBy");

            // There is no null branch here, because the checks at the top have already thrown for
            // a set null status, so a set value is written directly.
            if (studioContactRequest.StatusOption.IsSet)
                writer.WriteString("status", studioContactRequest.Status);

            if (studioContactRequest.PriorityOption.IsSet)
                writer.WriteString("priority", studioContactRequest.Priority);

            if (studioContactRequest.AssigneeOption.IsSet)
                if (studioContactRequest.AssigneeOption.Value != null)
                    writer.WriteString("assignee", studioContactRequest.AssigneeOption.Value.Value);
                else
                    writer.WriteNull("assignee");

            if (studioContactRequest.AssigneeNameOption.IsSet)
                if (studioContactRequest.AssigneeNameOption.Value != null)
                    writer.WriteString("assigneeName", studioContactRequest.AssigneeName);
                else
                    writer.WriteNull("assigneeName");

            if (studioContactRequest.OrgIdOption.IsSet)
                if (studioContactRequest.OrgIdOption.Value != null)
                    writer.WriteString("orgId", studioContactRequest.OrgIdOption.Value.Value);
                else
                    writer.WriteNull("orgId");

            if (studioContactRequest.UserIdOption.IsSet)
                if (studioContactRequest.UserIdOption.Value != null)
                    writer.WriteString("userId", studioContactRequest.UserIdOption.Value.Value);
                else
                    writer.WriteNull("userId");

            if (studioContactRequest.OrderIdOption.IsSet)
                if (studioContactRequest.OrderIdOption.Value != null)
                    writer.WriteString("orderId", studioContactRequest.OrderIdOption.Value.Value);
                else
                    writer.WriteNull("orderId");

            if (studioContactRequest.PhotoUrlOption.IsSet)
                if (studioContactRequest.PhotoUrlOption.Value != null)
                    writer.WriteString("photoUrl", studioContactRequest.PhotoUrl);
                else
                    writer.WriteNull("photoUrl");

            // Written only when set, using LastActivityAtFormat. This field has no JSON null
            // branch.
            if (studioContactRequest.LastActivityAtOption.IsSet)
                writer.WriteString("lastActivityAt", studioContactRequest.LastActivityAtOption.Value!.Value.ToString(LastActivityAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (studioContactRequest.KindOption.IsSet)
                writer.WriteString("kind", studioContactRequest.Kind);

            if (studioContactRequest.QuotePlanOption.IsSet)
                if (studioContactRequest.QuotePlanOption.Value != null)
                    writer.WriteString("quotePlan", studioContactRequest.QuotePlan);
                else
                    writer.WriteNull("quotePlan");

            // Written as a JSON number, not a string.
            if (studioContactRequest.QuoteSeatsOption.IsSet)
                if (studioContactRequest.QuoteSeatsOption.Value != null)
                    writer.WriteNumber("quoteSeats", studioContactRequest.QuoteSeatsOption.Value.Value);
                else
                    writer.WriteNull("quoteSeats");

            if (studioContactRequest.QuoteProjectsOption.IsSet)
                if (studioContactRequest.QuoteProjectsOption.Value != null)
                    writer.WriteNumber("quoteProjects", studioContactRequest.QuoteProjectsOption.Value.Value);
                else
                    writer.WriteNull("quoteProjects");
        }
    }
}
