/*
 * Reads and writes MixGrade as JSON, requiring id, cement, sand, gravel, water and wc and treating
 * strengthClass and fck as optional. Read gathers the keys found directly inside the opening
 * object into Option slots, then checks presence and non-null before building the instance. Write
 * hands member output to WriteProperties, which omits optional keys whose Option is unset. For
 * example {"id":"g1","cement":300,"sand":800,"gravel":1000,"water":180,"wc":0.6} reads with
 * strengthClass and fck unset and writes back with those same six keys only.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="MixGrade" />
    /// </summary>
    public class MixGradeJsonConverter : JsonConverter<MixGrade>
    {
        /// <summary>
        /// Returns a MixGrade from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        public override MixGrade Read(
            ref Utf8JsonReader utf8JsonReader,
            System.Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Matching on this depth keeps the loop inside the starting object even when values
            // contain nested containers.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; anything else ends with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Default slots report IsSet as false, which the required checks after the loop depend
            // on.
            Client.Option<string> id = default;
            Client.Option<double?> cement = default;
            Client.Option<double?> sand = default;
            Client.Option<double?> gravel = default;
            Client.Option<double?> water = default;
            Client.Option<double?> wc = default;
            Client.Option<string> strengthClass = default;
            Client.Option<int?> fck = default;

            while (utf8JsonReader.Read())
            {
                // The closing token at the starting depth ends the scan, leaving the reader on
                // that token.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names one level below the start are the grade's own keys; names at
                // deeper levels belong to nested values and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value so each case can read it directly.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            id = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "cement":
                            // A JSON null becomes a null double here instead of reaching
                            // GetDouble, which would throw; the quantity checks after the loop
                            // then refuse it.
                            cement = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "sand":
                            sand = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "gravel":
                            gravel = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "water":
                            water = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "wc":
                            wc = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "strengthClass":
                            // A null strengthClass passes the ! unchanged and is rejected by the
                            // non-null check further down.
                            strengthClass = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "fck":
                            // fck must be a whole number within int range, since GetInt32 throws
                            // otherwise.
                            fck = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                        // Keys outside the model are dropped without error.
                        default:
                            break;
                    }
                }
            }

            // A missing required key throws ArgumentException whose parameter name is the local
            // slot, for example "wc".
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class MixGrade.", nameof(id));

            if (!cement.IsSet)
                throw new ArgumentException("Property is required for class MixGrade.", nameof(cement));

            if (!sand.IsSet)
                throw new ArgumentException("Property is required for class MixGrade.", nameof(sand));

            if (!gravel.IsSet)
                throw new ArgumentException("Property is required for class MixGrade.", nameof(gravel));

            if (!water.IsSet)
                throw new ArgumentException("Property is required for class MixGrade.", nameof(water));

            if (!wc.IsSet)
                throw new ArgumentException("Property is required for class MixGrade.", nameof(wc));

            // No MixGrade member may be null once present; every slot is checked here, the
            // optional fck and strengthClass included.
            if (id.IsSet && id.Value is null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class MixGrade.");

            if (cement.IsSet && cement.Value == null)
                throw new ArgumentNullException(nameof(cement), "Property is not nullable for class MixGrade.");

            if (sand.IsSet && sand.Value == null)
                throw new ArgumentNullException(nameof(sand), "Property is not nullable for class MixGrade.");

            if (gravel.IsSet && gravel.Value == null)
                throw new ArgumentNullException(nameof(gravel), "Property is not nullable for class MixGrade.");

            if (water.IsSet && water.Value == null)
                throw new ArgumentNullException(nameof(water), "Property is not nullable for class MixGrade.");

            if (wc.IsSet && wc.Value == null)
                throw new ArgumentNullException(nameof(wc), "Property is not nullable for class MixGrade.");

            if (strengthClass.IsSet && strengthClass.Value is null)
                throw new ArgumentNullException(nameof(strengthClass), "Property is not nullable for class MixGrade.");

            if (fck.IsSet && fck.Value == null)
                throw new ArgumentNullException(nameof(fck), "Property is not nullable for class MixGrade.");

            // Required slots are unwrapped to plain values, which the checks above guarantee are
            // non-null; the optional slots pass through as Options so their presence survives.
            return new MixGrade(id.Value!, cement.Value!.Value!, sand.Value!.Value!, gravel.Value!.Value!, water.Value!.Value!, wc.Value!.Value!, strengthClass, fck);
        }

        /// <summary>
        /// Serializes a MixGrade as a Json object to the specified <see cref="Utf8JsonReader" />.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonReader" />.</param>
        /// <param name="mixGrade">The value.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" />.</param>
        public override void Write(
            Utf8JsonWriter writer,
            MixGrade mixGrade,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here, and WriteProperties writes only the members between
            // them.
            writer.WriteStartObject();
            WriteProperties(writer, mixGrade, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a MixGrade's properties to the specified <see cref="Utf8JsonReader" />.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonReader" />.</param>
        /// <param name="mixGrade">The value.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" />.</param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            MixGrade mixGrade,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Id and a set StrengthClass are checked before any output, so a null in either throws
            // without writing partial members.
            if (mixGrade.Id == null)
                throw new ArgumentNullException(nameof(mixGrade.Id), "Property is required for class MixGrade.");

            if (mixGrade.StrengthClassOption.IsSet && mixGrade.StrengthClass == null)
                throw new ArgumentNullException(nameof(mixGrade.StrengthClass), "Property is required for class MixGrade.");

            // The five quantities are plain doubles and are always written; the 0 to 1 range that
            // Validate sets for Wc is not checked while writing.
            writer.WriteString("id", mixGrade.Id);
            writer.WriteNumber("cement", mixGrade.Cement);
            writer.WriteNumber("sand", mixGrade.Sand);
            writer.WriteNumber("gravel", mixGrade.Gravel);
            writer.WriteNumber("water", mixGrade.Water);
            writer.WriteNumber("wc", mixGrade.Wc);
            // Unset optional keys are omitted, matching Read, which treats an absent key as unset.
            if (mixGrade.StrengthClassOption.IsSet)
                writer.WriteString("strengthClass", mixGrade.StrengthClass);
            // fck is unwrapped with no null branch, so a set fck has to carry a number, as every
            // fck produced by Read does.
            if (mixGrade.FckOption.IsSet)
                writer.WriteNumber("fck", mixGrade.FckOption.Value!.Value);
        }
    }
}
