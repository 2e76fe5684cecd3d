/*
 * Reads and writes FigureValue, a wrapper that holds one of eight figure variants, chosen by the
 * string in its t property. Read makes two passes over the same object. A copy of the reader scans
 * for t, and for each recognised kind the whole object is deserialized again, from a fresh copy,
 * as that variant through the serializer options. The second pass moves the real reader to the
 * closing token and checks t. The first non-null variant, taken in a fixed order, becomes the
 * result. Write opens one object and lets the converter registered for each set variant write that
 * variant's fields into it directly.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="FigureValue" />
    /// </summary>
    public class FigureValueJsonConverter : JsonConverter<FigureValue>
    {
        /// <summary>
        /// Returns a FigureValue from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override FigureValue Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the same depth rules as in FigureTextJsonConverter bound
            // both passes.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<FigureValue.TEnum?> t = default;
            // One slot per variant; the first pass fills the slot named by each t it meets, and
            // the rest stay null.
            FigureCount? figureCount = default;
            FigureMoney? figureMoney = default;
            FigureNone? figureNone = default;
            FigurePercent? figurePercent = default;
            FigureQty? figureQty = default;
            FigureRatio? figureRatio = default;
            FigureSpec? figureSpec = default;
            FigureText? figureText = default;

            // Utf8JsonReader is a struct, so this copy scans ahead while utf8JsonReader stays on
            // the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader; 
 
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    // Only a direct child named t matters here; every other property is passed
                    // over in this pass.
                    if (propertyName?.Equals("t") ?? false)
                    {
                        // Throws InvalidOperationException if t is neither a string nor null; a
                        // null discriminator matches none of the kinds below and builds nothing.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        if (discriminator?.Equals("count") ?? false)
                        {
                            // Each kind takes its own copy of the original reader, which has not
                            // moved, so the variant's converter reads the full object from its
                            // opening token, t included, without disturbing either pass. For
                            // {"t":"count", ...} only figureCount is filled.
                            Utf8JsonReader figureCountUtf8JsonReader = utf8JsonReader;
                            figureCount = JsonSerializer.Deserialize<FigureCount>(ref figureCountUtf8JsonReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("money") ?? false)
                        {
                            Utf8JsonReader figureMoneyUtf8JsonReader = utf8JsonReader;
                            figureMoney = JsonSerializer.Deserialize<FigureMoney>(ref figureMoneyUtf8JsonReader, jsonSerializerOptions);
                        }

                        // "none" builds FigureNone here, and the second pass also sets t from it,
                        // because FigureValue.TEnum knows only that value.
                        if (discriminator?.Equals("none") ?? false)
                        {
                            Utf8JsonReader figureNoneUtf8JsonReader = utf8JsonReader;
                            figureNone = JsonSerializer.Deserialize<FigureNone>(ref figureNoneUtf8JsonReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("percent") ?? false)
                        {
                            Utf8JsonReader figurePercentUtf8JsonReader = utf8JsonReader;
                            figurePercent = JsonSerializer.Deserialize<FigurePercent>(ref figurePercentUtf8JsonReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("qty") ?? false)
                        {
                            Utf8JsonReader figureQtyUtf8JsonReader = utf8JsonReader;
                            figureQty = JsonSerializer.Deserialize<FigureQty>(ref figureQtyUtf8JsonReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ratio") ?? false)
                        {
                            Utf8JsonReader figureRatioUtf8JsonReader = utf8JsonReader;
                            figureRatio = JsonSerializer.Deserialize<FigureRatio>(ref figureRatioUtf8JsonReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("spec") ?? false)
                        {
                            Utf8JsonReader figureSpecUtf8JsonReader = utf8JsonReader;
                            figureSpec = JsonSerializer.Deserialize<FigureSpec>(ref figureSpecUtf8JsonReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("text") ?? false)
                        {
                            Utf8JsonReader figureTextUtf8JsonReader = utf8JsonReader;
                            figureText = JsonSerializer.Deserialize<FigureText>(ref figureTextUtf8JsonReader, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Second pass over the real reader; it must end on the matching close token so that
            // the serializer finds this value fully consumed.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value. An object or array value is then walked token by
                    // token, and the depth check ignores the names inside it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // Only t is examined in this pass; the variant fields were already read
                        // through the copies.
                        case "t":
                            string? tRawValue = utf8JsonReader.GetString();
                            if (tRawValue == null)
                                continue;
                            // FigureValue.TEnum knows only "none", so any other kind here, such as
                            // "text" or "money", leaves t unset; the variant built by the first
                            // pass stands for it, and JsonException is thrown only if none was built.
                            FigureValue.TEnum? tTmpValue = FigureValue.TEnumFromStringOrDefault(tRawValue);
                            if (tTmpValue == null)
                            {
                                if (figureCount == null && figureMoney == null && figurePercent == null && figureQty == null && figureRatio == null && figureSpec == null && figureText == null)
                                    throw new JsonException();
                            }
                            else
                                t = new Option<FigureValue.TEnum?>(tTmpValue);
                            break;
                        default:
                            break;
                    }
                }
            }

            // With no t property, or with t null, nothing is built and t stays unset, so the value
            // is rejected as missing.
            if (t.IsSet == false && figureCount == null && figureMoney == null && figurePercent == null && figureQty == null && figureRatio == null && figureSpec == null && figureText == null)
                throw new ArgumentException("Property is required for class FigureValue.", nameof(t));

            if (t.IsSet)
                if (t.Value == null)
                    throw new ArgumentNullException(nameof(t), "Property is not nullable for class FigureValue.");

            // The first non-null variant wins, in this order: count, money, none, percent, qty,
            // ratio, spec, text. One t fills only one slot, so the order matters only when t
            // appears more than once; for example, "money" followed by "text" yields the money
            // variant.
            if (figureCount != null)
                return new FigureValue(figureCount);

            if (figureMoney != null)
                return new FigureValue(figureMoney);

            if (figureNone != null)
                return new FigureValue(figureNone);

            if (figurePercent != null)
                return new FigureValue(figurePercent);

            if (figureQty != null)
                return new FigureValue(figureQty);

            if (figureRatio != null)
                return new FigureValue(figureRatio);

            if (figureSpec != null)
                return new FigureValue(figureSpec);

            if (figureText != null)
                return new FigureValue(figureText);

            // Reached when t was "none" but FigureNone still came back null, because every other
            // empty case threw above.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="FigureValue"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="figureValue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, FigureValue figureValue, JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object holds the chosen variant's fields directly, with no wrapping
            // property.
            writer.WriteStartObject();

            // The first converter in the options that can convert a set variant's type is cast to
            // that variant's converter and writes its fields. First throws
            // InvalidOperationException if no such converter is registered, and the cast throws
            // InvalidCastException if a different converter comes first. Read and the internal
            // constructors each fill only one variant, though the public setters allow more.
            if (figureValue.FigureText != null)
                ((FigureTextJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(figureValue.FigureText.GetType()))).WriteProperties(writer, figureValue.FigureText, jsonSerializerOptions);
            if (figureValue.FigureMoney != null)
                ((FigureMoneyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(figureValue.FigureMoney.GetType()))).WriteProperties(writer, figureValue.FigureMoney, jsonSerializerOptions);
            if (figureValue.FigureQty != null)
                ((FigureQtyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(figureValue.FigureQty.GetType()))).WriteProperties(writer, figureValue.FigureQty, jsonSerializerOptions);
            if (figureValue.FigurePercent != null)
                ((FigurePercentJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(figureValue.FigurePercent.GetType()))).WriteProperties(writer, figureValue.FigurePercent, jsonSerializerOptions);
            if (figureValue.FigureRatio != null)
                ((FigureRatioJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(figureValue.FigureRatio.GetType()))).WriteProperties(writer, figureValue.FigureRatio, jsonSerializerOptions);
            if (figureValue.FigureCount != null)
                ((FigureCountJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(figureValue.FigureCount.GetType()))).WriteProperties(writer, figureValue.FigureCount, jsonSerializerOptions);
            if (figureValue.FigureSpec != null)
                ((FigureSpecJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(figureValue.FigureSpec.GetType()))).WriteProperties(writer, figureValue.FigureSpec, jsonSerializerOptions);
            if (figureValue.FigureNone != null)
                ((FigureNoneJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(figureValue.FigureNone.GetType()))).WriteProperties(writer, figureValue.FigureNone, jsonSerializerOptions);
            // Adds nothing, since WriteProperties below is empty, so the object ends holding only
            // the variant's fields.
            WriteProperties(writer, figureValue, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="FigureValue"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="figureValue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, FigureValue figureValue, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
