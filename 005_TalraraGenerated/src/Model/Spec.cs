using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Spec
    /// </summary>
    public class Spec : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Mark for value: mark
            /// </summary>
            Mark = 1,
        }

        /// <summary>
        /// Returns a <see cref="KindEnum" />
        /// </summary>
        /// <param name="value">The string value</param>
        /// <returns>A <see cref="KindEnum" /></returns>
        /// <exception cref="NotImplementedException">When the operation is not implemented</exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal and case-sensitive: only the exact text "mark" matches. A null value throws
            // NullReferenceException.
            if (value.Equals("mark"))
                return KindEnum.Mark;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum" />
        /// </summary>
        /// <param name="value">The string value</param>
        /// <returns>A <see cref="KindEnum" /></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same match as KindEnumFromString, but an unknown value returns null instead of
            // throwing.
            if (value.Equals("mark"))
                return KindEnum.Mark;

            return null;
        }

        /// <summary>
        /// Converts a <see cref="KindEnum" /> to the json value
        /// </summary>
        /// <param name="value">The enum value</param>
        /// <returns>A <see cref="KindEnum" /></returns>
        /// <exception cref="NotImplementedException">When the operation is not implemented</exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Mark is the only member, so any other cast integer throws.
            if (value == KindEnum.Mark)
                return "mark";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecMix
        /// </summary>
        public Spec(SpecMix? specMix)
        {
            // Each constructor fills one variant property and leaves the other nine null. The
            // setters are public, so more than one can be set later.
            this.SpecMix = specMix;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecSize
        /// </summary>
        public Spec(SpecSize? specSize)
        {
            this.SpecSize = specSize;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecSpacing
        /// </summary>
        public Spec(SpecSpacing? specSpacing)
        {
            this.SpecSpacing = specSpacing;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecScale
        /// </summary>
        public Spec(SpecScale? specScale)
        {
            this.SpecScale = specScale;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecSlope
        /// </summary>
        public Spec(SpecSlope? specSlope)
        {
            this.SpecSlope = specSlope;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecGrade
        /// </summary>
        public Spec(SpecGrade? specGrade)
        {
            this.SpecGrade = specGrade;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecChainage
        /// </summary>
        public Spec(SpecChainage? specChainage)
        {
            this.SpecChainage = specChainage;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecRange
        /// </summary>
        public Spec(SpecRange? specRange)
        {
            this.SpecRange = specRange;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecBand
        /// </summary>
        public Spec(SpecBand? specBand)
        {
            this.SpecBand = specBand;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Spec" /> class with SpecMark
        /// </summary>
        public Spec(SpecMark? specMark)
        {
            this.SpecMark = specMark;
        }

        /// <summary>
        /// Gets or Sets SpecMix
        /// </summary>
        public SpecMix? SpecMix { get; set; }

        /// <summary>
        /// Gets or Sets SpecSize
        /// </summary>
        public SpecSize? SpecSize { get; set; }

        /// <summary>
        /// Gets or Sets SpecSpacing
        /// </summary>
        public SpecSpacing? SpecSpacing { get; set; }

        /// <summary>
        /// Gets or Sets SpecScale
        /// </summary>
        public SpecScale? SpecScale { get; set; }

        /// <summary>
        /// Gets or Sets SpecSlope
        /// </summary>
        public SpecSlope? SpecSlope { get; set; }

        /// <summary>
        /// Gets or Sets SpecGrade
        /// </summary>
        public SpecGrade? SpecGrade { get; set; }

        /// <summary>
        /// Gets or Sets SpecChainage
        /// </summary>
        public SpecChainage? SpecChainage { get; set; }

        /// <summary>
        /// Gets or Sets SpecRange
        /// </summary>
        public SpecRange? SpecRange { get; set; }

        /// <summary>
        /// Gets or Sets SpecBand
        /// </summary>
        public SpecBand? SpecBand { get; set; }

        /// <summary>
        /// Gets or Sets SpecMark
        /// </summary>
        public SpecMark? SpecMark { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class Spec {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Only the base rules run, and they yield nothing; the variant objects are not
            // validated here.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Spec" />
    /// </summary>
    public class SpecJsonConverter : JsonConverter<Spec>
    {
        /// <summary>
        /// Deserializes json to <see cref="Spec" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Spec Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both passes below use this depth to stop at the matching end token and to read only
            // top-level keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<Spec.KindEnum?> kind = default;
            SpecBand? specBand = default;
            SpecChainage? specChainage = default;
            SpecGrade? specGrade = default;
            SpecMark? specMark = default;
            SpecMix? specMix = default;
            SpecRange? specRange = default;
            SpecScale? specScale = default;
            SpecSize? specSize = default;
            SpecSlope? specSlope = default;
            SpecSpacing? specSpacing = default;

            // Utf8JsonReader is a struct, so this copy scans ahead for "kind" without moving the
            // caller's reader.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    // Every "kind" key found triggers a variant parse, so duplicate keys with
                    // different values can fill more than one variant.
                    if (propertyName?.Equals("kind") == true)
                    {
                        string? kindRawValue = utf8JsonReaderDiscriminator.GetString();
                        // Matching is ordinal and case-sensitive; a kind not in this list fills no
                        // variant.
                        if (kindRawValue?.Equals("band") == true)
                        {
                            // Each variant is read from a fresh copy at the start token, so its
                            // converter sees the whole object, including keys that come before
                            // "kind".
                            Utf8JsonReader utf8JsonReaderSpecBand = utf8JsonReader;
                            specBand = JsonSerializer.Deserialize<SpecBand>(ref utf8JsonReaderSpecBand, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("chainage") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecChainage = utf8JsonReader;
                            specChainage = JsonSerializer.Deserialize<SpecChainage>(ref utf8JsonReaderSpecChainage, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("grade") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecGrade = utf8JsonReader;
                            specGrade = JsonSerializer.Deserialize<SpecGrade>(ref utf8JsonReaderSpecGrade, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("mark") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecMark = utf8JsonReader;
                            specMark = JsonSerializer.Deserialize<SpecMark>(ref utf8JsonReaderSpecMark, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("mix") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecMix = utf8JsonReader;
                            specMix = JsonSerializer.Deserialize<SpecMix>(ref utf8JsonReaderSpecMix, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("range") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecRange = utf8JsonReader;
                            specRange = JsonSerializer.Deserialize<SpecRange>(ref utf8JsonReaderSpecRange, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("scale") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecScale = utf8JsonReader;
                            specScale = JsonSerializer.Deserialize<SpecScale>(ref utf8JsonReaderSpecScale, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("size") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecSize = utf8JsonReader;
                            specSize = JsonSerializer.Deserialize<SpecSize>(ref utf8JsonReaderSpecSize, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("slope") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecSlope = utf8JsonReader;
                            specSlope = JsonSerializer.Deserialize<SpecSlope>(ref utf8JsonReaderSpecSlope, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("spacing") == true)
                        {
                            Utf8JsonReader utf8JsonReaderSpecSpacing = utf8JsonReader;
                            specSpacing = JsonSerializer.Deserialize<SpecSpacing>(ref utf8JsonReaderSpecSpacing, jsonSerializerOptions);
                        }
                    }
                }
            }

            // A recognised kind with a parsed variant lets the second pass accept kind texts that
            // KindEnum does not hold.
            bool subtypeParsed = specBand != null || specChainage != null || specGrade != null || specMark != null || specMix != null || specRange != null || specScale != null || specSize != null || specSlope != null || specSpacing != null;

            // This second pass moves the caller's reader to the end token, which System.Text.Json
            // requires of a converter's Read.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // A JSON null kind is skipped, which leaves kind unset and leads to
                            // the ArgumentException below.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                Spec.KindEnum? kindValue = Spec.KindEnumFromStringOrDefault(kindRawValue);
                                // For example, "band" maps to no KindEnum member, but it has
                                // already filled specBand, so no exception is thrown.
                                if (kindValue == null && !subtypeParsed)
                                    throw new JsonException();

                                // Only "mark" is recorded here, and the recorded kind is not
                                // stored on the returned Spec.
                                if (kindValue != null)
                                    kind = new Client.Option<Spec.KindEnum?>(kindValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // Variants are parsed only when a kind string is found, so with no kind key this
            // always throws ArgumentException.
            if (kind.IsSet == false && !subtypeParsed)
                throw new ArgumentException("Property is required for class Spec.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class Spec.");

            // Precedence is alphabetical, band first. This is not the order Write uses, so when
            // several variants are filled, the first one here wins.
            if (specBand != null)
                return new Spec(specBand);
            if (specChainage != null)
                return new Spec(specChainage);
            if (specGrade != null)
                return new Spec(specGrade);
            if (specMark != null)
                return new Spec(specMark);
            if (specMix != null)
                return new Spec(specMix);
            if (specRange != null)
                return new Spec(specRange);
            if (specScale != null)
                return new Spec(specScale);
            if (specSize != null)
                return new Spec(specSize);
            if (specSlope != null)
                return new Spec(specSlope);
            if (specSpacing != null)
                return new Spec(specSpacing);

            // This is reached when kind matched a variant but its deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="Spec" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="spec"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Spec spec, JsonSerializerOptions jsonSerializerOptions)
        {
            // Variant properties are written flat into this one object, not nested. If several
            // variants are set, their keys share the object and may repeat.
            writer.WriteStartObject();

            // First throws InvalidOperationException when the options hold no converter for the
            // variant type. The cast requires the first matching converter to be exactly that
            // converter type.
            if (spec.SpecMix != null)
                ((SpecMixJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecMix.GetType()))).WriteProperties(writer, spec.SpecMix, jsonSerializerOptions);
            if (spec.SpecSize != null)
                ((SpecSizeJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecSize.GetType()))).WriteProperties(writer, spec.SpecSize, jsonSerializerOptions);
            if (spec.SpecSpacing != null)
                ((SpecSpacingJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecSpacing.GetType()))).WriteProperties(writer, spec.SpecSpacing, jsonSerializerOptions);
            if (spec.SpecScale != null)
                ((SpecScaleJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecScale.GetType()))).WriteProperties(writer, spec.SpecScale, jsonSerializerOptions);
            if (spec.SpecSlope != null)
                ((SpecSlopeJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecSlope.GetType()))).WriteProperties(writer, spec.SpecSlope, jsonSerializerOptions);
            if (spec.SpecGrade != null)
                ((SpecGradeJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecGrade.GetType()))).WriteProperties(writer, spec.SpecGrade, jsonSerializerOptions);
            if (spec.SpecChainage != null)
                ((SpecChainageJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecChainage.GetType()))).WriteProperties(writer, spec.SpecChainage, jsonSerializerOptions);
            if (spec.SpecRange != null)
                ((SpecRangeJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecRange.GetType()))).WriteProperties(writer, spec.SpecRange, jsonSerializerOptions);
            if (spec.SpecBand != null)
                ((SpecBandJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecBand.GetType()))).WriteProperties(writer, spec.SpecBand, jsonSerializerOptions);
            if (spec.SpecMark != null)
                ((SpecMarkJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(spec.SpecMark.GetType()))).WriteProperties(writer, spec.SpecMark, jsonSerializerOptions);

            // Spec has no properties of its own, so this adds nothing after the variant
            // properties.
            WriteProperties(writer, spec, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Spec" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="spec"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Spec spec, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
