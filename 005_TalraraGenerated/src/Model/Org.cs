/*
 * Org models an organization with a name, a list of people, seat counts, an approval chain and
 * optional lock and breach objects, and OrgJsonConverter moves it to and from JSON with
 * System.Text.Json. Read walks the token stream from the opening token, keeps only properties one
 * level below it, and stores each in an Option so that an absent property can be told apart from
 * one sent as null. After the whole object is read, it enforces five required, non-null properties
 * before calling the constructor. Write emits every member, and writes lock and breach as explicit
 * nulls when they are missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Org
    /// </summary>
    public class Org : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Org" /> class.
        /// </summary>
        /// <param name="name">name (required).</param>
        /// <param name="people">people (required).</param>
        /// <param name="seatsUsed">seatsUsed (required).</param>
        /// <param name="seatsTotal">seatsTotal (required).</param>
        /// <param name="approvalChain">approvalChain (required).</param>
        /// <param name="lock">lock.</param>
        /// <param name="breach">breach.</param>
        [JsonConstructor]
        public Org(string name, List<Person> people, int seatsUsed, int seatsTotal, List<ChainRole> approvalChain, Lock @lock = null, Breach breach = null)
        {
            // The constructor stores the arguments as given, with no null checks, so a null list
            // is only caught later, in WriteProperties.
            Name = name;
            People = people;
            SeatsUsed = seatsUsed;
            SeatsTotal = seatsTotal;
            ApprovalChain = approvalChain;
            // The parameter is written as @lock because lock is a C# keyword.
            Lock = @lock;
            Breach = breach;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets People
        /// </summary>
        [JsonPropertyName("people")]
        public List<Person> People { get; set; }

        /// <summary>
        /// Gets or Sets SeatsUsed
        /// </summary>
        [JsonPropertyName("seatsUsed")]
        public int SeatsUsed { get; set; }

        /// <summary>
        /// Gets or Sets SeatsTotal
        /// </summary>
        [JsonPropertyName("seatsTotal")]
        public int SeatsTotal { get; set; }

        /// <summary>
        /// Gets or Sets ApprovalChain
        /// </summary>
        [JsonPropertyName("approvalChain")]
        public List<ChainRole> ApprovalChain { get; set; }

        /// <summary>
        /// Gets or Sets Lock
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock Lock { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists and nested objects are appended through their own ToString, so People and
            // ApprovalChain show as the list type name and not as their elements. A null Lock or
            // Breach appends nothing.
            var sb = new StringBuilder();
            sb.Append("class Org {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  People: ").Append(People).Append("\n");
            sb.Append("  SeatsUsed: ").Append(SeatsUsed).Append("\n");
            sb.Append("  SeatsTotal: ").Append(SeatsTotal).Append("\n");
            sb.Append("  ApprovalChain: ").Append(ApprovalChain).Append("\n");
            sb.Append("  Lock: ").Append(Lock).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // SeatsUsed (int) minimum
            if (SeatsUsed < (int)0)
            {
                // Only the sign of each count is checked. SeatsUsed and SeatsTotal are not
                // compared with each other, so 5 used of 3 total yields no result.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SeatsUsed, must be a value greater than or equal to 0.", new [] { "SeatsUsed" });
            }

            // SeatsTotal (int) minimum
            if (SeatsTotal < (int)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SeatsTotal, must be a value greater than or equal to 0.", new [] { "SeatsTotal" });
            }

            // When both counts are zero or more, the sequence ends here empty.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Org" />
    /// </summary>
    public class OrgJsonConverter : JsonConverter<Org>
    {
        /// <summary>
        /// Deserializes json to <see cref="Org" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Org Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is recorded so that the loop stops at the matching end token and
            // reads only direct members. For example, a root object at depth 0 has its property
            // names at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted as well, and for it the loop ends at the matching
            // EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset, so the required checks below can tell a missing property
            // from one sent as an explicit null.
            Option<string> name = default;
            Option<List<Person>> people = default;
            Option<int?> seatsUsed = default;
            Option<int?> seatsTotal = default;
            Option<List<ChainRole>> approvalChain = default;
            // The variable is named varLock because lock is a C# keyword.
            Option<Lock> varLock = default;
            Option<Breach> breach = default;

            while (utf8JsonReader.Read())
            {
                // End tokens of nested objects sit deeper than currentDepth, so only this object's
                // own closing brace stops the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test skips property names inside nested values such as the items of
                // people. Those sit at depth 2 or deeper when the root is at 0.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name onto its value, which each case
                    // below reads.
                    utf8JsonReader.Read();

                    // Unknown names match no case. Later loop passes then walk through the tokens
                    // of their value, and the depth test ignores those tokens.
                    switch (propertyName)
                    {
                        case "name":
                            // A JSON null gives a null string here, which the not-nullable check
                            // below rejects. A non-string token makes GetString throw.
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "people":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing token, so the outer loop carries on with the next property.
                            people = new Option<List<Person>>(JsonSerializer.Deserialize<List<Person>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seatsUsed":
                            // A null token is stored as a set Option holding null, which is
                            // rejected later. A number outside the Int32 range makes GetInt32
                            // throw.
                            seatsUsed = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "seatsTotal":
                            seatsTotal = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "approvalChain":
                            approvalChain = new Option<List<ChainRole>>(JsonSerializer.Deserialize<List<ChainRole>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lock":
                            // Lock and breach are optional, so neither being absent nor being null
                            // is checked later.
                            varLock = new Option<Lock>(JsonSerializer.Deserialize<Lock>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "breach":
                            breach = new Option<Breach>(JsonSerializer.Deserialize<Breach>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                    }
                }
            }

            // The required checks run only after the whole object has been read. The first missing
            // property is reported in this order: name, people, seatsUsed, seatsTotal,
            // approvalChain.
            if (!name.IsSet)
                throw new ArgumentException("Property is required for class Org.", nameof(name));

            if (!people.IsSet)
                throw new ArgumentException("Property is required for class Org.", nameof(people));

            if (!seatsUsed.IsSet)
                throw new ArgumentException("Property is required for class Org.", nameof(seatsUsed));

            if (!seatsTotal.IsSet)
                throw new ArgumentException("Property is required for class Org.", nameof(seatsTotal));

            if (!approvalChain.IsSet)
                throw new ArgumentException("Property is required for class Org.", nameof(approvalChain));

            // This second pass rejects required properties that were present but sent as JSON
            // null.
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Org.");

            if (people.IsSet && people.Value == null)
                throw new ArgumentNullException(nameof(people), "Property is not nullable for class Org.");

            if (seatsUsed.IsSet && seatsUsed.Value == null)
                throw new ArgumentNullException(nameof(seatsUsed), "Property is not nullable for class Org.");

            if (seatsTotal.IsSet && seatsTotal.Value == null)
                throw new ArgumentNullException(nameof(seatsTotal), "Property is not nullable for class Org.");

            if (approvalChain.IsSet && approvalChain.Value == null)
                throw new ArgumentNullException(nameof(approvalChain), "Property is not nullable for class Org.");

            // The Option values are unwrapped, and the two counts go from int? to int, which the
            // checks above make safe for every required value.
            return new Org(name.Value!, people.Value!, seatsUsed.Value!.Value!, seatsTotal.Value!.Value!, approvalChain.Value!, varLock.Value!, breach.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Org" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="org"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Org org, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces, so WriteProperties can also emit these members into an object
            // that a caller has already started.
            writer.WriteStartObject();

            WriteProperties(writer, org, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Org" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="org"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Org org, JsonSerializerOptions jsonSerializerOptions)
        {
            // The required references are checked before any property is written, so a null Name,
            // People or ApprovalChain throws before this method writes any member.
            if (org.Name == null)
                throw new ArgumentNullException(nameof(org.Name), "Property is required for class Org.");

            if (org.People == null)
                throw new ArgumentNullException(nameof(org.People), "Property is required for class Org.");

            if (org.ApprovalChain == null)
                throw new ArgumentNullException(nameof(org.ApprovalChain), "Property is required for class Org.");

            writer.WriteString("name", org.Name);
            writer.WritePropertyName("people");
            // The lists are passed to the serializer with the same options, so any converters
            // registered for Person and ChainRole apply to the elements.
            JsonSerializer.Serialize(writer, org.People, jsonSerializerOptions);
            writer.WriteNumber("seatsUsed", org.SeatsUsed);
            writer.WriteNumber("seatsTotal", org.SeatsTotal);
            writer.WritePropertyName("approvalChain");
            JsonSerializer.Serialize(writer, org.ApprovalChain, jsonSerializerOptions);
            // A missing lock is written as an explicit null and not left out, and Read turns that
            // null token back into a null Lock.
            if (org.Lock != null)
            {
                writer.WritePropertyName("lock");
                JsonSerializer.Serialize(writer, org.Lock, jsonSerializerOptions);
            }
            else 
            {
                writer.WriteNull("lock");
            }

            // Breach follows the same rule as lock: when it is null, the key is still written,
            // with a null value.
            if (org.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, org.Breach, jsonSerializerOptions);
            }
            else 
            {
                writer.WriteNull("breach");
            }
        }
    }
}
