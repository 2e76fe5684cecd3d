#nullable enable

using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <inheritdoc />
    public class ReadOutcomeProjectSummaryListJsonConverter : JsonConverter<ReadOutcomeProjectSummaryList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeProjectSummaryList"/>
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeProjectSummaryList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<ReadOutcomeProjectSummaryList.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkProjectSummaryList? readOkProjectSummaryList = null;

            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? discriminator = utf8JsonReaderDiscriminator.GetString();

                            if (discriminator?.Equals("denied") ?? false)
                            {
                                Utf8JsonReader readDeniedReader = utf8JsonReader;
                                readDenied = JsonSerializer.Deserialize<ReadDenied>(ref readDeniedReader, jsonSerializerOptions);
                            }
                            
                            if (discriminator?.Equals("empty") ?? false)
                            {
                                Utf8JsonReader readEmptyReader = utf8JsonReader;
                                readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref readEmptyReader, jsonSerializerOptions);
                            }
                            
                            if (discriminator?.Equals("error") ?? false)
                            {
                                Utf8JsonReader readFailedReader = utf8JsonReader;
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref readFailedReader, jsonSerializerOptions);
                            }
                            
                            if (discriminator?.Equals("ok") ?? false)
                            {
                                Utf8JsonReader readOkProjectSummaryListReader = utf8JsonReader;
                                readOkProjectSummaryList = JsonSerializer.Deserialize<ReadOkProjectSummaryList>(ref readOkProjectSummaryListReader, jsonSerializerOptions);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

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

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeProjectSummaryList.KindEnum? kindValue = ReadOutcomeProjectSummaryList.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Client.Option<ReadOutcomeProjectSummaryList.KindEnum?>(kindValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeProjectSummaryList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectSummaryList.");

            if (readDenied != null)
                return new ReadOutcomeProjectSummaryList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeProjectSummaryList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeProjectSummaryList(readFailed);

            if (readOkProjectSummaryList != null)
                return new ReadOutcomeProjectSummaryList(readOkProjectSummaryList);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeProjectSummaryList"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeProjectSummaryList readOutcomeProjectSummaryList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            if (readOutcomeProjectSummaryList.ReadOkProjectSummaryList != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectSummaryList.ReadOkProjectSummaryList.GetType()));
                ((ReadOkProjectSummaryListJsonConverter)converter).WriteProperties(writer, readOutcomeProjectSummaryList.ReadOkProjectSummaryList, jsonSerializerOptions);
            }

            if (readOutcomeProjectSummaryList.ReadEmpty != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectSummaryList.ReadEmpty.GetType()));
                ((ReadEmptyJsonConverter)converter).WriteProperties(writer, readOutcomeProjectSummaryList.ReadEmpty, jsonSerializerOptions);
            }

            if (readOutcomeProjectSummaryList.ReadFailed != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectSummaryList.ReadFailed.GetType()));
                ((ReadFailedJsonConverter)converter).WriteProperties(writer, readOutcomeProjectSummaryList.ReadFailed, jsonSerializerOptions);
            }

            if (readOutcomeProjectSummaryList.ReadDenied != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectSummaryList.ReadDenied.GetType()));
                ((ReadDeniedJsonConverter)converter).WriteProperties(writer, readOutcomeProjectSummaryList.ReadDenied, jsonSerializerOptions);
            }
            WriteProperties(writer, readOutcomeProjectSummaryList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeProjectSummaryList" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeProjectSummaryList readOutcomeProjectSummaryList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
