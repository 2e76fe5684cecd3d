#nullable enable

using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <inheritdoc />
    public class ReadOutcomeProjectSiteJsonConverter : JsonConverter<ReadOutcomeProjectSite>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeProjectSite"/>
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeProjectSite Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<ReadOutcomeProjectSite.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkProjectSite? readOkProjectSite = null;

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
                                Utf8JsonReader readOkProjectSiteReader = utf8JsonReader;
                                readOkProjectSite = JsonSerializer.Deserialize<ReadOkProjectSite>(ref readOkProjectSiteReader, jsonSerializerOptions);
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
                                ReadOutcomeProjectSite.KindEnum? kindValue = ReadOutcomeProjectSite.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindValue == null)
                                    throw new JsonException();
                                kind = new Client.Option<ReadOutcomeProjectSite.KindEnum?>(kindValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeProjectSite.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectSite.");

            if (readDenied != null)
                return new ReadOutcomeProjectSite(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeProjectSite(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeProjectSite(readFailed);

            if (readOkProjectSite != null)
                return new ReadOutcomeProjectSite(readOkProjectSite);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeProjectSite"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeProjectSite readOutcomeProjectSite, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            if (readOutcomeProjectSite.ReadOkProjectSite != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectSite.ReadOkProjectSite.GetType()));
                ((ReadOkProjectSiteJsonConverter)converter).WriteProperties(writer, readOutcomeProjectSite.ReadOkProjectSite, jsonSerializerOptions);
            }

            if (readOutcomeProjectSite.ReadEmpty != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectSite.ReadEmpty.GetType()));
                ((ReadEmptyJsonConverter)converter).WriteProperties(writer, readOutcomeProjectSite.ReadEmpty, jsonSerializerOptions);
            }

            if (readOutcomeProjectSite.ReadFailed != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectSite.ReadFailed.GetType()));
                ((ReadFailedJsonConverter)converter).WriteProperties(writer, readOutcomeProjectSite.ReadFailed, jsonSerializerOptions);
            }

            if (readOutcomeProjectSite.ReadDenied != null)
            {
                var converter = jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectSite.ReadDenied.GetType()));
                ((ReadDeniedJsonConverter)converter).WriteProperties(writer, readOutcomeProjectSite.ReadDenied, jsonSerializerOptions);
            }
            WriteProperties(writer, readOutcomeProjectSite, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeProjectSite" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeProjectSite readOutcomeProjectSite, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
