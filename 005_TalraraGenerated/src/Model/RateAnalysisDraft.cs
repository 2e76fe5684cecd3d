/*
 * Defines the draft payload for a rate analysis and a System.Text.Json converter for it. The
 * payload holds three BuildupLine lists (materials, labour, plant), a RatePct and an optional
 * RateMixRef. The converter's Read walks the top-level keys of one JSON object and collects each
 * value into an Option, so a missing key can be told apart from one whose value is null. It then
 * checks required keys and nulls before calling the constructor. Write emits the four required
 * members every time and mix only when its Option is set, so a draft read without mix is written
 * back without it.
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

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Plain data holder. The constructor takes mix as an Option so that the converter can pass on
    /// whether the key was present, and assigning Mix marks it present.
    /// </summary>
    public class RateAnalysisDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RateAnalysisDraft" /> class.
        /// </summary>
        /// <param name="materials">materials (required).</param>
        /// <param name="labour">labour (required).</param>
        /// <param name="plant">plant (required).</param>
        /// <param name="pct">pct (required).</param>
        /// <param name="mix">mix.</param>
        [JsonConstructor]
        public RateAnalysisDraft(List<BuildupLine> materials, List<BuildupLine> labour, List<BuildupLine> plant, RatePct pct, Option<RateMixRef> mix = default)
        {
            // Values are assigned without any null check here. Required and not-null rules are
            // enforced only by the converter's Read and WriteProperties.
            Materials = materials;
            Labour = labour;
            Plant = plant;
            Pct = pct;
            // Storing the Option itself keeps its unset state. A default Option leaves MixOption
            // unset, and WriteProperties then leaves mix out.
            MixOption = mix;
        }

        /// <summary>
        /// Gets or Sets Materials
        /// </summary>
        [JsonPropertyName("materials")]
        public List<BuildupLine> Materials { get; set; }

        /// <summary>
        /// Gets or Sets Labour
        /// </summary>
        [JsonPropertyName("labour")]
        public List<BuildupLine> Labour { get; set; }

        /// <summary>
        /// Gets or Sets Plant
        /// </summary>
        [JsonPropertyName("plant")]
        public List<BuildupLine> Plant { get; set; }

        /// <summary>
        /// Gets or Sets Pct
        /// </summary>
        [JsonPropertyName("pct")]
        public RatePct Pct { get; set; }

        /// <summary>
        /// Used to track the state of Mix
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<RateMixRef> MixOption { get; private set; }
        /// <summary>
        /// Gets or Sets Mix
        /// </summary>
        [JsonPropertyName("mix")]
        public RateMixRef Mix { get { return this.MixOption.Value; } set { this.MixOption = new(value); } }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists are appended through their ToString, which for List<T> gives the collection
            // type name rather than the BuildupLine entries.
            StringBuilder sb = new StringBuilder();
            sb.Append("class RateAnalysisDraft {\n");
            sb.Append("  Materials: ").Append(Materials).Append("\n");
            sb.Append("  Labour: ").Append(Labour).Append("\n");
            sb.Append("  Plant: ").Append(Plant).Append("\n");
            sb.Append("  Pct: ").Append(Pct).Append("\n");
            // Reads Mix through its getter, which returns MixOption.Value whether or not the
            // Option is set.
            sb.Append("  Mix: ").Append(Mix).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so data-annotation validation of a draft always succeeds.
            // Required-field and null rules are checked only in the converter.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="RateAnalysisDraft" />
    /// </summary>
    public class RateAnalysisDraftJsonConverter : JsonConverter<RateAnalysisDraft>
    {
        /// <summary>
        /// Returns a RateAnalysisDraft from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override RateAnalysisDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. A key belongs to this object only when it
            // sits exactly one level deeper, and the matching end token comes back to this same
            // depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must start positioned on the value's first token. A scalar token there raises
            // JsonException before anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each key starts as a default, unset Option. After the loop, IsSet tells whether the
            // key appeared at all, separately from whether its value was null.
            Option<List<BuildupLine>> materials = default;
            Option<List<BuildupLine>> labour = default;
            Option<List<BuildupLine>> plant = default;
            Option<RatePct> pct = default;
            Option<RateMixRef> mix = default;

            // The loop ends on the end token that returns to the starting depth.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test skips keys of nested objects. Example: in {"extra":{"a":1}} the
                // root is at depth 0, "extra" at 1 and "a" at 2, so only "extra" is examined, and
                // the loop simply walks past its inner tokens.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value, so each case starts on the value's first
                    // token. JsonSerializer.Deserialize consumes the whole value and leaves the
                    // reader on its last token for the loop's next Read.
                    utf8JsonReader.Read();

                    // Keys match case-sensitively. A repeated key overwrites the earlier value.
                    switch (localVarPropertyName)
                    {
                        case "materials":
                            // A JSON null here deserializes to null but still marks the Option
                            // set, and the not-nullable check below turns that into
                            // ArgumentNullException.
                            materials = new Option<List<BuildupLine>>(JsonSerializer.Deserialize<List<BuildupLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "labour":
                            labour = new Option<List<BuildupLine>>(JsonSerializer.Deserialize<List<BuildupLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "plant":
                            plant = new Option<List<BuildupLine>>(JsonSerializer.Deserialize<List<BuildupLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "pct":
                            pct = new Option<RatePct>(JsonSerializer.Deserialize<RatePct>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "mix":
                            mix = new Option<RateMixRef>(JsonSerializer.Deserialize<RateMixRef>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown keys are ignored rather than rejected.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run before null checks, so a missing key throws ArgumentException
            // while a key given as null throws ArgumentNullException. mix has no presence check
            // because it is optional.
            if (!materials.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysisDraft.", nameof(materials));

            if (!labour.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysisDraft.", nameof(labour));

            if (!plant.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysisDraft.", nameof(plant));

            if (!pct.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysisDraft.", nameof(pct));

            if (materials.IsSet && materials.Value == null)
                throw new ArgumentNullException(nameof(materials), "Property is not nullable for class RateAnalysisDraft.");

            if (labour.IsSet && labour.Value == null)
                throw new ArgumentNullException(nameof(labour), "Property is not nullable for class RateAnalysisDraft.");

            if (plant.IsSet && plant.Value == null)
                throw new ArgumentNullException(nameof(plant), "Property is not nullable for class RateAnalysisDraft.");

            if (pct.IsSet && pct.Value == null)
                throw new ArgumentNullException(nameof(pct), "Property is not nullable for class RateAnalysisDraft.");

            // mix may be absent, but when present it may not be null.
            if (mix.IsSet && mix.Value == null)
                throw new ArgumentNullException(nameof(mix), "Property is not nullable for class RateAnalysisDraft.");

            // mix is passed as the Option itself, so an absent key stays unset in the model.
            return new RateAnalysisDraft(
                materials.Value!,
                labour.Value!,
                plant.Value!,
                pct.Value!,
                mix
            );
        }

        /// <summary>
        /// Serializes a <see cref="RateAnalysisDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="rateAnalysisDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, RateAnalysisDraft rateAnalysisDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds only the enclosing braces. WriteProperties emits the members, so it can
            // also be called on a writer whose object is already open.
            writer.WriteStartObject();

            WriteProperties(writer, rateAnalysisDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="RateAnalysisDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="rateAnalysisDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, RateAnalysisDraft rateAnalysisDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before any member is written, so a null required member throws before
            // any member is written, though Write has already opened the object by then.
            if (rateAnalysisDraft.Materials == null)
                throw new ArgumentNullException(nameof(rateAnalysisDraft.Materials), "Property is required for class RateAnalysisDraft.");

            if (rateAnalysisDraft.Labour == null)
                throw new ArgumentNullException(nameof(rateAnalysisDraft.Labour), "Property is required for class RateAnalysisDraft.");

            if (rateAnalysisDraft.Plant == null)
                throw new ArgumentNullException(nameof(rateAnalysisDraft.Plant), "Property is required for class RateAnalysisDraft.");

            if (rateAnalysisDraft.Pct == null)
                throw new ArgumentNullException(nameof(rateAnalysisDraft.Pct), "Property is required for class RateAnalysisDraft.");

            // An explicitly set but null Mix is rejected. An unset Mix is accepted.
            if (rateAnalysisDraft.MixOption.IsSet && rateAnalysisDraft.Mix == null)
                throw new ArgumentNullException(nameof(rateAnalysisDraft.Mix), "Property is required for class RateAnalysisDraft.");

            // Required members are written in a fixed order, each serialized with the same options
            // that were passed in.
            writer.WritePropertyName("materials");
            JsonSerializer.Serialize(writer, rateAnalysisDraft.Materials, jsonSerializerOptions);
            writer.WritePropertyName("labour");
            JsonSerializer.Serialize(writer, rateAnalysisDraft.Labour, jsonSerializerOptions);
            writer.WritePropertyName("plant");
            JsonSerializer.Serialize(writer, rateAnalysisDraft.Plant, jsonSerializerOptions);
            writer.WritePropertyName("pct");
            JsonSerializer.Serialize(writer, rateAnalysisDraft.Pct, jsonSerializerOptions);

            // Leaving out mix when unset mirrors Read: a draft read without mix serializes back
            // without the key.
            if (rateAnalysisDraft.MixOption.IsSet)
            {
                writer.WritePropertyName("mix");
                JsonSerializer.Serialize(writer, rateAnalysisDraft.Mix, jsonSerializerOptions);
            }
        }
    }
}
