/*
 * Turns JSON into a read outcome holding one of four variants, picked by the string "kind"
 * property, and back. Read copies the caller's reader to look ahead for "kind" and deserialize the
 * full object into that variant, then advances the real reader to the object's end, rejecting a
 * missing or unknown kind. Write emits one object and lets each set variant's converter write its
 * properties into it.
 */
#nullable enable
#pragma warning disable 1591

using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

public class ReadOutcomeCpFinalAccountJsonConverter : JsonConverter<ReadOutcomeCpFinalAccount>
{
    /// <summary>
    /// Returns a ReadOutcomeCpFinalAccount from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override ReadOutcomeCpFinalAccount Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the starting token; a property of this object is one deeper, and the loops stop
        // when the matching end token returns here.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted; any other token fails at once.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;


        Option<ReadOutcomeCpFinalAccount.KindEnum?> kind = default;
        ReadDenied? readDenied = default;
        ReadEmpty? readEmpty = default;
        ReadFailed? readFailed = default;
        ReadOkCpFinalAccount? readOkCpFinalAccount = default;

        // Copying the struct reader lets this pass look ahead while the original stays on the
        // opening token for the second pass and for the variant deserializers.
        Utf8JsonReader utf8JsonReaderOnion = utf8JsonReader;

        while (utf8JsonReaderOnion.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOnion.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOnion.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOnion.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOnion.CurrentDepth)
                break;

            // Nested properties are skipped: in {"kind":"error","d":{"kind":"ok"}} read from depth
            // 0, only the "kind" at depth 1 picks a variant, the one at depth 2 does not.
            if (utf8JsonReaderOnion.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOnion.CurrentDepth - 1)
            {
                var propertyName = utf8JsonReaderOnion.GetString();
                utf8JsonReaderOnion.Read();

                if (propertyName?.Equals("kind") ?? false)
                {
                    // A non-string kind value makes GetString throw; a JSON null returns null and
                    // selects nothing.
                    var discriminator = utf8JsonReaderOnion.GetString();

                    if (discriminator?.Equals("denied") ?? false)
                    {
                        // Each variant is deserialized from its own copy of the caller's reader,
                        // starting at the opening token, so it sees every property of the object.
                        Utf8JsonReader utf8JsonReader3 = utf8JsonReader;
                        readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReader3, jsonSerializerOptions)!;
                    }

                    if (discriminator?.Equals("empty") ?? false)
                    {
                        Utf8JsonReader utf8JsonReader4 = utf8JsonReader;
                        readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReader4, jsonSerializerOptions)!;
                    }

                    if (discriminator?.Equals("error") ?? false)
                    {
                        Utf8JsonReader utf8JsonReader2 = utf8JsonReader;
                        readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReader2, jsonSerializerOptions)!;
                    }

                    if (discriminator?.Equals("ok") ?? false)
                    {
                        Utf8JsonReader utf8JsonReader1 = utf8JsonReader;
                        readOkCpFinalAccount = JsonSerializer.Deserialize<ReadOkCpFinalAccount>(ref utf8JsonReader1, jsonSerializerOptions)!;
                    }
                }
            }
        }

        // The caller's reader must end on this object's closing token, or the serializer reading
        // around this value would lose its place.
        while (utf8JsonReader.Read())
        {
if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                var propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        string? kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            // Unknown or differently cased strings, like "Denied", decode to null
                            // and raise a JsonException.
                            ReadOutcomeCpFinalAccount.KindEnum? kindDecoded = ReadOutcomeCpFinalAccount.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindDecoded == null)
                                throw new JsonException();

                            // The decoded kind is only checked, never stored in the result.
                            kind = new Option<ReadOutcomeCpFinalAccount.KindEnum?>(kindDecoded);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // No "kind" property, a null kind, or an array input all end in an ArgumentException here.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ReadOutcomeCpFinalAccount.", nameof(kind));
        

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCpFinalAccount.");
        
        // When several variants were filled, as with repeated "kind" keys, denied is returned
        // first, then empty, error and ok.
        if (readDenied != null)
            return new ReadOutcomeCpFinalAccount(readDenied);
        

        if (readEmpty != null)
            return new ReadOutcomeCpFinalAccount(readEmpty);
        

        if (readFailed != null)
            return new ReadOutcomeCpFinalAccount(readFailed);
        

        if (readOkCpFinalAccount != null)
            return new ReadOutcomeCpFinalAccount(readOkCpFinalAccount);
        

        // Reached only when kind decoded yet every variant slot is still null.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a ReadOutcomeCpFinalAccount
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeCpFinalAccount"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        ReadOutcomeCpFinalAccount readOutcomeCpFinalAccount,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Every set variant shares this one object; with none set the output is {}.
        writer.WriteStartObject();

        // Looks up the first registered converter able to convert the variant's runtime type and
        // casts it to the variant converter; with no match First throws, and a different converter
        // type makes the cast throw. Variants are written in the order ok, empty, failed, denied.
        if (readOutcomeCpFinalAccount.ReadOkCpFinalAccount != null)
            ((ReadOkCpFinalAccountJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpFinalAccount.ReadOkCpFinalAccount.GetType()))).WriteProperties(writer, readOutcomeCpFinalAccount.ReadOkCpFinalAccount, jsonSerializerOptions);
        if (readOutcomeCpFinalAccount.ReadEmpty != null)
            ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpFinalAccount.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCpFinalAccount.ReadEmpty, jsonSerializerOptions);
        if (readOutcomeCpFinalAccount.ReadFailed != null)
            ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpFinalAccount.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCpFinalAccount.ReadFailed, jsonSerializerOptions);
        if (readOutcomeCpFinalAccount.ReadDenied != null)
            ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCpFinalAccount.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCpFinalAccount.ReadDenied, jsonSerializerOptions);

        // Adds nothing, as this converter's WriteProperties is empty.
        WriteProperties(writer, readOutcomeCpFinalAccount, jsonSerializerOptions);
        writer.WriteEndObject();
    }
    public void WriteProperties(
        Utf8JsonWriter writer,
        ReadOutcomeCpFinalAccount readOutcomeCpFinalAccount,
        JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
