/*
 * Reads and writes MixPlainAssumptions as a flat JSON object of nine numeric properties. Read
 * scans one object's direct properties into nullable Option slots, then requires every slot to be
 * present and non-null before passing all nine values to the constructor in its parameter order.
 * Write emits the opening brace, delegates the nine numbers to WriteProperties, and closes the
 * object. Unknown properties are ignored on read, and the writer uses neither the serializer
 * options nor any null check, since every property is a double.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="MixPlainAssumptions" />
    /// </summary>
    public class MixPlainAssumptionsJsonConverter : JsonConverter<MixPlainAssumptions>
    {
        /// <summary>
        /// Deserializes json to <see cref="MixPlainAssumptions" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override MixPlainAssumptions Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembered so the loop can find the matching end token and tell this object's
            // properties from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;
            // A reader positioned on a number, string or null throws JsonException here rather
            // than returning a default object.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted, but arrays hold values rather than property names, so
            // for [1,2] nothing is set and the first required check throws for nmsaMm.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot starts as default and is replaced only when its property is seen; the
            // Option wrapper lets the checks below tell an absent property from one given as JSON
            // null.
            Option<double?> nmsaMm = default;
            Option<double?> slumpMinMm = default;
            Option<double?> slumpMaxMm = default;
            Option<double?> airPct = default;
            Option<double?> coarseBulkVolume = default;
            Option<double?> coarseDryRoddedDensity = default;
            Option<double?> sgCement = default;
            Option<double?> sgCoarse = default;
            Option<double?> sgFine = default;

            // Each pass reads one token; the loop ends at this value's own closing token, or when
            // the reader has no more input.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps only direct properties: with the object at depth 0,
                // {"extra":{"nmsaMm":5},"nmsaMm":20} yields 20, because the inner name sits at
                // depth 2.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value so the case below reads the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "nmsaMm":
                            // A null token is stored as a null double so the later check can
                            // report it; any other token goes to GetDouble, which throws for
                            // non-number tokens such as "20" in quotes. If a name repeats, the
                            // later value replaces the earlier one.
                            nmsaMm = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "slumpMinMm":
                            slumpMinMm = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "slumpMaxMm":
                            slumpMaxMm = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "airPct":
                            airPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "coarseBulkVolume":
                            coarseBulkVolume = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "coarseDryRoddedDensity":
                            coarseDryRoddedDensity = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "sgCement":
                            sgCement = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "sgCoarse":
                            sgCoarse = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "sgFine":
                            sgFine = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        // Unknown names are passed by without skipping their value; the loop then
                        // walks a nested object or array under such a name token by token, and the
                        // depth test above keeps those tokens from being matched.
                        default:
                            break;
                    }
                }
            }

            // All nine presence checks run before any null check, in constructor order, so with
            // sgFine missing and airPct null, the ArgumentException names sgFine; these errors are
            // argument exceptions, not JsonException.
            if (!nmsaMm.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(nmsaMm));

            if (!slumpMinMm.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(slumpMinMm));

            if (!slumpMaxMm.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(slumpMaxMm));

            if (!airPct.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(airPct));

            if (!coarseBulkVolume.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(coarseBulkVolume));

            if (!coarseDryRoddedDensity.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(coarseDryRoddedDensity));

            if (!sgCement.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(sgCement));

            if (!sgCoarse.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(sgCoarse));

            if (!sgFine.IsSet)
                throw new ArgumentException("Property is required for class MixPlainAssumptions.", nameof(sgFine));

            // Reached only when all nine are present; a property given as null fails here with
            // ArgumentNullException.
            if (nmsaMm.IsSet && nmsaMm.Value == null)
                throw new ArgumentNullException(nameof(nmsaMm), "Property is not nullable for class MixPlainAssumptions.");

            if (slumpMinMm.IsSet && slumpMinMm.Value == null)
                throw new ArgumentNullException(nameof(slumpMinMm), "Property is not nullable for class MixPlainAssumptions.");

            if (slumpMaxMm.IsSet && slumpMaxMm.Value == null)
                throw new ArgumentNullException(nameof(slumpMaxMm), "Property is not nullable for class MixPlainAssumptions.");

            if (airPct.IsSet && airPct.Value == null)
                throw new ArgumentNullException(nameof(airPct), "Property is not nullable for class MixPlainAssumptions.");

            if (coarseBulkVolume.IsSet && coarseBulkVolume.Value == null)
                throw new ArgumentNullException(nameof(coarseBulkVolume), "Property is not nullable for class MixPlainAssumptions.");

            if (coarseDryRoddedDensity.IsSet && coarseDryRoddedDensity.Value == null)
                throw new ArgumentNullException(nameof(coarseDryRoddedDensity), "Property is not nullable for class MixPlainAssumptions.");

            if (sgCement.IsSet && sgCement.Value == null)
                throw new ArgumentNullException(nameof(sgCement), "Property is not nullable for class MixPlainAssumptions.");

            if (sgCoarse.IsSet && sgCoarse.Value == null)
                throw new ArgumentNullException(nameof(sgCoarse), "Property is not nullable for class MixPlainAssumptions.");

            if (sgFine.IsSet && sgFine.Value == null)
                throw new ArgumentNullException(nameof(sgFine), "Property is not nullable for class MixPlainAssumptions.");

            // Each double .Value unwraps first the Option and then the nullable double; the checks
            // above ensure neither is empty.
            return new MixPlainAssumptions(nmsaMm.Value!.Value!, slumpMinMm.Value!.Value!, slumpMaxMm.Value!.Value!, airPct.Value!.Value!, coarseBulkVolume.Value!.Value!, coarseDryRoddedDensity.Value!.Value!, sgCement.Value!.Value!, sgCoarse.Value!.Value!, sgFine.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="MixPlainAssumptions" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixPlainAssumptions"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MixPlainAssumptions mixPlainAssumptions, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties is public, so these nine numbers can also be written into an object
            // opened elsewhere.
            WriteProperties(writer, mixPlainAssumptions, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="MixPlainAssumptions" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixPlainAssumptions"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, MixPlainAssumptions mixPlainAssumptions, JsonSerializerOptions jsonSerializerOptions)
        {
            // Written in constructor order; Utf8JsonWriter rejects NaN and infinities with an
            // ArgumentException, so such a value stops the write with the earlier properties
            // already written.
            writer.WriteNumber("nmsaMm", mixPlainAssumptions.NmsaMm);
            writer.WriteNumber("slumpMinMm", mixPlainAssumptions.SlumpMinMm);
            writer.WriteNumber("slumpMaxMm", mixPlainAssumptions.SlumpMaxMm);
            writer.WriteNumber("airPct", mixPlainAssumptions.AirPct);
            writer.WriteNumber("coarseBulkVolume", mixPlainAssumptions.CoarseBulkVolume);
            writer.WriteNumber("coarseDryRoddedDensity", mixPlainAssumptions.CoarseDryRoddedDensity);
            writer.WriteNumber("sgCement", mixPlainAssumptions.SgCement);
            writer.WriteNumber("sgCoarse", mixPlainAssumptions.SgCoarse);
            writer.WriteNumber("sgFine", mixPlainAssumptions.SgFine);
        }
    }
}
