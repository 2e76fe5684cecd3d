/*
 * Converts StudioTodayItem to and from JSON by hand. Read walks the tokens of one object and
 * stores each recognised property in an Option, which tells a missing key apart from an explicit
 * null. It then checks presence and nullability and calls the model's constructor. Write wraps
 * WriteProperties in an object. WriteProperties rejects a null Kind, Id or Title, then emits all
 * seven keys, with explicit nulls for the optional ones, so its output carries every key that Read
 * demands.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioTodayItem" />
    /// </summary>
    public class StudioTodayItemJsonConverter : JsonConverter<StudioTodayItem>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public String AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="StudioTodayItem" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioTodayItem Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can stop at its matching closing
            // token and pick up only property names exactly one level below it; keys of nested
            // objects, such as those inside an unknown property's value, are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on the opening token when Read is called; a bare string, number
            // or other scalar raises JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop knows which kind of closing token ends the value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset, and a property that never appears keeps it unset, which the
            // required checks after the loop turn into an ArgumentException. If a key appears
            // twice, the later value replaces the earlier one.
            Option<string?> kind = default;
            Option<string?> id = default;
            Option<string?> title = default;
            Option<DateTimeOffset?> at = default;
            Option<string?> orgId = default;
            Option<string?> orgName = default;
            Option<int?> daysLeft = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the closing brace at the same depth as the opening one; closing braces
                // of nested objects have a greater depth and do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value so the cases below read the
                    // value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a number, boolean or other non-string
                            // token; a null stored here is rejected by the nullability checks
                            // after the loop.
                            kind = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "id":
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "title":
                            title = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // Deserializing into the non-nullable DateTimeOffset means a JSON null
                            // or an unparsable string fails inside this call with JsonException.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orgId":
                            orgId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "orgName":
                            orgName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "daysLeft":
                            // A JSON null becomes a null count; any other token goes to GetInt32,
                            // which throws for non-numbers or for values outside the Int32 range.
                            daysLeft = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Unknown keys are ignored; the outer loop then steps through their value
                        // token by token.
                        default:
                            break;
                    }
                }
            }

            // All seven keys must be present, including the nullable orgId, orgName and daysLeft.
            // For example, an object with kind, id, title, at, orgId and orgName but no daysLeft
            // key throws ArgumentException naming daysLeft, while "daysLeft": null is accepted.
            if (kind.IsUnset)
                throw new ArgumentException("Property is required for class StudioTodayItem.", nameof(kind));

            if (id.IsUnset)
                throw new ArgumentException("Property is required for class StudioTodayItem.", nameof(id));

            if (title.IsUnset)
                throw new ArgumentException("Property is required for class StudioTodayItem.", nameof(title));

            if (at.IsUnset)
                throw new ArgumentException("Property is required for class StudioTodayItem.", nameof(at));

            if (orgId.IsUnset)
                throw new ArgumentException("Property is required for class StudioTodayItem.", nameof(orgId));

            if (orgName.IsUnset)
                throw new ArgumentException("Property is required for class StudioTodayItem.", nameof(orgName));

            if (daysLeft.IsUnset)
                throw new ArgumentException("Property is required for class StudioTodayItem.", nameof(daysLeft));

            // Only the four non-nullable fields are checked for null here; orgId, orgName and
            // daysLeft may be null once they are present.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class StudioTodayItem.");

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioTodayItem.");

            if (title.IsSet && title.Value == null)
                throw new ArgumentNullException(nameof(title), "Property is not nullable for class StudioTodayItem.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class StudioTodayItem.");

            // Arguments are positional and must follow the constructor's order; at is unwrapped
            // twice, from Option and from Nullable, which the checks above allow.
            return new StudioTodayItem(kind.Value!, id.Value!, title.Value!, at.Value!.Value!, orgId.Value!, orgName.Value!, daysLeft.Value);
        }

        /// <summary>
        /// Serializes a <see cref="StudioTodayItem" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioTodayItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioTodayItem studioTodayItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the enclosing braces, while WriteProperties writes only the members, so
            // it can also add them to an object a caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, studioTodayItem, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="StudioTodayItem" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioTodayItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioTodayItem studioTodayItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // The null checks come before any property is written, so a null Kind, Id or Title
            // throws before any member is emitted.
            if (studioTodayItem.Kind == null)
                throw new ArgumentNullException(nameof(studioTodayItem.Kind), "Property is required for class StudioTodayItem.");

            if (studioTodayItem.Id == null)
                throw new ArgumentNullException(nameof(studioTodayItem.Id), "Property is required for class StudioTodayItem.");

            if (studioTodayItem.Title == null)
                throw new ArgumentNullException(nameof(studioTodayItem.Title), "Property is required for class StudioTodayItem.");

            if (studioTodayItem.Kind != null)
                writer.WriteString("kind", studioTodayItem.Kind);

            if (studioTodayItem.Id != null)
                writer.WriteString("id", studioTodayItem.Id);

            if (studioTodayItem.Title != null)
                writer.WriteString("title", studioTodayItem.Title);

            // At is formatted with the AtFormat pattern and invariant culture: date, 'T', then
            // time with seven fractional-second digits, then the offset. The output therefore does
            // not depend on the machine's culture.
            writer.WriteString("at", studioTodayItem.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // A null optional value is written as explicit JSON null rather than left out, because
            // Read treats a missing orgId, orgName or daysLeft key as an error.
            if (studioTodayItem.OrgId != null)
                writer.WriteString("orgId", studioTodayItem.OrgId);
            else
                writer.WriteNull("orgId");

            if (studioTodayItem.OrgName != null)
                writer.WriteString("orgName", studioTodayItem.OrgName);
            else
                writer.WriteNull("orgName");

            // The nullable count follows the same rule: no value becomes a daysLeft key holding
            // JSON null.
            if (studioTodayItem.DaysLeft.HasValue)
                writer.WriteNumber("daysLeft", studioTodayItem.DaysLeft.Value);
            else
                writer.WriteNull("daysLeft");
        }
    }
}
