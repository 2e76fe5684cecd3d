/*
 * Holds a mix record made of grade, exposure and strength-class strings, a compliance flag, a list
 * of BuildupLine items, a list of missing-price strings and an optional MixMethod, and converts it
 * to and from JSON. The converter's Read walks one JSON object token by token and stores each
 * known top-level key in an Option, so an absent key can be told apart from an explicit null. It
 * then rejects absent required keys with ArgumentException and nulls with ArgumentNullException
 * before it calls the constructor. Write opens an object and passes the pairs to WriteProperties,
 * which emits method only when MethodOption is set. That set-or-unset flag travels from Read
 * through the constructor to WriteProperties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// RateMixLines
    /// </summary>
    public class RateMixLines : IValidatableObject
    {
        /// <summary>
        /// Takes method as an Option so that a value read from JSON keeps its set-or-unset state.
        /// Omitting the argument leaves it at default, the same state Read keeps for an absent key,
        /// so WriteProperties then leaves method out of the output.
        /// </summary>
        [JsonConstructor]
        public RateMixLines(string grade, string exposure, string strengthClass, bool compliant, List<BuildupLine> lines, List<string> missingPrices, Option<MixMethod?> method = default)
        {
            Grade = grade;
            Exposure = exposure;
            StrengthClass = strengthClass;
            Compliant = compliant;
            Lines = lines;
            MissingPrices = missingPrices;
            MethodOption = method;
        }

        /// <summary>
        /// Hidden from JSON and from editors, this Option is the flag WriteProperties checks. The
        /// Method setter below always replaces it with a new Option, so any assignment to Method,
        /// null included, counts as set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<MixMethod?> MethodOption { get; private set; }

        /// <summary>
        /// Gets or Sets Method
        /// </summary>
        [JsonPropertyName("method")]
        public MixMethod? Method { get { return this.MethodOption.Value; } set { this.MethodOption = new Option<MixMethod?>(value); } }

        /// <summary>
        /// Gets or Sets Grade
        /// </summary>
        [JsonPropertyName("grade")]
        public string Grade { get; set; }

        /// <summary>
        /// Gets or Sets Exposure
        /// </summary>
        [JsonPropertyName("exposure")]
        public string Exposure { get; set; }

        /// <summary>
        /// Gets or Sets StrengthClass
        /// </summary>
        [JsonPropertyName("strengthClass")]
        public string StrengthClass { get; set; }

        /// <summary>
        /// Gets or Sets Compliant
        /// </summary>
        [JsonPropertyName("compliant")]
        public bool Compliant { get; set; }

        /// <summary>
        /// Gets or Sets Lines
        /// </summary>
        [JsonPropertyName("lines")]
        public List<BuildupLine> Lines { get; set; }

        /// <summary>
        /// Gets or Sets MissingPrices
        /// </summary>
        [JsonPropertyName("missingPrices")]
        public List<string> MissingPrices { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The two lists go through List's own ToString, which gives the type name rather than
            // the items. A null Method appends nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class RateMixLines {\n");
            sb.Append("  Grade: ").Append(Grade).Append("\n");
            sb.Append("  Exposure: ").Append(Exposure).Append("\n");
            sb.Append("  StrengthClass: ").Append(StrengthClass).Append("\n");
            sb.Append("  Compliant: ").Append(Compliant).Append("\n");
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  MissingPrices: ").Append(MissingPrices).Append("\n");
            sb.Append("  Method: ").Append(Method).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// No property of this type has a constraint, so validation yields no results.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="RateMixLines" />
    /// </summary>
    public class RateMixLinesJsonConverter : JsonConverter<RateMixLines>
    {
        /// <summary>
        /// The method to deserialize JSON to <see cref="RateMixLines" />
        /// </summary>
        public override RateMixLines Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth is taken at the opening token. Top-level keys sit one level deeper and the
            // matching close sits at this same depth. For example, with the root object at depth
            // 0, "grade" is at depth 1, and the names inside an unknown key's object value are at
            // depth 2 and are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start the value; any other token throws JsonException
            // before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> grade = default;
            Option<string> exposure = default;
            Option<string> strengthClass = default;
            Option<bool?> compliant = default;
            Option<List<BuildupLine>> lines = default;
            Option<List<string>> missingPrices = default;
            Option<MixMethod?> method = default;

            while (utf8JsonReader.Read())
            {
                // The depth comparison stops an inner object's closing brace from ending the loop
                // early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With a top-level array, element objects put their names two levels deep, so no
                // key matches and the required checks below throw.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, which every case reads. An unknown key leaves
                    // the reader on its value, and later loop passes step through any nested
                    // tokens while the depth check skips their names.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "grade":
                            // GetString returns null for a JSON null, which is kept as a set
                            // Option holding null and rejected further down. A non-string token
                            // makes GetString throw InvalidOperationException.
                            grade = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "exposure":
                            exposure = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "strengthClass":
                            strengthClass = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "compliant":
                            // Using bool? lets a JSON null be stored and reported as
                            // ArgumentNullException instead of failing inside GetBoolean. A
                            // non-boolean token still throws from GetBoolean.
                            compliant = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "lines":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the next Read reaches the following key. The
                            // elements go through whatever handling the options give BuildupLine.
                            lines = new Option<List<BuildupLine>>(JsonSerializer.Deserialize<List<BuildupLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "missingPrices":
                            missingPrices = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "method":
                            // A JSON null gives a set Option holding null, which is rejected
                            // below. An absent key leaves method unset, and that is allowed.
                            method = new Option<MixMethod?>(JsonSerializer.Deserialize<MixMethod?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks run first. Each key other than method must appear, and an absent one
            // throws ArgumentException naming the local variable.
            if (!grade.IsSet)
                throw new ArgumentException("Property is required for class RateMixLines.", nameof(grade));

            if (!exposure.IsSet)
                throw new ArgumentException("Property is required for class RateMixLines.", nameof(exposure));

            if (!strengthClass.IsSet)
                throw new ArgumentException("Property is required for class RateMixLines.", nameof(strengthClass));

            if (!compliant.IsSet)
                throw new ArgumentException("Property is required for class RateMixLines.", nameof(compliant));

            if (!lines.IsSet)
                throw new ArgumentException("Property is required for class RateMixLines.", nameof(lines));

            if (!missingPrices.IsSet)
                throw new ArgumentException("Property is required for class RateMixLines.", nameof(missingPrices));

            // Null checks come second. Method is checked only here because it may be absent but,
            // once present, must not be null.
            if (grade.IsSet && grade.Value == null)
                throw new ArgumentNullException(nameof(grade), "Property is not nullable for class RateMixLines.");

            if (exposure.IsSet && exposure.Value == null)
                throw new ArgumentNullException(nameof(exposure), "Property is not nullable for class RateMixLines.");

            if (strengthClass.IsSet && strengthClass.Value == null)
                throw new ArgumentNullException(nameof(strengthClass), "Property is not nullable for class RateMixLines.");

            if (compliant.IsSet && compliant.Value == null)
                throw new ArgumentNullException(nameof(compliant), "Property is not nullable for class RateMixLines.");

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class RateMixLines.");

            if (missingPrices.IsSet && missingPrices.Value == null)
                throw new ArgumentNullException(nameof(missingPrices), "Property is not nullable for class RateMixLines.");

            if (method.IsSet && method.Value == null)
                throw new ArgumentNullException(nameof(method), "Property is not nullable for class RateMixLines.");

            // The null-forgiving operators rest on the checks above. Method is passed as the
            // Option itself so that its set state carries into the object.
            return new RateMixLines(grade.Value, exposure.Value, strengthClass.Value, compliant.Value!.Value, lines.Value!, missingPrices.Value!, method);
        }

        /// <summary>
        /// The method to serialize from <see cref="RateMixLines" /> to JSON
        /// </summary>
        public override void Write(Utf8JsonWriter writer, RateMixLines rateMixLines, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only the key/value pairs, so it depends on Write having
            // opened the object first.
            writer.WriteStartObject();

            WriteProperties(writer, rateMixLines, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method to serialize from <see cref="RateMixLines" /> to JSON
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, RateMixLines rateMixLines, JsonSerializerOptions jsonSerializerOptions)
        {
            // All reference properties are checked before the first pair is written. Compliant is
            // a bool and needs no check.
            if (rateMixLines.Grade == null)
                throw new ArgumentNullException(nameof(rateMixLines.Grade), "Property is required for class RateMixLines.");

            if (rateMixLines.Exposure == null)
                throw new ArgumentNullException(nameof(rateMixLines.Exposure), "Property is required for class RateMixLines.");

            if (rateMixLines.StrengthClass == null)
                throw new ArgumentNullException(nameof(rateMixLines.StrengthClass), "Property is required for class RateMixLines.");

            if (rateMixLines.Lines == null)
                throw new ArgumentNullException(nameof(rateMixLines.Lines), "Property is required for class RateMixLines.");

            if (rateMixLines.MissingPrices == null)
                throw new ArgumentNullException(nameof(rateMixLines.MissingPrices), "Property is required for class RateMixLines.");

            writer.WriteString("grade", rateMixLines.Grade);

            writer.WriteString("exposure", rateMixLines.Exposure);

            writer.WriteString("strengthClass", rateMixLines.StrengthClass);

            writer.WriteBoolean("compliant", rateMixLines.Compliant);

            // Both lists are written through the serializer with the same options, so their items
            // follow whatever converters are registered there.
            writer.WritePropertyName("lines");
            JsonSerializer.Serialize(writer, rateMixLines.Lines, jsonSerializerOptions);
            writer.WritePropertyName("missingPrices");
            JsonSerializer.Serialize(writer, rateMixLines.MissingPrices, jsonSerializerOptions);
            // Method is written only when it is set, as the string that
            // MixMethodValueConverter.ToJsonValue returns for it.
            if (rateMixLines.MethodOption.IsSet)
            {
                string? methodRawValue = MixMethodValueConverter.ToJsonValue(rateMixLines.Method!.Value);
                writer.WriteString("method", methodRawValue);
            }
        }
    }
}
