/*
 * Converts the MixDesign model to and from JSON with System.Text.Json, reading and writing each
 * property by hand. Read walks the top-level keys of one JSON object and holds each known key in
 * an Option local, so it can tell a missing key from an explicit null. It then rejects missing
 * required keys and disallowed nulls before calling the MixDesign constructor. Write opens and
 * closes the object around WriteProperties, which checks the model first and then writes keys in a
 * fixed order: required keys always, optional keys only when their Option is set. The two sides
 * mirror each other, so an unset optional key is left out on output and stays unset when read
 * back.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="MixDesign" />
    /// </summary>
    public class MixDesignJsonConverter : JsonConverter<MixDesign>
    {
        /// <summary>
        /// Deserializes json to <see cref="MixDesign" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override MixDesign Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It marks the matching closing token and tells which
            // property names belong to this object rather than to nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token of the value. A scalar such as a
            // bare string or number fails here with JsonException before any property is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Kept so the loop stops at a closing token of the same kind. An array start is
            // accepted and walked to its matching end. Property names inside an array lie at least
            // two levels below it, so none is captured and the first required check below throws
            // for grade.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default and is replaced only when its key is met. After the
            // loop, IsSet tells whether the key appeared and Value tells whether it was null. A
            // repeated key overwrites the earlier value.
            Option<string?> grade = default;
            Option<string?> exposure = default;
            Option<string?> exposureLabel = default;
            Option<string?> volume = default;
            Option<double?> cementPerM3 = default;
            Option<double?> sandPerM3 = default;
            Option<double?> gravelPerM3 = default;
            Option<double?> waterPerM3 = default;
            Option<double?> wc = default;
            Option<double?> coverMm = default;
            Option<Spec?> ratio = default;
            Option<string?> materialCostPerM3 = default;
            Option<string?> totalMaterialCost = default;
            Option<bool?> pricesStale = default;
            Option<double?> maxWc = default;
            // The local is named varLock because lock is a C# keyword. The error messages below
            // therefore name "varLock" for the JSON key "lock".
            Option<Lock?> varLock = default;
            Option<Breach?> breach = default;
            Option<string?> strengthClass = default;
            Option<string?> exposureFamily = default;
            Option<string?> exposureNote = default;
            Option<double?> minCement = default;
            Option<string?> minStrengthClass = default;
            Option<bool?> sulfateResisting = default;
            Option<double?> cementBulkDensity = default;
            Option<MixCompliance?> compliance = default;
            // The two list keys are decoded whole by the serializer; a JSON null gives a set
            // Option holding null, which the non-null checks later reject.
            Option<List<MixRemedy>?> remedies = default;
            Option<List<string>?> missingPrices = default;
            Option<MixMethod?> method = default;
            Option<string?> methodLabel = default;
            Option<MixPlainWorking?> plain = default;

            // Each Read advances one token. If the input runs out before the closing token, the
            // loop ends and control falls through to the required checks.
            while (utf8JsonReader.Read())
            {
                // Requiring equal depth keeps the closing brace of a nested object, such as the
                // end of "ratio", from ending the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A property name is a key of this object only when it sits one level deeper than
                // the start. For an object at depth 0 its keys have depth 1, while a key inside an
                // unknown nested value has depth 2 and is skipped along with every other token of
                // that value.
                if (utf8JsonReader.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReader.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token, so each case below reads the value itself. A scalar
                // value is then passed over by the loop's next Read.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "grade":
                        // GetString returns null for a JSON null, which the non-null checks later
                        // reject; a number or boolean token here makes GetString throw
                        // InvalidOperationException. The ! only silences the compiler's nullable
                        // warning.
                        grade = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "exposure":
                        exposure = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "exposureLabel":
                        exposureLabel = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "volume":
                        volume = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "cementPerM3":
                        // JSON null is mapped explicitly because GetDouble throws on any token
                        // that is not a number. A set Option holding null stays distinct from a
                        // missing key.
                        cementPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "sandPerM3":
                        sandPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "gravelPerM3":
                        gravelPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "waterPerM3":
                        waterPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "wc":
                        wc = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "coverMm":
                        coverMm = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "ratio":
                        // JsonSerializer.Deserialize consumes the whole nested value and leaves
                        // the reader on its last token, so the loop's next Read lands on the
                        // following property. Converters for the nested type come from the same
                        // options.
                        ratio = new Option<Spec?>(JsonSerializer.Deserialize<Spec>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "materialCostPerM3":
                        materialCostPerM3 = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "totalMaterialCost":
                        totalMaterialCost = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "pricesStale":
                        pricesStale = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "maxWc":
                        maxWc = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "lock":
                        varLock = new Option<Lock?>(JsonSerializer.Deserialize<Lock>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "breach":
                        breach = new Option<Breach?>(JsonSerializer.Deserialize<Breach>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "strengthClass":
                        strengthClass = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "exposureFamily":
                        exposureFamily = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "exposureNote":
                        exposureNote = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "minCement":
                        minCement = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "minStrengthClass":
                        minStrengthClass = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "sulfateResisting":
                        sulfateResisting = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "cementBulkDensity":
                        cementBulkDensity = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "compliance":
                        compliance = new Option<MixCompliance?>(JsonSerializer.Deserialize<MixCompliance>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "remedies":
                        remedies = new Option<List<MixRemedy>?>(JsonSerializer.Deserialize<List<MixRemedy>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "missingPrices":
                        missingPrices = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "method":
                        // Decoded as a nullable enum through the serializer options, so the
                        // mapping from JSON text to MixMethod depends on the converters registered
                        // there. Writing instead calls MixMethodValueConverter directly.
                        method = new Option<MixMethod?>(JsonSerializer.Deserialize<MixMethod?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "methodLabel":
                        methodLabel = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "plain":
                        plain = new Option<MixPlainWorking?>(JsonSerializer.Deserialize<MixPlainWorking>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unknown keys are ignored. If the value is an object or an array, the depth
                    // check above skips its inner tokens.
                    default:
                        break;
                }
            }

            // These checks cover the seventeen keys the JSON must contain, grade through breach. A
            // missing key throws ArgumentException naming the local variable. They run before the
            // null checks, so an object that lacks grade and holds a null exposure reports grade.
            if (!grade.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(grade));

            if (!exposure.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(exposure));

            if (!exposureLabel.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(exposureLabel));

            if (!volume.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(volume));

            // For numeric and boolean keys only presence is tested here. A JSON null for them
            // passes this block and is caught by the non-null block that follows.
            if (!cementPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(cementPerM3));

            if (!sandPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(sandPerM3));

            if (!gravelPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(gravelPerM3));

            if (!waterPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(waterPerM3));

            if (!wc.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(wc));

            if (!coverMm.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(coverMm));

            if (!ratio.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(ratio));

            if (!materialCostPerM3.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(materialCostPerM3));

            if (!totalMaterialCost.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(totalMaterialCost));

            if (!pricesStale.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(pricesStale));

            if (!maxWc.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(maxWc));

            if (!varLock.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(varLock));

            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class MixDesign.", nameof(breach));

            // A key present with JSON null is rejected here unless it is maxWc, lock, breach or
            // minCement. None of those four is checked, so they may arrive as null. Optional keys
            // face these checks only when set, so an absent optional key passes.
            if (grade.IsSet && grade.Value == null)
                throw new ArgumentNullException(nameof(grade), "Property is not nullable for class MixDesign.");

            if (exposure.IsSet && exposure.Value == null)
                throw new ArgumentNullException(nameof(exposure), "Property is not nullable for class MixDesign.");

            if (exposureLabel.IsSet && exposureLabel.Value == null)
                throw new ArgumentNullException(nameof(exposureLabel), "Property is not nullable for class MixDesign.");

            if (volume.IsSet && volume.Value == null)
                throw new ArgumentNullException(nameof(volume), "Property is not nullable for class MixDesign.");

            if (cementPerM3.IsSet && cementPerM3.Value == null)
                throw new ArgumentNullException(nameof(cementPerM3), "Property is not nullable for class MixDesign.");

            if (sandPerM3.IsSet && sandPerM3.Value == null)
                throw new ArgumentNullException(nameof(sandPerM3), "Property is not nullable for class MixDesign.");

            if (gravelPerM3.IsSet && gravelPerM3.Value == null)
                throw new ArgumentNullException(nameof(gravelPerM3), "Property is not nullable for class MixDesign.");

            if (waterPerM3.IsSet && waterPerM3.Value == null)
                throw new ArgumentNullException(nameof(waterPerM3), "Property is not nullable for class MixDesign.");

            if (wc.IsSet && wc.Value == null)
                throw new ArgumentNullException(nameof(wc), "Property is not nullable for class MixDesign.");

            if (coverMm.IsSet && coverMm.Value == null)
                throw new ArgumentNullException(nameof(coverMm), "Property is not nullable for class MixDesign.");

            // Covers a "ratio" key whose value is JSON null, which Deserialize returns as null
            // rather than throwing.
            if (ratio.IsSet && ratio.Value == null)
                throw new ArgumentNullException(nameof(ratio), "Property is not nullable for class MixDesign.");

            if (materialCostPerM3.IsSet && materialCostPerM3.Value == null)
                throw new ArgumentNullException(nameof(materialCostPerM3), "Property is not nullable for class MixDesign.");

            if (totalMaterialCost.IsSet && totalMaterialCost.Value == null)
                throw new ArgumentNullException(nameof(totalMaterialCost), "Property is not nullable for class MixDesign.");

            if (pricesStale.IsSet && pricesStale.Value == null)
                throw new ArgumentNullException(nameof(pricesStale), "Property is not nullable for class MixDesign.");

            if (strengthClass.IsSet && strengthClass.Value == null)
                throw new ArgumentNullException(nameof(strengthClass), "Property is not nullable for class MixDesign.");

            if (exposureFamily.IsSet && exposureFamily.Value == null)
                throw new ArgumentNullException(nameof(exposureFamily), "Property is not nullable for class MixDesign.");

            if (exposureNote.IsSet && exposureNote.Value == null)
                throw new ArgumentNullException(nameof(exposureNote), "Property is not nullable for class MixDesign.");

            if (minStrengthClass.IsSet && minStrengthClass.Value == null)
                throw new ArgumentNullException(nameof(minStrengthClass), "Property is not nullable for class MixDesign.");

            if (sulfateResisting.IsSet && sulfateResisting.Value == null)
                throw new ArgumentNullException(nameof(sulfateResisting), "Property is not nullable for class MixDesign.");

            if (cementBulkDensity.IsSet && cementBulkDensity.Value == null)
                throw new ArgumentNullException(nameof(cementBulkDensity), "Property is not nullable for class MixDesign.");

            if (compliance.IsSet && compliance.Value == null)
                throw new ArgumentNullException(nameof(compliance), "Property is not nullable for class MixDesign.");

            if (remedies.IsSet && remedies.Value == null)
                throw new ArgumentNullException(nameof(remedies), "Property is not nullable for class MixDesign.");

            if (missingPrices.IsSet && missingPrices.Value == null)
                throw new ArgumentNullException(nameof(missingPrices), "Property is not nullable for class MixDesign.");

            if (method.IsSet && method.Value == null)
                throw new ArgumentNullException(nameof(method), "Property is not nullable for class MixDesign.");

            if (methodLabel.IsSet && methodLabel.Value == null)
                throw new ArgumentNullException(nameof(methodLabel), "Property is not nullable for class MixDesign.");

            if (plain.IsSet && plain.Value == null)
                throw new ArgumentNullException(nameof(plain), "Property is not nullable for class MixDesign.");

            // Required strings and objects are unwrapped with !, and required numbers and booleans
            // with .Value!.Value; neither can fail because the checks above proved them set and
            // non-null. maxWc is passed as a nullable value, and lock and breach may still be null
            // from a JSON null. Optional keys from strengthClass onward are passed as Option
            // values, so the model keeps whether each was present.
            return new MixDesign(grade.Value!, exposure.Value!, exposureLabel.Value!, volume.Value!, cementPerM3.Value!.Value, sandPerM3.Value!.Value, gravelPerM3.Value!.Value, waterPerM3.Value!.Value, wc.Value!.Value, coverMm.Value!.Value, ratio.Value!, materialCostPerM3.Value!, totalMaterialCost.Value!, pricesStale.Value!.Value, maxWc.Value, varLock.Value!, breach.Value!, strengthClass, exposureFamily, exposureNote, minCement, minStrengthClass, sulfateResisting, cementBulkDensity, compliance, remedies, missingPrices, method, methodLabel, plain);
        }

        /// <summary>
        /// Serializes a <see cref="MixDesign" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixDesign"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MixDesign mixDesign, JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens the object that WriteProperties fills. WriteProperties writes no braces
            // itself, so calling it alone adds keys to whatever object the writer already has
            // open.
            writer.WriteStartObject();

            WriteProperties(writer, mixDesign, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="MixDesign" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mixDesign"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, MixDesign mixDesign, JsonSerializerOptions jsonSerializerOptions)
        {
            // All validation runs before any key is written, so a null required value throws after
            // the opening brace but before any property. Required numbers and booleans are not
            // checked here.
            if (mixDesign.Grade == null)
                throw new ArgumentNullException(nameof(mixDesign.Grade), "Property is required for class MixDesign.");

            if (mixDesign.Exposure == null)
                throw new ArgumentNullException(nameof(mixDesign.Exposure), "Property is required for class MixDesign.");

            if (mixDesign.ExposureLabel == null)
                throw new ArgumentNullException(nameof(mixDesign.ExposureLabel), "Property is required for class MixDesign.");

            if (mixDesign.Volume == null)
                throw new ArgumentNullException(nameof(mixDesign.Volume), "Property is required for class MixDesign.");

            if (mixDesign.Ratio == null)
                throw new ArgumentNullException(nameof(mixDesign.Ratio), "Property is required for class MixDesign.");

            if (mixDesign.MaterialCostPerM3 == null)
                throw new ArgumentNullException(nameof(mixDesign.MaterialCostPerM3), "Property is required for class MixDesign.");

            if (mixDesign.TotalMaterialCost == null)
                throw new ArgumentNullException(nameof(mixDesign.TotalMaterialCost), "Property is required for class MixDesign.");

            // An optional property that is set but holds null is rejected as well, with the same
            // "required" message. A property whose Option is unset passes whatever its value.
            if (mixDesign.StrengthClassOption.IsSet && mixDesign.StrengthClass == null)
                throw new ArgumentNullException(nameof(mixDesign.StrengthClass), "Property is required for class MixDesign.");

            if (mixDesign.ExposureFamilyOption.IsSet && mixDesign.ExposureFamily == null)
                throw new ArgumentNullException(nameof(mixDesign.ExposureFamily), "Property is required for class MixDesign.");

            if (mixDesign.ExposureNoteOption.IsSet && mixDesign.ExposureNote == null)
                throw new ArgumentNullException(nameof(mixDesign.ExposureNote), "Property is required for class MixDesign.");

            if (mixDesign.MinStrengthClassOption.IsSet && mixDesign.MinStrengthClass == null)
                throw new ArgumentNullException(nameof(mixDesign.MinStrengthClass), "Property is required for class MixDesign.");

            if (mixDesign.ComplianceOption.IsSet && mixDesign.Compliance == null)
                throw new ArgumentNullException(nameof(mixDesign.Compliance), "Property is required for class MixDesign.");

            if (mixDesign.RemediesOption.IsSet && mixDesign.Remedies == null)
                throw new ArgumentNullException(nameof(mixDesign.Remedies), "Property is required for class MixDesign.");

            if (mixDesign.MissingPricesOption.IsSet && mixDesign.MissingPrices == null)
                throw new ArgumentNullException(nameof(mixDesign.MissingPrices), "Property is required for class MixDesign.");

            if (mixDesign.MethodLabelOption.IsSet && mixDesign.MethodLabel == null)
                throw new ArgumentNullException(nameof(mixDesign.MethodLabel), "Property is required for class MixDesign.");

            if (mixDesign.PlainOption.IsSet && mixDesign.Plain == null)
                throw new ArgumentNullException(nameof(mixDesign.Plain), "Property is required for class MixDesign.");

            // Required keys are written unconditionally, in the same order as the constructor
            // arguments in Read. Read does not depend on key order.
            writer.WriteString("grade", mixDesign.Grade);

            writer.WriteString("exposure", mixDesign.Exposure);

            writer.WriteString("exposureLabel", mixDesign.ExposureLabel);

            writer.WriteString("volume", mixDesign.Volume);

            // Written as JSON numbers, which Read takes back with GetDouble.
            writer.WriteNumber("cementPerM3", mixDesign.CementPerM3);

            writer.WriteNumber("sandPerM3", mixDesign.SandPerM3);

            writer.WriteNumber("gravelPerM3", mixDesign.GravelPerM3);

            writer.WriteNumber("waterPerM3", mixDesign.WaterPerM3);

            writer.WriteNumber("wc", mixDesign.Wc);

            writer.WriteNumber("coverMm", mixDesign.CoverMm);

            // WritePropertyName followed by Serialize places the nested value under that key,
            // using the converters in the options Read also uses for it.
            writer.WritePropertyName("ratio");
            JsonSerializer.Serialize(writer, mixDesign.Ratio, jsonSerializerOptions);
            writer.WriteString("materialCostPerM3", mixDesign.MaterialCostPerM3);

            writer.WriteString("totalMaterialCost", mixDesign.TotalMaterialCost);

            writer.WriteBoolean("pricesStale", mixDesign.PricesStale);

            // maxWc, lock and breach are always written, as JSON null when empty, because Read
            // requires each key to be present but allows its value to be null. Leaving one out
            // would make the output fail Read's required check.
            if (mixDesign.MaxWc != null)
                writer.WriteNumber("maxWc", mixDesign.MaxWc.Value);
            else
                writer.WriteNull("maxWc");

            if (mixDesign.Lock != null)
            {
                writer.WritePropertyName("lock");
                JsonSerializer.Serialize(writer, mixDesign.Lock, jsonSerializerOptions);
            }
            else
                writer.WriteNull("lock");

            if (mixDesign.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, mixDesign.Breach, jsonSerializerOptions);
            }
            else
                writer.WriteNull("breach");

            // Optional keys are written only when their Option is set, so an unset property is
            // left out and Read keeps it unset. A set property here was already checked above to
            // be non-null.
            if (mixDesign.StrengthClassOption.IsSet)
                writer.WriteString("strengthClass", mixDesign.StrengthClass);

            if (mixDesign.ExposureFamilyOption.IsSet)
                writer.WriteString("exposureFamily", mixDesign.ExposureFamily);

            if (mixDesign.ExposureNoteOption.IsSet)
                writer.WriteString("exposureNote", mixDesign.ExposureNote);

            // minCement is the one optional key that may be set to null. It is then written as an
            // explicit JSON null, which Read accepts and keeps as a set Option holding null.
            if (mixDesign.MinCementOption.IsSet)
                if (mixDesign.MinCementOption.Value != null)
                    writer.WriteNumber("minCement", mixDesign.MinCementOption.Value.Value);
                else
                    writer.WriteNull("minCement");

            if (mixDesign.MinStrengthClassOption.IsSet)
                writer.WriteString("minStrengthClass", mixDesign.MinStrengthClass);

            // These two lines expect a set Option to hold a value; a set Option holding null would
            // make .Value throw InvalidOperationException. Read rejects JSON null for both keys,
            // so models it produced meet that expectation.
            if (mixDesign.SulfateResistingOption.IsSet)
                writer.WriteBoolean("sulfateResisting", mixDesign.SulfateResistingOption.Value!.Value);

            if (mixDesign.CementBulkDensityOption.IsSet)
                writer.WriteNumber("cementBulkDensity", mixDesign.CementBulkDensityOption.Value!.Value);

            // Compliance, remedies and missing prices follow the same pattern as ratio, but only
            // when their Option is set; each was checked above to be non-null.
            if (mixDesign.ComplianceOption.IsSet)
            {
                writer.WritePropertyName("compliance");
                JsonSerializer.Serialize(writer, mixDesign.Compliance, jsonSerializerOptions);
            }
            if (mixDesign.RemediesOption.IsSet)
            {
                writer.WritePropertyName("remedies");
                JsonSerializer.Serialize(writer, mixDesign.Remedies, jsonSerializerOptions);
            }
            if (mixDesign.MissingPricesOption.IsSet)
            {
                writer.WritePropertyName("missingPrices");
                JsonSerializer.Serialize(writer, mixDesign.MissingPrices, jsonSerializerOptions);
            }
            // The enum is turned into its JSON text by MixMethodValueConverter, not by the
            // serializer options. Method has no null check above, so a set MethodOption is
            // expected to carry a value for .Value to succeed.
            if (mixDesign.MethodOption.IsSet)
            {
                string? methodRawValue = MixMethodValueConverter.ToJsonValue(mixDesign.Method!.Value);
                // If ToJsonValue returns null, WriteString writes JSON null for the key. Read
                // would then reject a null "method".
                writer.WriteString("method", methodRawValue);
            }

            if (mixDesign.MethodLabelOption.IsSet)
                writer.WriteString("methodLabel", mixDesign.MethodLabel);

            // Last key written; Write closes the object after this returns.
            if (mixDesign.PlainOption.IsSet)
            {
                writer.WritePropertyName("plain");
                JsonSerializer.Serialize(writer, mixDesign.Plain, jsonSerializerOptions);
            }
        }
    }
}
