/*
 * Reads and writes ProratedOption as JSON: projects, pack and singles are required integers, while
 * amount is optional but may not be null when given. Read collects the fields in Options through a
 * depth-guarded token walk and checks presence and then nulls. It passes amount to the constructor
 * as an Option so its presence is kept. WriteProperties emits amount only when that Option is set,
 * so an object read without amount is written back without it.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="ProratedOption" />
    /// </summary>
    public class ProratedOptionJsonConverter : JsonConverter<ProratedOption>
    {
        /// <summary>
        /// Deserializes json to <see cref="ProratedOption" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ProratedOption Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop find its own closing token and ignore property
            // names nested inside other values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<int?> projects = default;
            Option<int?> pack = default;
            Option<int?> singles = default;
            Option<string?> amount = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For an array start no property name matches at the next depth, so "[]" ends at
                // the check for projects with an ArgumentException.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "projects":
                            // A JSON null is stored as a set Option holding null; otherwise
                            // GetInt32 throws for a non-number token or a number with a fraction
                            // or outside the int range, so 2.5 fails here.
                            projects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "pack":
                            pack = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "singles":
                            singles = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "amount":
                            // GetString gives null for a JSON null, so an explicit null amount
                            // reaches the not-nullable check below instead of being treated as
                            // absent.
                            amount = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are ignored, and a repeated name overwrites the earlier
                        // value.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all three required fields before any null check, so
            // {"projects":null} fails on pack being missing rather than on the null.
            if (!projects.IsSet)
                throw new ArgumentException("Property is required for class ProratedOption.", nameof(projects));

            if (!pack.IsSet)
                throw new ArgumentException("Property is required for class ProratedOption.", nameof(pack));

            if (!singles.IsSet)
                throw new ArgumentException("Property is required for class ProratedOption.", nameof(singles));

            if (projects.IsSet && projects.Value.IsNull())
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class ProratedOption.");

            if (pack.IsSet && pack.Value.IsNull())
                throw new ArgumentNullException(nameof(pack), "Property is not nullable for class ProratedOption.");

            if (singles.IsSet && singles.Value.IsNull())
                throw new ArgumentNullException(nameof(singles), "Property is not nullable for class ProratedOption.");

            // amount may be left out, but an explicit null is rejected with ArgumentNullException.
            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class ProratedOption.");

            // The three ints are unwrapped to plain values, while amount is passed as its Option
            // so the constructor keeps whether it was present.
            return new ProratedOption(projects.Value!.Value!, pack.Value!.Value!, singles.Value!.Value!, amount);
        }

        /// <summary>
        /// Serializes a <see cref="ProratedOption" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="proratedOption"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProratedOption proratedOption, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, proratedOption, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ProratedOption" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="proratedOption"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ProratedOption proratedOption, JsonSerializerOptions jsonSerializerOptions)
        {
            // This check runs before anything is written and applies only when amount is marked
            // present; an unset amount needs no value.
            if (proratedOption.AmountOption.IsSet && proratedOption.Amount == null)
                throw new ArgumentNullException(nameof(proratedOption.Amount), "Property is required for class ProratedOption.");

            // The three counts are always written whatever their values; range rules from
            // Validate, such as the 10000 limit on projects, are not applied here.
            writer.WriteNumber("projects", proratedOption.Projects);
            writer.WriteNumber("pack", proratedOption.Pack);
            writer.WriteNumber("singles", proratedOption.Singles);

            // amount is written as a JSON string, not a number, matching how Read takes it through
            // GetString.
            if (proratedOption.AmountOption.IsSet)
                writer.WriteString("amount", proratedOption.Amount);
        }
    }
}
