#nullable enable

using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <inheritdoc />
    public class ReadOutcomeProjectTemplateListJsonConverter : JsonConverter<ReadOutcomeProjectTemplateList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeProjectTemplateList"/>
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeProjectTemplateList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<ReadOutcomeProjectTemplateList.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkProjectTemplateList? readOkProjectTemplateList = null;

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
                                Utf8JsonReader readOkProjectTemplateListReader = utf8JsonReader;
                                readOkProjectTemplateList = JsonSerializer.Deserialize<ReadOkProjectTemplateList>(ref readOkProjectTemplateListReader, jsonSerializerOptions);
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
                                ReadOutcomeProjectTemplateList.KindEnum? kindValue = ReadOutcomeProjectTemplateList.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Client.Option<ReadOutcomeProjectTemplateList.KindEnum?>(kindValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeProjectTemplateList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectTemplateList.");

            if (readDenied != null)
                return new ReadOutcomeProjectTemplateList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeProjectTemplateList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeProjectTemplateList(readFailed);

            if (readOkProjectTemplateList != null)
                return new ReadOutcomeProjectTemplateList(readOkProjectTemplateList);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeProjectTemplateList"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeProjectTemplateList readOutcomeProjectTemplateList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            if (readOutcomeProjectTemplateList.ReadOkProjectTemplateList != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectTemplateList.ReadOkProjectTemplateList.GetType()));
                ((ReadOkProjectTemplateListJsonConverter)converter).WriteProperties(writer, readOutcomeProjectTemplateList.ReadOkProjectTemplateList, jsonSerializerOptions);
            }

            if (readOutcomeProjectTemplateList.ReadEmpty != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectTemplateList.ReadEmpty.GetType()));
                ((ReadEmptyJsonConverter)converter).WriteProperties(writer, readOutcomeProjectTemplateList.ReadEmpty, jsonSerializerOptions);
            }

            if (readOutcomeProjectTemplateList.ReadFailed != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectTemplateList.ReadFailed.GetType()));
                ((ReadFailedJsonConverter)converter).WriteProperties(writer, readOutcomeProjectTemplateList.ReadFailed, jsonSerializerOptions);
            }

            if (readOutcomeProjectTemplateList.ReadDenied != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectTemplateList.ReadDenied.GetType()));
                ((ReadDeniedJsonConverter)converter).WriteProperties(writer, readOutcomeProjectTemplateList.ReadDenied, jsonSerializerOptions);
            }
            WriteProperties(writer, readOutcomeProjectTemplateList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeProjectTemplateList" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeProjectTemplateList readOutcomeProjectTemplateList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
