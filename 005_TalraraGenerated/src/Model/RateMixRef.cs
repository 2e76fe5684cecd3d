/*
 * Holds a grade string, an exposure string and an optional MixMethod, and converts them to and
 * from JSON. Read collects the three top-level keys into Options, requires grade and exposure, and
 * rejects explicit nulls before it builds the object. Write wraps WriteProperties in an object,
 * and WriteProperties emits method only when MethodOption is set. Validate separately limits the
 * length of the two strings.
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
    /// RateMixRef
    /// </summary>
    public class RateMixRef : IValidatableObject
    {
        /// <summary>
        /// Leaving method at default gives the same unset state Read keeps for an absent key, so
        /// WriteProperties omits it.
        /// </summary>
        [JsonConstructor]
        public RateMixRef(string grade, string exposure, Option<MixMethod?> method = default)
        {
            Grade = grade;
            Exposure = exposure;
            MethodOption = method;
        }

        /// <summary>
        /// The Method setter always replaces this Option, so assigning Method, even null, marks it
        /// set for WriteProperties.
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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null Method appends nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class RateMixRef {\n");
            sb.Append("  Grade: ").Append(Grade).Append("\n");
            sb.Append("  Exposure: ").Append(Exposure).Append("\n");
            sb.Append("  Method: ").Append(Method).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // The limit is on characters: a 16-character grade passes, while a 17-character one
            // yields a result naming Grade. A null value is skipped here.
            if (Grade != null && Grade.Length > 16)
                yield return new ValidationResult("Invalid value for Grade, length must be less than 16.", new[] { "Grade" });

            if (Exposure != null && Exposure.Length > 16)
                yield return new ValidationResult("Invalid value for Exposure, length must be less than 16.", new[] { "Exposure" });
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="RateMixRef" />
    /// </summary>
    public class RateMixRefJsonConverter : JsonConverter<RateMixRef>
    {
        /// <summary>
        /// The method to deserialize JSON to <see cref="RateMixRef" />
        /// </summary>
        public override RateMixRef Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Top-level keys are those one level below this starting depth. Names nested deeper,
            // such as those inside an unknown key's object value, fail the depth test and are
            // ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> grade = default;
            Option<string> exposure = default;
            Option<MixMethod?> method = default;

            while (utf8JsonReader.Read())
            {
                // Comparing depths means that only the closing token matching the start ends the
                // loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value. An unknown key leaves the reader there, and any nested
                    // tokens are walked by later passes of the loop.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "grade":
                            // A JSON null yields a set Option holding null, which is rejected
                            // below. A non-string token makes GetString throw.
                            grade = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "exposure":
                            exposure = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "method":
                            // An absent method stays unset and is allowed; a present null is
                            // rejected below.
                            method = new Option<MixMethod?>(JsonSerializer.Deserialize<MixMethod?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent grade or exposure throws ArgumentException before any null check runs.
            if (!grade.IsSet)
                throw new ArgumentException("Property is required for class RateMixRef.", nameof(grade));

            if (!exposure.IsSet)
                throw new ArgumentException("Property is required for class RateMixRef.", nameof(exposure));

            if (grade.IsSet && grade.Value == null)
                throw new ArgumentNullException(nameof(grade), "Property is not nullable for class RateMixRef.");

            if (exposure.IsSet && exposure.Value == null)
                throw new ArgumentNullException(nameof(exposure), "Property is not nullable for class RateMixRef.");

            // Method is optional, so it is checked only for an explicit null.
            if (method.IsSet && method.Value == null)
                throw new ArgumentNullException(nameof(method), "Property is not nullable for class RateMixRef.");

            // Passing the Option itself keeps the set state for WriteProperties.
            return new RateMixRef(grade.Value, exposure.Value, method);
        }

        /// <summary>
        /// The method to serialize from <see cref="RateMixRef" /> to JSON
        /// </summary>
        public override void Write(Utf8JsonWriter writer, RateMixRef rateMixRef, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only the pairs, so it depends on this object being opened
            // first.
            writer.WriteStartObject();

            WriteProperties(writer, rateMixRef, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method to serialize from <see cref="RateMixRef" /> to JSON
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, RateMixRef rateMixRef, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both strings are checked before any pair is written.
            if (rateMixRef.Grade == null)
                throw new ArgumentNullException(nameof(rateMixRef.Grade), "Property is required for class RateMixRef.");

            if (rateMixRef.Exposure == null)
                throw new ArgumentNullException(nameof(rateMixRef.Exposure), "Property is required for class RateMixRef.");

            writer.WriteString("grade", rateMixRef.Grade);

            writer.WriteString("exposure", rateMixRef.Exposure);

            // Only a set method is written, as the string that MixMethodValueConverter.ToJsonValue
            // returns.
            if (rateMixRef.MethodOption.IsSet)
            {
                string? methodRawValue = MixMethodValueConverter.ToJsonValue(rateMixRef.Method!.Value);
                writer.WriteString("method", methodRawValue);
            }
        }
    }
}
