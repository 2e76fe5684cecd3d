/*
 * Reads and writes a JSON outcome object whose top-level "kind" string selects one of four shapes:
 * denied, empty, error or ok. Read makes two passes: a copied reader looks ahead for "kind" and
 * deserializes the whole object as the matching branch type from another copy still on the start
 * token; then the caller's reader walks to the closing token while "kind" is checked with
 * ReadOutcomeFinalAccount.KindEnumFromStringOrDefault. Write flattens every set branch into one
 * object through the branch converters registered in the serializer options, so those converters
 * must be present there.
 */
#nullable enable

using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for <see cref="ReadOutcomeFinalAccount" />
    /// </summary>
    public class ReadOutcomeFinalAccountJsonConverter : JsonConverter<ReadOutcomeFinalAccount>
    {
        /// <inheritdoc />
        public override ReadOutcomeFinalAccount Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; both loops use it to find the matching end token and to
            // accept only direct child properties, so a nested "kind" is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a string, number or null at this position
            // throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays default until the second pass sees a recognised "kind" string; the required
            // check below treats this default as unset.
            Option<ReadOutcomeFinalAccount.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkFinalAccount? readOkFinalAccount = null;

            // Utf8JsonReader is a struct, so this assignment makes an independent copy; reading
            // ahead with it leaves the caller's reader on the start token for the branch copies
            // and the second pass.
            Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // Example: with the object start at depth 0, a top-level property name sits at
                // depth 1, and 0 == 1 - 1 matches it.
                if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();
                    // Moves from the property name to its value so that GetString below reads the
                    // value.
                    utf8JsonReaderOuter.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for a number or other non-string token.
                        string? discriminator = utf8JsonReaderOuter.GetString();

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Copied from the caller's reader, which is still on the start token,
                            // so the branch type deserializes the whole object including "kind",
                            // not only the part after it.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions)!;
                        }
                        
                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions)!;
                        }
                        
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions)!;
                        }
                        
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkFinalAccount = utf8JsonReader;
                            readOkFinalAccount = JsonSerializer.Deserialize<ReadOkFinalAccount>(ref utf8JsonReaderReadOkFinalAccount, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Second pass on the caller's reader; it has to run to the end token because
            // System.Text.Json expects a converter to leave the reader on the last token of the
            // value it read.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null "kind" is skipped and leaves kind unset, so it fails below
                        // as a missing property.
                        if (kindRawValue != null)
                        {
                            ReadOutcomeFinalAccount.KindEnum? kindValue = ReadOutcomeFinalAccount.KindEnumFromStringOrDefault(kindRawValue);
                            // An unrecognised "kind" string comes back as null and is rejected
                            // here with JsonException.
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Option<ReadOutcomeFinalAccount.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // A missing "kind" throws ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeFinalAccount.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeFinalAccount.");

            // A repeated "kind" property can fill more than one branch; this order (denied, empty,
            // error, ok) decides which one is returned.
            if (readDenied != null)
                return new ReadOutcomeFinalAccount(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeFinalAccount(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeFinalAccount(readFailed);

            if (readOkFinalAccount != null)
                return new ReadOutcomeFinalAccount(readOkFinalAccount);

            // Thrown when no branch variable was filled.
            throw new JsonException();
        }

        /// <inheritdoc />
        public override void Write(Utf8JsonWriter writer, ReadOutcomeFinalAccount readOutcomeFinalAccount, JsonSerializerOptions jsonSerializerOptions)
        {
            // Everything is written into this single object; branch properties are not nested
            // under a property name of their own.
            writer.WriteStartObject();

            // Uses the first converter in options.Converters whose CanConvert accepts the branch's
            // runtime type; Enumerable.First throws if none does, and the cast throws if that
            // first match is another converter type. Branches go out in the order ok, empty,
            // error, denied, and every set branch is written.
            if (readOutcomeFinalAccount.ReadOkFinalAccount != null)
                ((ReadOkFinalAccountJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeFinalAccount.ReadOkFinalAccount.GetType()))).WriteProperties(writer, readOutcomeFinalAccount.ReadOkFinalAccount, jsonSerializerOptions);
            if (readOutcomeFinalAccount.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeFinalAccount.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeFinalAccount.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeFinalAccount.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeFinalAccount.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeFinalAccount.ReadFailed, jsonSerializerOptions);
            if (readOutcomeFinalAccount.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeFinalAccount.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeFinalAccount.ReadDenied, jsonSerializerOptions);

            // This converter's own WriteProperties has an empty body, so it adds no properties and
            // no "kind" value of its own.
            WriteProperties(writer, readOutcomeFinalAccount, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeFinalAccount readOutcomeFinalAccount, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
