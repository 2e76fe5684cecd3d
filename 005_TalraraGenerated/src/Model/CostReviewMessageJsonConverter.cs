/*
 * Converts CostReviewMessage to and from JSON. Read collects the six members of one object into
 * Options and then checks them in two passes. First it checks that every member is present,
 * decision included. Then it checks that every member except decision is non-null, and only then
 * calls the constructor. Write emits all six members every time and writes decision as an explicit
 * null when it has no value, which keeps the output acceptable to Read's presence check.
 * Timestamps are written with AtFormat but read back through the serializer's own DateTimeOffset
 * handling.
 */
#nullable enable
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostReviewMessage" />
    /// </summary>
    public class CostReviewMessageJsonConverter : System.Text.Json.Serialization.JsonConverter<CostReviewMessage>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="CostReviewMessage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostReviewMessage Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; only property names one level below it are read as
            // members of this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<string> id = default;
            Talrara.Generated.Client.Option<string> author = default;
            // Value-type members use nullable Options, so a JSON null for party is captured here
            // and rejected after the loop instead of failing inside the switch.
            Talrara.Generated.Client.Option<CpParty?> party = default;
            Talrara.Generated.Client.Option<string> body = default;
            Talrara.Generated.Client.Option<System.DateTimeOffset?> at = default;
            Talrara.Generated.Client.Option<string?> decision = default;

            while (utf8JsonReader.Read())
            {
                // Ends at the closing token at the starting depth; closing tokens of nested values
                // are deeper and pass through.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth check ignores nested names: in {"id":"a","x":{"id":"b"}} only the
                // outer id is read.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances to the value token so the switch reads the value, not the name.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null and throws for a non-string
                            // token such as a number.
                            id = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "author":
                            author = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "party":
                            // party goes through the serializer with the caller's options, so how
                            // its JSON text maps to CpParty depends on the converters registered
                            // there. A JSON null gives a set Option holding null.
                            party = new Talrara.Generated.Client.Option<CpParty?>(System.Text.Json.JsonSerializer.Deserialize<CpParty?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "body":
                            body = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // Parsing uses the DateTimeOffset handling in the given options rather
                            // than AtFormat, so it accepts whatever that handling accepts, not
                            // only the written pattern.
                            at = new Talrara.Generated.Client.Option<System.DateTimeOffset?>(System.Text.Json.JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "decision":
                            // For decision, a JSON null is kept as a set Option holding null and
                            // is allowed later; only a missing key fails.
                            decision = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks run first, in the order id, author, party, body, at, decision. A
            // missing key throws ArgumentException naming the first missing member.
            if (!id.IsSet)
                throw new System.ArgumentException("Property is required for class CostReviewMessage.", nameof(id));

            if (!author.IsSet)
                throw new System.ArgumentException("Property is required for class CostReviewMessage.", nameof(author));

            if (!party.IsSet)
                throw new System.ArgumentException("Property is required for class CostReviewMessage.", nameof(party));

            if (!body.IsSet)
                throw new System.ArgumentException("Property is required for class CostReviewMessage.", nameof(body));

            if (!at.IsSet)
                throw new System.ArgumentException("Property is required for class CostReviewMessage.", nameof(at));

            // decision must appear even though it may be null: {"decision":null} passes, while an
            // object with no decision key throws.
            if (!decision.IsSet)
                throw new System.ArgumentException("Property is required for class CostReviewMessage.", nameof(decision));

            // Null checks follow. decision has none, so a null decision reaches the constructor.
            if (id.IsSet && id.Value == null)
                throw new System.ArgumentNullException(nameof(id), "Property is not nullable for class CostReviewMessage.");

            if (author.IsSet && author.Value == null)
                throw new System.ArgumentNullException(nameof(author), "Property is not nullable for class CostReviewMessage.");

            if (party.IsSet)
            {
                // For a set party the Option holds a nullable value; no value means the JSON held
                // null.
                if (!party.Value!.HasValue)
                    throw new System.ArgumentNullException(nameof(party), "Property is not nullable for class CostReviewMessage.");
            }

            if (body.IsSet && body.Value == null)
                throw new System.ArgumentNullException(nameof(body), "Property is not nullable for class CostReviewMessage.");

            if (at.IsSet)
            {
                if (!at.Value!.HasValue)
                    throw new System.ArgumentNullException(nameof(at), "Property is not nullable for class CostReviewMessage.");
            }

            // Every check has passed, so all unwrapped values here are non-null except decision.
            return new CostReviewMessage(id.Value!, author.Value!, party.Value!.Value!, body.Value!, at.Value!.Value!, decision.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="CostReviewMessage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costReviewMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, CostReviewMessage costReviewMessage, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, costReviewMessage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostReviewMessage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costReviewMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, CostReviewMessage costReviewMessage, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Required strings are checked before any member is written, so a null Id throws
            // before this method writes anything.
            if (costReviewMessage.Id == null)
                throw new System.ArgumentNullException(nameof(costReviewMessage.Id), "Property is required for class CostReviewMessage.");

            if (costReviewMessage.Author == null)
                throw new System.ArgumentNullException(nameof(costReviewMessage.Author), "Property is required for class CostReviewMessage.");

            if (costReviewMessage.Body == null)
                throw new System.ArgumentNullException(nameof(costReviewMessage.Body), "Property is required for class CostReviewMessage.");

            // id, author, party, body and at are written unconditionally, matching Read's rule
            // that all of them must be present.
            writer.WriteString("id", costReviewMessage.Id);

            writer.WriteString("author", costReviewMessage.Author);

            // Party is converted through CpPartyValueConverter, not through the serializer options
            // that Read uses, to get the string written as party.
            var partyRawValue = CpPartyValueConverter.ToJsonValue(costReviewMessage.Party);
            writer.WriteString("party", partyRawValue);
            writer.WriteString("body", costReviewMessage.Body);

            // At is formatted here with AtFormat and the invariant culture, so the seconds carry
            // seven fractional digits followed by the offset.
            writer.WriteString("at", costReviewMessage.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // decision is always written, as null when there is no value, because Read throws if
            // the key is missing.
            if (costReviewMessage.Decision != null)
                writer.WriteString("decision", costReviewMessage.Decision);
            else
                writer.WriteNull("decision");
        }
    }
}
