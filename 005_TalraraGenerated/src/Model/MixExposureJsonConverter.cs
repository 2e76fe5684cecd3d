/*
 * Turns JSON objects into MixExposure instances and back, keeping track of which optional keys
 * were present and not only their values. Read walks the tokens of one object, collects each known
 * key into an Option slot, then checks presence and nullability before calling the constructor;
 * id, label, coverMm and maxWc are required. Write opens and closes the object and hands the
 * members to WriteProperties, which checks the string members first, then always writes the
 * required keys and writes optional keys only when their Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="MixExposure" />
    /// </summary>
    public class MixExposureJsonConverter : JsonConverter<MixExposure>
    {
        /// <summary>
        /// Returns a MixExposure from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        public override MixExposure Read(
            ref Utf8JsonReader utf8JsonReader,
            System.Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop stops only at its matching
            // closing token; closing tokens of objects or arrays nested inside values sit deeper
            // and do not end the read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string or null, is rejected with
            // JsonException before any state is built.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every slot starts as default so that, after the loop, IsSet separates a key that
            // never appeared from one that appeared with a JSON null.
            Client.Option<string> id = default;
            Client.Option<string> label = default;
            Client.Option<double?> coverMm = default;
            Client.Option<double?> maxWc = default;
            Client.Option<string> family = default;
            Client.Option<double?> minCement = default;
            Client.Option<string> minStrengthClass = default;
            Client.Option<int?> minFck = default;
            Client.Option<bool?> sulfateResisting = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys exactly one level below the opening token are taken: with the object
                // starting at depth 0 its own keys sit at depth 1, while a key inside a nested
                // value at depth 2 is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the key to its value token, which the switch then reads in
                    // place.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // For a JSON null GetString yields null and the ! only quiets the
                            // compiler; that null is rejected by the checks after the loop.
                            id = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "coverMm":
                            // Numeric reads test for a null token first, because GetDouble throws
                            // on it; a null coverMm is refused later, while a null maxWc is kept.
                            coverMm = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "maxWc":
                            maxWc = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "family":
                            family = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "minCement":
                            minCement = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "minStrengthClass":
                            minStrengthClass = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "minFck":
                            // GetInt32 throws when the number is not a whole value that fits in an
                            // int, so a minFck of 24.5 fails here rather than being rounded.
                            minFck = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        case "sulfateResisting":
                            sulfateResisting = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are ignored; the tokens of their values are stepped through
                        // by later passes of the loop and, not being property names at this depth,
                        // change nothing.
                        default:
                            break;
                    }
                }
            }

            // Missing required keys raise ArgumentException, not JsonException, so a caller
            // catching only JSON errors will not catch these.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class MixExposure.", nameof(id));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class MixExposure.", nameof(label));

            if (!coverMm.IsSet)
                throw new ArgumentException("Property is required for class MixExposure.", nameof(coverMm));

            // maxWc must appear but may be null, since no null check follows for it:
            // {"id":"a","label":"b","coverMm":40,"maxWc":null} yields a MixExposure whose MaxWc is
            // null.
            if (!maxWc.IsSet)
                throw new ArgumentException("Property is required for class MixExposure.", nameof(maxWc));

            // Present-but-null values are refused for every key except maxWc and minCement, whose
            // model properties are nullable.
            if (id.IsSet && id.Value is null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class MixExposure.");

            if (label.IsSet && label.Value is null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class MixExposure.");

            if (coverMm.IsSet && coverMm.Value == null)
                throw new ArgumentNullException(nameof(coverMm), "Property is not nullable for class MixExposure.");

            if (family.IsSet && family.Value is null)
                throw new ArgumentNullException(nameof(family), "Property is not nullable for class MixExposure.");

            if (minStrengthClass.IsSet && minStrengthClass.Value is null)
                throw new ArgumentNullException(nameof(minStrengthClass), "Property is not nullable for class MixExposure.");

            if (minFck.IsSet && minFck.Value == null)
                throw new ArgumentNullException(nameof(minFck), "Property is not nullable for class MixExposure.");

            if (sulfateResisting.IsSet && sulfateResisting.Value == null)
                throw new ArgumentNullException(nameof(sulfateResisting), "Property is not nullable for class MixExposure.");

            // The optional Options reach the constructor unchanged, so an absent key stays unset
            // and Write omits it again on the way out.
            return new MixExposure(id.Value!, label.Value!, coverMm.Value!.Value!, maxWc.Value!, family, minCement, minStrengthClass, minFck, sulfateResisting);
        }

        /// <summary>
        /// Serializes a MixExposure as a Json object to the specified <see cref="Utf8JsonReader" />.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonReader" />.</param>
        /// <param name="mixExposure">The value.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" />.</param>
        public override void Write(
            Utf8JsonWriter writer,
            MixExposure mixExposure,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits members only, so it can also fill an object that is already
            // open in the writer.
            writer.WriteStartObject();
            WriteProperties(writer, mixExposure, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a MixExposure's properties to the specified <see cref="Utf8JsonReader" />.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonReader" />.</param>
        /// <param name="mixExposure">The value.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" />.</param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            MixExposure mixExposure,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before the first write, so a failure here leaves none of this
            // object's members in the writer.
            if (mixExposure.Id == null)
                throw new ArgumentNullException(nameof(mixExposure.Id), "Property is required for class MixExposure.");

            if (mixExposure.Label == null)
                throw new ArgumentNullException(nameof(mixExposure.Label), "Property is required for class MixExposure.");

            if (mixExposure.FamilyOption.IsSet && mixExposure.Family == null)
                throw new ArgumentNullException(nameof(mixExposure.Family), "Property is required for class MixExposure.");

            if (mixExposure.MinStrengthClassOption.IsSet && mixExposure.MinStrengthClass == null)
                throw new ArgumentNullException(nameof(mixExposure.MinStrengthClass), "Property is required for class MixExposure.");

            writer.WriteString("id", mixExposure.Id);
            writer.WriteString("label", mixExposure.Label);
            writer.WriteNumber("coverMm", mixExposure.CoverMm);

            // maxWc is always emitted, as an explicit null when it has no value, because Read
            // requires the key to be present.
            if (mixExposure.MaxWc != null)
                writer.WriteNumber("maxWc", mixExposure.MaxWc.Value);
            else
                writer.WriteNull("maxWc");

            // Optional keys are written only when their Option is set; an unset key is left out
            // entirely and not written as null.
            if (mixExposure.FamilyOption.IsSet)
                writer.WriteString("family", mixExposure.Family);

            // Among the optional keys only minCement turns a set null into an explicit JSON null.
            if (mixExposure.MinCementOption.IsSet)
                if (mixExposure.MinCementOption.Value != null)
                    writer.WriteNumber("minCement", mixExposure.MinCementOption.Value.Value);
                else
                    writer.WriteNull("minCement");

            if (mixExposure.MinStrengthClassOption.IsSet)
                writer.WriteString("minStrengthClass", mixExposure.MinStrengthClass);

            // A set minFck or sulfateResisting must carry a value, since Value!.Value unwraps the
            // nullable with no null branch; Read never produces a set null for these two.
            if (mixExposure.MinFckOption.IsSet)
                writer.WriteNumber("minFck", mixExposure.MinFckOption.Value!.Value);

            if (mixExposure.SulfateResistingOption.IsSet)
                writer.WriteBoolean("sulfateResisting", mixExposure.SulfateResistingOption.Value!.Value);
        }
    }
}
