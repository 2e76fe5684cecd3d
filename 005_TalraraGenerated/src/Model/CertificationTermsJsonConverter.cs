/*
 * Converts CertificationTerms to and from JSON with System.Text.Json, field by field. Read walks
 * the tokens of one object and records each recognised property in an Option, so that an absent
 * property and a present one stay distinct. It then checks that the eight required fields are
 * present and that no present field is null before calling the constructor. Write opens and closes
 * the object and leaves the body to WriteProperties. WriteProperties checks every value it must
 * emit before writing any of them, and emits the three optional fields only when their Option is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json Converter for type <see cref="CertificationTerms" />
    /// </summary>
    public class CertificationTermsJsonConverter : JsonConverter<CertificationTerms>
    {
        /// <summary>
        /// Deserializes json to <see cref="CertificationTerms" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override CertificationTerms Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks this object's boundary: its own property names
            // sit exactly one level deeper, and its closing token returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token; a scalar or null in place of the
            // object fails here with a JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option and only a matching property assigns it, so
            // the checks after the loop can tell a missing property from one given as null.
            Option<int?> no = default;
            Option<List<string>?> freezesRates = default;
            Option<string?> retention = default;
            Option<string?> advanceRecovered = default;
            Option<string?> tax = default;
            Option<string?> net = default;
            Option<List<string>?> permanent = default;
            Option<string?> correctionPath = default;
            Option<string?> other = default;
            Option<List<TermsDeduction>?> others = default;
            Option<string?> advancePaid = default;

            while (utf8JsonReader.Read())
            {
                // Stop at the closing token of the container that was opened, matched by depth so
                // that the end of a nested object does not end the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names directly under this object are handled. Names inside nested
                // values, such as those within an unknown property, are deeper and pass by as the
                // loop reads on. If a name repeats, the later value overwrites the earlier one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Move from the name to its value; each case below reads the value at this
                    // position.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "no":
                            // A JSON null is kept as a null int so the later check can reject it
                            // with ArgumentNullException; any other token goes to GetInt32, which
                            // throws if it is not a number that fits an int.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "freezesRates":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing token, so the next Read continues with the following
                            // property; a JSON null yields a null list, which is rejected after
                            // the loop.
                            freezesRates = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "retention":
                            // GetString returns null for a JSON null and throws for numbers,
                            // booleans or containers; the null-forgiving mark only silences the
                            // compiler, and nullness is checked after the loop.
                            retention = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "advanceRecovered":
                            advanceRecovered = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "tax":
                            tax = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "net":
                            net = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "permanent":
                            permanent = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "correctionPath":
                            correctionPath = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "other":
                            other = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "others":
                            others = new Option<List<TermsDeduction>?>(JsonSerializer.Deserialize<List<TermsDeduction>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "advancePaid":
                            advancePaid = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are ignored; if their value is an object or array,
                        // its tokens are passed over by the depth test above.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all required fields before any nullness, so a missing field
            // raises ArgumentException even when another field was given as null. The optional
            // other, others and advancePaid may be absent.
            if (!no.IsSet)
                throw new ArgumentException("Property is required for class CertificationTerms.", nameof(no));

            if (!freezesRates.IsSet)
                throw new ArgumentException("Property is required for class CertificationTerms.", nameof(freezesRates));

            if (!retention.IsSet)
                throw new ArgumentException("Property is required for class CertificationTerms.", nameof(retention));

            if (!advanceRecovered.IsSet)
                throw new ArgumentException("Property is required for class CertificationTerms.", nameof(advanceRecovered));

            if (!tax.IsSet)
                throw new ArgumentException("Property is required for class CertificationTerms.", nameof(tax));

            if (!net.IsSet)
                throw new ArgumentException("Property is required for class CertificationTerms.", nameof(net));

            if (!permanent.IsSet)
                throw new ArgumentException("Property is required for class CertificationTerms.", nameof(permanent));

            if (!correctionPath.IsSet)
                throw new ArgumentException("Property is required for class CertificationTerms.", nameof(correctionPath));

            // A present field may still carry a JSON null, and every field rejects it, optional
            // ones included. For example, "tax": null passes the presence check above and throws
            // here.
            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class CertificationTerms.");

            if (freezesRates.IsSet && freezesRates.Value == null)
                throw new ArgumentNullException(nameof(freezesRates), "Property is not nullable for class CertificationTerms.");

            if (retention.IsSet && retention.Value == null)
                throw new ArgumentNullException(nameof(retention), "Property is not nullable for class CertificationTerms.");

            if (advanceRecovered.IsSet && advanceRecovered.Value == null)
                throw new ArgumentNullException(nameof(advanceRecovered), "Property is not nullable for class CertificationTerms.");

            if (tax.IsSet && tax.Value == null)
                throw new ArgumentNullException(nameof(tax), "Property is not nullable for class CertificationTerms.");

            if (net.IsSet && net.Value == null)
                throw new ArgumentNullException(nameof(net), "Property is not nullable for class CertificationTerms.");

            if (permanent.IsSet && permanent.Value == null)
                throw new ArgumentNullException(nameof(permanent), "Property is not nullable for class CertificationTerms.");

            if (correctionPath.IsSet && correctionPath.Value == null)
                throw new ArgumentNullException(nameof(correctionPath), "Property is not nullable for class CertificationTerms.");

            if (other.IsSet && other.Value == null)
                throw new ArgumentNullException(nameof(other), "Property is not nullable for class CertificationTerms.");

            if (others.IsSet && others.Value == null)
                throw new ArgumentNullException(nameof(others), "Property is not nullable for class CertificationTerms.");

            if (advancePaid.IsSet && advancePaid.Value == null)
                throw new ArgumentNullException(nameof(advancePaid), "Property is not nullable for class CertificationTerms.");

            // Required values are unwrapped, with no.Value!.Value turning the checked int? into
            // int. The optional three are passed as Options so the model still knows whether each
            // was supplied.
            return new CertificationTerms(no.Value!.Value, freezesRates.Value!, retention.Value!, advanceRecovered.Value!, tax.Value!, net.Value!, permanent.Value!, correctionPath.Value!, other, others, advancePaid);
        }

        /// <summary>
        /// Serializes a <see cref="CertificationTerms" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="certificationTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CertificationTerms certificationTerms, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces; WriteProperties emits only name/value pairs and relies on an
            // object already being open.
            writer.WriteStartObject();
            WriteProperties(writer, certificationTerms, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CertificationTerms" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="certificationTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CertificationTerms certificationTerms, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every value that will be written is checked before the first write, so a null here
            // throws without this method leaving a half-written object. No is an int and needs no
            // check.
            if (certificationTerms.FreezesRates == null)
                throw new ArgumentNullException(nameof(certificationTerms.FreezesRates), "Property is required for class CertificationTerms.");

            if (certificationTerms.Retention == null)
                throw new ArgumentNullException(nameof(certificationTerms.Retention), "Property is required for class CertificationTerms.");

            if (certificationTerms.AdvanceRecovered == null)
                throw new ArgumentNullException(nameof(certificationTerms.AdvanceRecovered), "Property is required for class CertificationTerms.");

            if (certificationTerms.Tax == null)
                throw new ArgumentNullException(nameof(certificationTerms.Tax), "Property is required for class CertificationTerms.");

            if (certificationTerms.Net == null)
                throw new ArgumentNullException(nameof(certificationTerms.Net), "Property is required for class CertificationTerms.");

            if (certificationTerms.Permanent == null)
                throw new ArgumentNullException(nameof(certificationTerms.Permanent), "Property is required for class CertificationTerms.");

            if (certificationTerms.CorrectionPath == null)
                throw new ArgumentNullException(nameof(certificationTerms.CorrectionPath), "Property is required for class CertificationTerms.");

            // An optional field is an error only when its Option is set but holds null; an unset
            // one is simply left out below.
            if (certificationTerms.OtherOption.IsSet && certificationTerms.Other == null)
                throw new ArgumentNullException(nameof(certificationTerms.Other), "Property is required for class CertificationTerms.");

            if (certificationTerms.OthersOption.IsSet && certificationTerms.Others == null)
                throw new ArgumentNullException(nameof(certificationTerms.Others), "Property is required for class CertificationTerms.");

            if (certificationTerms.AdvancePaidOption.IsSet && certificationTerms.AdvancePaid == null)
                throw new ArgumentNullException(nameof(certificationTerms.AdvancePaid), "Property is required for class CertificationTerms.");

            // Properties are written in a fixed order, which need not match the order in which
            // Read accepted them.
            writer.WriteNumber("no", certificationTerms.No);

            writer.WritePropertyName("freezesRates");
            // Lists go through JsonSerializer with the caller's options, so any converters
            // registered there shape the element output.
            JsonSerializer.Serialize(writer, certificationTerms.FreezesRates, jsonSerializerOptions);
            writer.WriteString("retention", certificationTerms.Retention);

            writer.WriteString("advanceRecovered", certificationTerms.AdvanceRecovered);

            writer.WriteString("tax", certificationTerms.Tax);

            writer.WriteString("net", certificationTerms.Net);

            writer.WritePropertyName("permanent");
            JsonSerializer.Serialize(writer, certificationTerms.Permanent, jsonSerializerOptions);
            writer.WriteString("correctionPath", certificationTerms.CorrectionPath);

            // This field is emitted only when set: with OtherOption unset, the output has no
            // "other" key at all rather than "other": null.
            if (certificationTerms.OtherOption.IsSet)
                writer.WriteString("other", certificationTerms.Other);

            if (certificationTerms.OthersOption.IsSet)
            {
                writer.WritePropertyName("others");
                JsonSerializer.Serialize(writer, certificationTerms.Others, jsonSerializerOptions);
            }

            // advancePaid follows the same rule, so an optional field that Read found absent stays
            // absent when the object is written again.
            if (certificationTerms.AdvancePaidOption.IsSet)
                writer.WriteString("advancePaid", certificationTerms.AdvancePaid);
        }
    }
}
