/*
 * Converts ProjectOption to and from JSON, with three required integers (projects, pack and
 * singles) and an optional string, monthly. Read records each known top-level key in an Option so
 * that a missing key and an explicit null stay distinct. It then checks that every required key is
 * present before checking that no present value is null. Monthly reaches the constructor as its
 * Option, so its presence survives a round trip: Write emits the key only when MonthlyOption is
 * set. Neither direction applies the minimums or the pattern that ProjectOption's Validate checks.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    public class ProjectOptionJsonConverter : JsonConverter<ProjectOption>
    {
        /// <summary>
        /// The JsonConverter for writing ProjectOption
        /// </summary>
        public ProjectOptionJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="ProjectOption"/>
        /// </summary>
        public override ProjectOption Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembers the start depth so the loop stops at the matching end token and ignores
            // keys of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Nullable ints inside Option let a JSON null be recorded as present but null, so it
            // reaches the specific ArgumentNullException below instead of the missing-key error.
            Option<int?> projects = default;
            Option<int?> pack = default;
            Option<int?> singles = default;
            Option<string?> monthly = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token for the key just read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "projects":
                            // A null token is stored as null; any other token goes to GetInt32,
                            // which throws if it is not a number or does not fit in an int, for
                            // example 3000000000.
                            projects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "pack":
                            pack = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "singles":
                            singles = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "monthly":
                            // GetString returns null for a JSON null and throws for a number, so
                            // "monthly": 5 fails here while "monthly": "5" is accepted.
                            monthly = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before the null checks, so for {"pack": null} the error
            // names projects, the first missing key.
            if (!projects.IsSet)
                throw new ArgumentException("Property is required for class ProjectOption.", nameof(projects));

            if (!pack.IsSet)
                throw new ArgumentException("Property is required for class ProjectOption.", nameof(pack));

            if (!singles.IsSet)
                throw new ArgumentException("Property is required for class ProjectOption.", nameof(singles));

            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class ProjectOption.");

            if (pack.IsSet && pack.Value == null)
                throw new ArgumentNullException(nameof(pack), "Property is not nullable for class ProjectOption.");

            if (singles.IsSet && singles.Value == null)
                throw new ArgumentNullException(nameof(singles), "Property is not nullable for class ProjectOption.");

            // Monthly may be absent, but if present it must be a string.
            if (monthly.IsSet && monthly.Value == null)
                throw new ArgumentNullException(nameof(monthly), "Property is not nullable for class ProjectOption.");

            // The first Value unwraps the Option and the second the nullable int; both are known
            // to be non-null after the checks above.
            return new ProjectOption(projects.Value!.Value!, pack.Value!.Value!, singles.Value!.Value!, monthly);
        }

        /// <summary>
        /// Serializes a <see cref="ProjectOption"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ProjectOption projectOption, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, projectOption, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectOption"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ProjectOption projectOption, JsonSerializerOptions jsonSerializerOptions)
        {
            // This check runs before this method writes anything, so a failure adds no partial
            // properties.
            if (projectOption.MonthlyOption.IsSet && projectOption.Monthly == null)
                throw new ArgumentNullException(nameof(projectOption.Monthly), "Property is required for class ProjectOption.");

            // The integers are not nullable and are always written, even when zero.
            writer.WriteNumber("projects", projectOption.Projects);
            writer.WriteNumber("pack", projectOption.Pack);
            writer.WriteNumber("singles", projectOption.Singles);

            // An unset MonthlyOption omits the key. Assigning Monthly, even to null, marks it as
            // set, and a null value is then rejected by the check above.
            if (projectOption.MonthlyOption.IsSet)
                writer.WriteString("monthly", projectOption.Monthly);
        }
    }
