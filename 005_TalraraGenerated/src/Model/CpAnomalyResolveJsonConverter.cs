/*
 * Reads and writes the CpAnomalyResolve payload as a JSON object with a required "resolution" enum
 * string and an optional "note" string. Read walks the tokens up to the matching end token and
 * captures only properties at the object's own level. It then checks that resolution was present
 * and non-null, and that a note, if present, is not null, before calling the constructor. The
 * note's Option state is passed through unchanged, so an absent note stays unset and
 * WriteProperties omits it, while a present note is written back.
 */
#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model {
    /// <summary>
    /// A JsonConverter for type <see cref="CpAnomalyResolve" />
    /// </summary>
    public class CpAnomalyResolveJsonConverter : JsonConverter<CpAnomalyResolve>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpAnomalyResolve" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CpAnomalyResolve Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token. With the checks in the loop it limits capture to the
            // object's direct properties, so a same-named key inside a nested value is ignored,
            // and the loop stops only at the matching end token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start unset, so a property that never appears leaves IsSet false, which the
            // checks after the loop tell apart from an explicit JSON null. A key seen twice keeps
            // its last value.
            Option<CpAnomalyResolution?> resolution = default;
            Option<string?> note = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value token, which the cases below
                    // read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "resolution":
                            // Delegates to the serializer with the caller's options, so the enum
                            // string is resolved by whatever converter those options supply for
                            // the nullable enum.
                            resolution = new Option<CpAnomalyResolution?>(JsonSerializer.Deserialize<CpAnomalyResolution?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "note":
                            // A JSON null yields null here and is rejected after the loop. A
                            // non-string value makes GetString throw.
                            note = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Example: {"note":"ok"} fails here with ArgumentException, while {"resolution":null}
            // passes this check and fails on the next with ArgumentNullException.
            if (!resolution.IsSet)
                throw new ArgumentException("Property is required for class CpAnomalyResolve.", nameof(resolution));

            if (resolution.IsSet && resolution.Value == null)
                throw new ArgumentNullException(nameof(resolution), "Property is not nullable for class CpAnomalyResolve.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class CpAnomalyResolve.");

            // Passing the note Option rather than its value keeps the unset state; for example,
            // {"resolution":"archived"} becomes an object whose NoteOption.IsSet is false.
            return new CpAnomalyResolve(resolution.Value!.Value, note);
        }

        /// <summary>
        /// Serializes a <see cref="CpAnomalyResolve" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAnomalyResolve"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CpAnomalyResolve cpAnomalyResolve,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, cpAnomalyResolve, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="CpAnomalyResolve" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAnomalyResolve"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CpAnomalyResolve cpAnomalyResolve,
            JsonSerializerOptions jsonSerializerOptions)
        {
            if(cpAnomalyResolve.NoteOption.IsSet && cpAnomalyResolve.Note == null)
                throw new ArgumentNullException(nameof(cpAnomalyResolve.Note), "Property is required for class CpAnomalyResolve.");

            // ToJsonValue throws NotImplementedException for any enum value other than the three
            // it maps.
            var resolutionRawValue = CpAnomalyResolutionValueConverter.ToJsonValue(cpAnomalyResolve.Resolution);
            writer.WriteString("resolution", resolutionRawValue);

            // An unset note writes no "note" key at all, so {"resolution":"archived"} round-trips
            // without gaining one.
            if (cpAnomalyResolve.NoteOption.IsSet)
                    writer.WriteString("note", cpAnomalyResolve.Note);
        }
    }
}
