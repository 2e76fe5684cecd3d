/*
 * Converts IpcCreateDraft to and from JSON; every member is optional, and Option wrappers keep an
 * absent member distinct from a present one. Read collects the direct members of one object and
 * reads to and from as dates and rules as a nested draft through the serializer options. It
 * rejects members that are present but null. Write emits the braces around WriteProperties, which
 * writes each member only when its Option is set and formats the dates with ToFormat and
 * FromFormat under the invariant culture. An instance with nothing set therefore round-trips as an
 * empty object.
 */
#pragma warning disable CS0618 // warns when using the Option type to mimic the old behavior of optional non-nullable fields

using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IpcCreateDraft" />
    /// </summary>
    public class IpcCreateDraftJsonConverter : JsonConverter<IpcCreateDraft>
    {
        /// <summary>
        /// The format to use to serialize To
        /// </summary>
        public string ToFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize From
        /// </summary>
        public string FromFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="IpcCreateDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IpcCreateDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so the loop stops at this object's own closing token and handles only
            // properties one level below it, letting tokens inside the nested rules object pass
            // by.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // These stay at their defaults unless the property appears, so after the loop IsSet
            // reports which members the JSON contained.
            Option<DateOnly?> to = default;
            Option<DateOnly?> from = default;
            Option<IpcRulesDraft> rules = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names at other depths and unrecognized names are ignored, and the loop reads
                // over their value tokens.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "to":
                            // The value is read as a non-nullable DateOnly through the options'
                            // date handling, not through ToFormat, and is then widened to
                            // DateOnly? for the Option.
                            to = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "from":
                            from = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "rules":
                            // Rules is deserialized recursively with the same options; a JSON null
                            // gives a set Option holding null, which is refused below.
                            rules = new Option<IpcRulesDraft>(JsonSerializer.Deserialize<IpcRulesDraft>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (to.IsSet)
                if (to.Value == null)
                    throw new ArgumentNullException(nameof(to), "Property is not nullable for class IpcCreateDraft.");

            if (from.IsSet)
                if (from.Value == null)
                    throw new ArgumentNullException(nameof(from), "Property is not nullable for class IpcCreateDraft.");

            // A present rules member must carry an object: {"rules":null} throws
            // ArgumentNullException, while leaving rules out is accepted.
            if (rules.IsSet && rules.Value == null)
                throw new ArgumentNullException(nameof(rules), "Property is not nullable for class IpcCreateDraft.");

            // No member is required, so {} produces a draft with all three Options unset.
            return new IpcCreateDraft(to, from, rules);
        }

        /// <summary>
        /// Serializes a <see cref="IpcCreateDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcCreateDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IpcCreateDraft ipcCreateDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, ipcCreateDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IpcCreateDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcCreateDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IpcCreateDraft ipcCreateDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before writing, so a set-but-null Rules fails before any member of this
            // object is output.
            if (ipcCreateDraft.RulesOption.IsSet && ipcCreateDraft.Rules == null)
                throw new ArgumentNullException(nameof(ipcCreateDraft.Rules), "Property is required for class IpcCreateDraft.");

            // The quoted hyphens in the format are literal, and the invariant culture fixes the
            // calendar and digits, giving a four-digit year, two-digit month and two-digit day
            // joined by hyphens; Value!.Value assumes that a set To holds a date.
            if (ipcCreateDraft.ToOption.IsSet)
                writer.WriteString("to", ipcCreateDraft.ToOption.Value!.Value.ToString(ToFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (ipcCreateDraft.FromOption.IsSet)
                writer.WriteString("from", ipcCreateDraft.FromOption.Value!.Value.ToString(FromFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Rules is written as a nested object by whatever the options supply for serializing
            // IpcRulesDraft.
            if (ipcCreateDraft.RulesOption.IsSet)
            {
                writer.WritePropertyName("rules");
                JsonSerializer.Serialize(writer, ipcCreateDraft.Rules, jsonSerializerOptions);
            }
        }
    }
}
