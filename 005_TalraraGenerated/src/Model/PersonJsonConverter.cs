/*
 * Converts Person objects to and from JSON with System.Text.Json. Read walks the reader's tokens
 * at one nesting level and collects each known property into an Option, so that "absent" and
 * "present but null" stay distinct. It then enforces the required and non-null rules before
 * calling the Person constructor. Write opens an object and hands off to WriteProperties, which
 * checks the required members and emits optional ones only when their Option is set.
 * ArchivedAtFormat is the only state, and WriteProperties reads it when formatting archivedAt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Person" />
    /// </summary>
    public class PersonJsonConverter : JsonConverter<Person>
    {
        /// <summary>
        /// The format to use to serialize ArchivedAt
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a Person from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Person Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop find the matching end token and pick out property
            // names that sit directly inside this object. If the start token is at depth 0, its
            // own property names are at depth 1, and names inside nested values are deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string, number or null, is rejected before
            // anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The start token is kept so the loop knows whether to stop on EndObject or on
            // EndArray at the starting depth.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset and becomes set only when its property name is seen, even
            // if the JSON value is null. The checks after the loop depend on that difference.
            Option<string?> id = default;
            Option<string?> name = default;
            Option<string?> role = default;
            Option<bool?> hasSeat = default;
            Option<List<string>?> projects = default;
            Option<DateTimeOffset?> archivedAt = default;
            Option<Allowed?> allowed = default;
            Option<bool?> chainEligible = default;
            Option<bool?> allProjects = default;

            // If the input runs out before the matching end token, the loop simply ends and the
            // required checks below decide the outcome.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps names of nested objects from matching. For example, a
                // nested object with its own "id" at depth 2 is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the name onto its value token so each case below
                    // reads the value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // For a JSON null, GetString yields null. That gives a set Option
                            // holding null, which the later null check rejects.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "role":
                            role = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "hasSeat":
                            // GetBoolean accepts only true or false tokens, so a JSON null is
                            // turned into a null bool? here instead. The same pattern is used for
                            // chainEligible and allProjects.
                            hasSeat = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "projects":
                            // Deserialize reads the whole array and leaves the reader on its
                            // closing token, so the loop's next Read moves past it.
                            projects = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "archivedAt":
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            // The nested value is handed to whatever converter the options supply
                            // for Allowed, and the reader is left on its closing token.
                            allowed = new Option<Allowed?>(JsonSerializer.Deserialize<Allowed>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "chainEligible":
                            chainEligible = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "allProjects":
                            allProjects = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown names are ignored. Their value tokens are walked by the outer
                        // loop, but any names inside them fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // A missing required property throws ArgumentException. A present-but-null one throws
            // ArgumentNullException below. archivedAt, allowed, chainEligible and allProjects may
            // be absent.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class Person.", nameof(id));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class Person.", nameof(name));

            if (!role.IsSet)
                throw new ArgumentException("Property is required for class Person.", nameof(role));

            if (!hasSeat.IsSet)
                throw new ArgumentException("Property is required for class Person.", nameof(hasSeat));

            if (!projects.IsSet)
                throw new ArgumentException("Property is required for class Person.", nameof(projects));

            // Every property that was present, optional ones included, must be non-null.
            if (id.IsSet && id.Value is null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Person.");

            if (name.IsSet && name.Value is null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Person.");

            if (role.IsSet && role.Value is null)
                throw new ArgumentNullException(nameof(role), "Property is not nullable for class Person.");

            if (hasSeat.IsSet && hasSeat.Value == null)
                throw new ArgumentNullException(nameof(hasSeat), "Property is not nullable for class Person.");

            if (projects.IsSet && projects.Value is null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class Person.");

            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class Person.");

            if (allowed.IsSet && allowed.Value is null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class Person.");

            if (chainEligible.IsSet && chainEligible.Value == null)
                throw new ArgumentNullException(nameof(chainEligible), "Property is not nullable for class Person.");

            if (allProjects.IsSet && allProjects.Value == null)
                throw new ArgumentNullException(nameof(allProjects), "Property is not nullable for class Person.");

            // The optional values are passed as Options so Person keeps whether each was present.
            // hasSeat is unwrapped twice, first from the Option and then from the Nullable.
            return new Person(id.Value!, name.Value!, role.Value!, hasSeat.Value!.Value!, projects.Value!, archivedAt, allowed, chainEligible, allProjects);
        }

        /// <summary>
        /// Serializes a <see cref="Person" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="person"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Person person,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits only name and value pairs, so the start and end of the object
            // must wrap it here.
            WriteProperties(writer, person, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Person" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="person"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Person person, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before anything is written, so a failure leaves no partial properties
            // in the writer after the start token.
            if (person.Id == null)
                throw new ArgumentNullException(nameof(person.Id), "Property is required for class Person.");

            if (person.Name == null)
                throw new ArgumentNullException(nameof(person.Name), "Property is required for class Person.");

            if (person.Role == null)
                throw new ArgumentNullException(nameof(person.Role), "Property is required for class Person.");

            if (person.Projects == null)
                throw new ArgumentNullException(nameof(person.Projects), "Property is required for class Person.");

            // Allowed is checked only when its Option is set. An unset Allowed is simply left out
            // of the output.
            if (person.AllowedOption.IsSet && person.Allowed == null)
                throw new ArgumentNullException(nameof(person.Allowed), "Property is required for class Person.");

            writer.WriteString("id", person.Id);

            writer.WriteString("name", person.Name);

            writer.WriteString("role", person.Role);

            // hasSeat is always written, with no Option test.
            writer.WriteBoolean("hasSeat", person.HasSeat);

            // The property name is written first, and then the serializer writes the list as its
            // value using the same options.
            writer.WritePropertyName("projects");
            JsonSerializer.Serialize(writer, person.Projects, jsonSerializerOptions);
            // The optional properties from here on are written only when their Option is set.
            // ArchivedAtFormat, applied with the invariant culture, gives seven fractional-second
            // digits followed by the offset.
            if (person.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", person.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (person.AllowedOption.IsSet)
            {
                writer.WritePropertyName("allowed");
                JsonSerializer.Serialize(writer, person.Allowed, jsonSerializerOptions);
            }
            // Each boolean option is unwrapped from both the Option and the Nullable before it is
            // written.
            if (person.ChainEligibleOption.IsSet)
                writer.WriteBoolean("chainEligible", person.ChainEligibleOption.Value!.Value);

            if (person.AllProjectsOption.IsSet)
                writer.WriteBoolean("allProjects", person.AllProjectsOption.Value!.Value);
        }
    }
}
