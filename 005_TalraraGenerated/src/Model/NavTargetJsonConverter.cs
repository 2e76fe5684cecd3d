/*
 * Reads and writes NavTarget, a wrapper around one of ten NavTarget variants chosen by the JSON
 * "screen" value. Read makes two passes over the same object. First, a copied reader finds the
 * top-level screen key and, on a known value, deserializes the whole object as the matching
 * variant from a further copy placed at its start. Then the real reader walks to the end of the
 * object and checks screen against NavTarget's own enum, and the first variant that was built is
 * wrapped. Write opens one object and lets each present variant's converter write its fields into
 * it, without nesting.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NavTarget" />
    /// </summary>
    public class NavTargetJsonConverter : JsonConverter<NavTarget>
    {
        /// <summary>
        /// Returns a NavTarget from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override NavTarget Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Both passes use it to find the matching close and to
            // accept only top-level keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on the first token of the value. Any other token throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Lets each pass stop on EndObject after an object start, or on EndArray after an
            // array start, and not on an inner close.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every variant starts null. The first pass assigns the one whose discriminator
            // matches, and the null tests at the end decide what is returned.
            Option<NavTarget.ScreenEnum?> screen = default;
            NavTargetBoq navTargetBoq = default!;
            NavTargetExport navTargetExport = default!;
            NavTargetIpc navTargetIpc = default!;
            NavTargetJournal navTargetJournal = default!;
            NavTargetPerson navTargetPerson = default!;
            NavTargetPrice navTargetPrice = default!;
            NavTargetProject navTargetProject = default!;
            NavTargetSheet navTargetSheet = default!;
            NavTargetSync navTargetSync = default!;
            NavTargetVariation navTargetVariation = default!;

            // Utf8JsonReader is a struct, so this assignment copies its position. Scanning with
            // the copy leaves utf8JsonReader on the opening token for the variant reads and for
            // the second pass.
            Utf8JsonReader tmpUtf8JsonReader = utf8JsonReader;
            while (tmpUtf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && tmpUtf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == tmpUtf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && tmpUtf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == tmpUtf8JsonReader.CurrentDepth)
                    break;

                // Only keys one level below the opening token count, so a screen key nested inside
                // some other value is not taken as the discriminator.
                if (tmpUtf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == tmpUtf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = tmpUtf8JsonReader.GetString();
                    tmpUtf8JsonReader.Read();

                    if (propertyName == "screen")
                    {
                        // GetString throws if screen holds a number, boolean, object or array. A
                        // JSON null gives null, which matches none of the branches below.
                        string? discriminator = tmpUtf8JsonReader.GetString();

                        // Matching is exact and case-sensitive. Example:
                        // {"screen":"boq","projectId":"p1","code":"c1"} matches here, and the
                        // whole object is deserialized as NavTargetBoq with the same options.
                        if (discriminator?.Equals("boq") ?? false)
                        {
                            // A fresh copy of the untouched reader starts the variant read at the
                            // opening token, as a full object read expects. Only this copy is
                            // advanced, so later branches and the second pass still start from the
                            // beginning.
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetBoq = JsonSerializer.Deserialize<NavTargetBoq>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("export") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetExport = JsonSerializer.Deserialize<NavTargetExport>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("ipc") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetIpc = JsonSerializer.Deserialize<NavTargetIpc>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("journal") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetJournal = JsonSerializer.Deserialize<NavTargetJournal>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("person") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetPerson = JsonSerializer.Deserialize<NavTargetPerson>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("price") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetPrice = JsonSerializer.Deserialize<NavTargetPrice>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("project") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetProject = JsonSerializer.Deserialize<NavTargetProject>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("sheet") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetSheet = JsonSerializer.Deserialize<NavTargetSheet>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("sync") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetSync = JsonSerializer.Deserialize<NavTargetSync>(ref reader, jsonSerializerOptions);
                        }
                        if (discriminator?.Equals("variation") ?? false)
                        {
                            Utf8JsonReader reader = utf8JsonReader;
                            navTargetVariation = JsonSerializer.Deserialize<NavTargetVariation>(ref reader, jsonSerializerOptions);
                        }
                    }
                }
            }

            // True when any branch built a variant. The screen check in the second pass and the
            // required check below both relax on it.
            bool variantRead = navTargetBoq != null || navTargetExport != null || navTargetIpc != null || navTargetJournal != null || navTargetPerson != null || navTargetPrice != null || navTargetProject != null || navTargetSheet != null || navTargetSync != null || navTargetVariation != null;

            // The second pass moves the real reader to the closing token. A converter must leave
            // the reader there, and only the copies have moved so far.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Get the key.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Only screen is examined here. The other keys were already consumed by the
                    // variant read and are passed over.
                    switch (propertyName)
                    {
                        case "screen":
                            string? screenRawValue = utf8JsonReader.GetString();

                            if (screenRawValue == null)
                                break;

                            NavTarget.ScreenEnum? screenRawValueEnum = NavTarget.ScreenEnumFromStringOrDefault(screenRawValue);
                            // The enum holds only "sync"; another screen is accepted when the first
                            // pass built its variant.
                            if (screenRawValueEnum == null && !variantRead)
                                throw new JsonException();

                            // An unrecognised value is dropped rather than stored, so screen stays
                            // unset when only the variant knew it.
                            if (screenRawValueEnum != null)
                                screen = new Option<NavTarget.ScreenEnum?>(screenRawValueEnum);

                            break;
                    }
                }
            }

            // A variant can only come from a screen key, so this fires when that key is absent, or
            // is null and built nothing.
            if (screen.IsSet == false && !variantRead)
                throw new ArgumentException("Property is required for class NavTarget.", nameof(screen));

            if (screen.IsSet && screen.Value == null)
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class NavTarget.");

            // Variants are tried in a fixed order and the first non-null one wins. Normally only
            // one is set, since one screen value matches a single branch.
            if (navTargetBoq != null)
                return new NavTarget(navTargetBoq);

            if (navTargetExport != null)
                return new NavTarget(navTargetExport);

            if (navTargetIpc != null)
                return new NavTarget(navTargetIpc);

            if (navTargetJournal != null)
                return new NavTarget(navTargetJournal);

            if (navTargetPerson != null)
                return new NavTarget(navTargetPerson);

            if (navTargetPrice != null)
                return new NavTarget(navTargetPrice);

            if (navTargetProject != null)
                return new NavTarget(navTargetProject);

            if (navTargetSheet != null)
                return new NavTarget(navTargetSheet);

            if (navTargetSync != null)
                return new NavTarget(navTargetSync);

            if (navTargetVariation != null)
                return new NavTarget(navTargetVariation);

            // Reached when screen passed NavTarget's own enum but matched none of the ten
            // discriminators, so no variant was built.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a NavTarget
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="navTarget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NavTarget navTarget, JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object receives everything: variant converters add their WriteProperties
            // output here instead of writing nested objects.
            writer.WriteStartObject();

            // For each present variant, the first converter in the options whose CanConvert
            // accepts its runtime type is cast to that variant's converter. First throws
            // InvalidOperationException if none matches, and the cast throws InvalidCastException
            // if a different converter claims the type first.
            if (navTarget.NavTargetProject != null)
                ((NavTargetProjectJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetProject.GetType()))).WriteProperties(writer, navTarget.NavTargetProject, jsonSerializerOptions);
            // Example: a NavTarget holding a NavTargetBoq with ProjectId "p1" and Code "c1" passes
            // only this test and produces {"screen":"boq","projectId":"p1","code":"c1"}.
            if (navTarget.NavTargetBoq != null)
                ((NavTargetBoqJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetBoq.GetType()))).WriteProperties(writer, navTarget.NavTargetBoq, jsonSerializerOptions);
            if (navTarget.NavTargetSheet != null)
                ((NavTargetSheetJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetSheet.GetType()))).WriteProperties(writer, navTarget.NavTargetSheet, jsonSerializerOptions);
            if (navTarget.NavTargetIpc != null)
                ((NavTargetIpcJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetIpc.GetType()))).WriteProperties(writer, navTarget.NavTargetIpc, jsonSerializerOptions);
            if (navTarget.NavTargetVariation != null)
                ((NavTargetVariationJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetVariation.GetType()))).WriteProperties(writer, navTarget.NavTargetVariation, jsonSerializerOptions);
            if (navTarget.NavTargetPrice != null)
                ((NavTargetPriceJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetPrice.GetType()))).WriteProperties(writer, navTarget.NavTargetPrice, jsonSerializerOptions);
            if (navTarget.NavTargetPerson != null)
                ((NavTargetPersonJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetPerson.GetType()))).WriteProperties(writer, navTarget.NavTargetPerson, jsonSerializerOptions);
            if (navTarget.NavTargetJournal != null)
                ((NavTargetJournalJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetJournal.GetType()))).WriteProperties(writer, navTarget.NavTargetJournal, jsonSerializerOptions);
            if (navTarget.NavTargetExport != null)
                ((NavTargetExportJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetExport.GetType()))).WriteProperties(writer, navTarget.NavTargetExport, jsonSerializerOptions);
            // This write order differs from the order in which Read tests variants. If more than
            // one variant is set, each writes its fields, screen included, into this same object.
            if (navTarget.NavTargetSync != null)
                ((NavTargetSyncJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(navTarget.NavTargetSync.GetType()))).WriteProperties(writer, navTarget.NavTargetSync, jsonSerializerOptions);

            // NavTarget's own WriteProperties has an empty body, so the finished object carries
            // only variant fields.
            WriteProperties(writer, navTarget, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of NavTarget
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="navTarget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, NavTarget navTarget, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
