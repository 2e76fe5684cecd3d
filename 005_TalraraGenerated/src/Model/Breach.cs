/*
 * Carries a record made of a kind value, a title, a text, an action, a list of figures and a list
 * of path strings, and converts it to and from JSON. BreachJsonConverter.Read collects the direct
 * properties of the object into Options, requires all six keys and rejects any that is JSON null,
 * then builds the object through the constructor. Write checks the five reference-typed members
 * for null before emitting them. Kind is written through BreachKindValueConverter, whereas Read
 * gets it from the serializer options. Validate adds no rules, so the converter holds all the
 * checks.
 */
using System;
using System.Net.Mime;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Breach
    /// </summary>
    public class Breach : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Breach" /> class.
        /// </summary>
        [JsonConstructor]
        public Breach(BreachKind kind, string title, List<BreachFigure> figures, string text, List<string> paths, string action)
        {
            // The lists are stored as the references passed in; no null check happens here.
            Kind = kind;
            Title = title;
            Figures = figures;
            Text = text;
            Paths = paths;
            Action = action;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public BreachKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [JsonPropertyName("title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets Figures
        /// </summary>
        [JsonPropertyName("figures")]
        public List<BreachFigure> Figures { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets Paths
        /// </summary>
        [JsonPropertyName("paths")]
        public List<string> Paths { get; set; }

        /// <summary>
        /// Gets or Sets Action
        /// </summary>
        [JsonPropertyName("action")]
        public string Action { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Breach {\n");
            // The two lists append through their ToString, so a List shows its type name rather
            // than its items.
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Title: ").Append(Title).Append("\n");
            sb.Append("  Figures: ").Append(Figures).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Paths: ").Append(Paths).Append("\n");
            sb.Append("  Action: ").Append(Action).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules apply: an empty sequence is returned whatever the field values, nulls
            // included.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Breach" />
    /// </summary>
    public class BreachJsonConverter : JsonConverter<Breach>
    {
        /// <summary>
        /// Deserializes json to <see cref="Breach" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Breach Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start depth ends the loop at the matching closing token and marks direct
            // properties as the names one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind is held as a nullable value type inside its Option, so a JSON null can be
            // stored and then refused, separately from a missing key.
            Option<BreachKind?> kind = default;
            Option<string?> title = default;
            Option<List<BreachFigure>?> figures = default;
            Option<string?> text = default;
            Option<List<string>?> paths = default;
            Option<string?> action = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but it has no direct property names, so nothing is
                // collected and the check for kind then throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are read. Tokens inside unknown or nested
                // values are stepped over by the loop without matching.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token for the switch.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // kind is read by the serializer with the caller's options, so reading
                            // depends on what those options can convert for BreachKind. A JSON
                            // null gives null and is rejected below.
                            kind = new Option<BreachKind?>(JsonSerializer.Deserialize<BreachKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "title":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a non-string token such as a number.
                            title = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "figures":
                            // Each figure element is read through the options. An empty array
                            // gives an empty list, which passes every check, while null gives null
                            // and is rejected.
                            figures = new Option<List<BreachFigure>?>(JsonSerializer.Deserialize<List<BreachFigure>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            text = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "paths":
                            // A non-string element inside paths makes the serializer throw, so the
                            // array must hold only strings or nulls.
                            paths = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "action":
                            action = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            // Unknown keys are ignored.
                            break;
                    }
                }
            }

            // All six keys are required. Any missing one throws ArgumentException naming it, and
            // these checks run in field order before any null check.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class Breach.", nameof(kind));

            if (!title.IsSet)
                throw new ArgumentException("Property is required for class Breach.", nameof(title));

            if (!figures.IsSet)
                throw new ArgumentException("Property is required for class Breach.", nameof(figures));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class Breach.", nameof(text));

            if (!paths.IsSet)
                throw new ArgumentException("Property is required for class Breach.", nameof(paths));

            if (!action.IsSet)
                throw new ArgumentException("Property is required for class Breach.", nameof(action));

            // Present-but-null values throw ArgumentNullException; for kind this catches "kind":
            // null.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class Breach.");

            if (title.IsSet && title.Value == null)
                throw new ArgumentNullException(nameof(title), "Property is not nullable for class Breach.");

            if (figures.IsSet && figures.Value == null)
                throw new ArgumentNullException(nameof(figures), "Property is not nullable for class Breach.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class Breach.");

            if (paths.IsSet && paths.Value == null)
                throw new ArgumentNullException(nameof(paths), "Property is not nullable for class Breach.");

            if (action.IsSet && action.Value == null)
                throw new ArgumentNullException(nameof(action), "Property is not nullable for class Breach.");

            // kind is unwrapped from its Option and then from its nullable; the lists go in as the
            // instances the serializer created.
            return new Breach(kind.Value!.Value!, title.Value!, figures.Value!, text.Value!, paths.Value!, action.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Breach" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="breach"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Breach breach, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes the members between these braces; if it throws, the opening
            // brace has already been written.
            writer.WriteStartObject();

            WriteProperties(writer, breach, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Breach" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="breach"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, Breach breach, JsonSerializerOptions jsonSerializerOptions)
        {
            // Kind has no null check because it is a value type. The five reference members are
            // all checked before anything is written.
            if (breach.Title == null)
                throw new ArgumentNullException(nameof(breach.Title), "Property is required for class Breach.");

            if (breach.Figures == null)
                throw new ArgumentNullException(nameof(breach.Figures), "Property is required for class Breach.");

            if (breach.Text == null)
                throw new ArgumentNullException(nameof(breach.Text), "Property is required for class Breach.");

            if (breach.Paths == null)
                throw new ArgumentNullException(nameof(breach.Paths), "Property is required for class Breach.");

            if (breach.Action == null)
                throw new ArgumentNullException(nameof(breach.Action), "Property is required for class Breach.");

            // Kind is turned into its JSON string by BreachKindValueConverter rather than by the
            // options used in Read, so writing does not consult any converter the options hold for
            // it.
            var kindRawValue = BreachKindValueConverter.ToJsonValue(breach.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WriteString("title", breach.Title);

            writer.WritePropertyName("figures");
            // Figures go through the serializer, which writes each element with whatever the
            // options hold for BreachFigure; an empty list becomes [].
            JsonSerializer.Serialize(writer, breach.Figures, jsonSerializerOptions);

            writer.WriteString("text", breach.Text);

            writer.WritePropertyName("paths");
            // Paths become a JSON array of strings through the same options.
            JsonSerializer.Serialize(writer, breach.Paths, jsonSerializerOptions);

            writer.WriteString("action", breach.Action);
        }
    }
}
