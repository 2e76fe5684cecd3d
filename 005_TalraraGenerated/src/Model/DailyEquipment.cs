/*
 * Models one equipment entry (name, count and a working/idle/broken state, plus optional hours and
 * note) and converts it to and from a JSON object. State is an enum mapped to lowercase JSON
 * strings by three static helpers, which the converter uses on both read and write. Optional hours
 * and note are held in Option wrappers so absent and assigned values stay distinct: Read fills
 * only the properties present, and WriteProperties writes optional ones only when set. Presence
 * and null are enforced during conversion, while the name, count, hours and note limits are
 * checked only by IValidatableObject.Validate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// DailyEquipment
    /// </summary>
    public class DailyEquipment : IValidatableObject
    {
        /// <summary>
        /// Defines State
        /// </summary>
        public enum StateEnum
        {
            /// <summary>
            /// Enum Working for value: working
            /// </summary>
            Working = 1,

            /// <summary>
            /// Enum Idle for value: idle
            /// </summary>
            Idle = 2,

            /// <summary>
            /// Enum Broken for value: broken
            /// </summary>
            Broken = 3

        }

        /// <summary>
        /// Returns a <see cref="StateEnum"/>
        /// </summary>
        public static StateEnum StateEnumFromString(string value)
        {
            // Matches with string.Equals, which is ordinal and case-sensitive, so "Working" or "
            // idle" fall through to the NotImplementedException; value must not be null because
            // Equals is called on it.
            if (value.Equals("working"))
                return StateEnum.Working;

            if (value.Equals("idle"))
                return StateEnum.Idle;

            if (value.Equals("broken"))
                return StateEnum.Broken;

            throw new NotImplementedException($"Could not convert value to type StateEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="StateEnum?"/>
        /// </summary>
        public static StateEnum? StateEnumFromStringOrDefault(string value)
        {
            // Same comparisons as StateEnumFromString, but an unknown string returns null instead
            // of throwing; the converter's Read turns that null into its own JsonException.
            if (value.Equals("working"))
                return StateEnum.Working;

            if (value.Equals("idle"))
                return StateEnum.Idle;

            if (value.Equals("broken"))
                return StateEnum.Broken;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="StateEnum"/> to the json value
        /// </summary>
        public static string StateEnumToJsonValue(StateEnum value)
        {
            // Inverse of the parsers. Members start at 1, so the enum's default value 0, or any
            // other cast number such as (StateEnum)7, reaches the NotImplementedException.
            if (value == StateEnum.Working)
                return "working";

            if (value == StateEnum.Idle)
                return "idle";

            if (value == StateEnum.Broken)
                return "broken";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public StateEnum State { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyEquipment" /> class.
        /// </summary>
        [JsonConstructor]
        public DailyEquipment(string name, int count, StateEnum state, Option<string> hours = default, Option<string> note = default)
        {
            // Count and state are value types and so always hold a value; name is stored as given,
            // and a null name is rejected only when WriteProperties runs.
            Name = name;
            Count = count;
            State = state;
            // The Options are kept as passed; an omitted hours or note stays unset and is left out
            // when serialized.
            HoursOption = hours;
            NoteOption = note;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [JsonPropertyName("count")]
        public int Count { get; set; }

        /// <summary>
        /// Used to track the state of Hours
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> HoursOption { get; private set; }

        /// <summary>
        /// Gets or Sets Hours
        /// </summary>
        [JsonPropertyName("hours")]
        public string Hours { get { return this.HoursOption.Value; } set { this.HoursOption = new(value); } }

        /// <summary>
        /// Used to track the state of Note
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string Note { get { return this.NoteOption.Value; } set { this.NoteOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Count prints as a number and State by its enum member name (e.g. Working), not its
            // lowercase JSON form; null strings append nothing after their label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class DailyEquipment {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  Hours: ").Append(Hours).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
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
            // Results are yielded lazily and independently of each other; up to 120 characters
            // pass, 121 fail, and a null name skips the check.
            if (this.Name != null && this.Name.Length > 120)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be less than 120.", new [] { "Name" });
            }

            // Count (int) maximum
            if (this.Count > (int)500)
            {
                // Count must lie in 0..500 inclusive: 500 passes, 501 yields this result and -1
                // yields the one below; a single value can break only one of the two bounds.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Count, must be a value less than or equal to 500.", new [] { "Count" });
            }

            // Count (int) minimum
            if (this.Count < (int)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Count, must be a value greater than or equal to 0.", new [] { "Count" });
            }

            // Hours (string) pattern
            Regex regexHours = new Regex(@"^\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // The pattern allows no sign: "8" and "7.5" match, while "-2", "7." and "7h" fail. A
            // null value is skipped because only a non-null Value is tested.
            if (this.HoursOption.Value != null && !regexHours.Match(this.HoursOption.Value).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Hours, must match a pattern of " + regexHours, new [] { "Hours" });
            }

            // Note allows up to 300 characters inclusive.
            if (this.Note != null && this.Note.Length > 300)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 300.", new [] { "Note" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A Converter for <see cref="DailyEquipment"/>
    /// </summary>
    public class DailyEquipmentJsonConverter : JsonConverter<DailyEquipment>
    {
        /// <summary>
        /// Deserializes json to <see cref="DailyEquipment"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override DailyEquipment Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembers the start depth so the loop can find its own closing token and read only
            // properties one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Count and state use nullable types so a JSON null can be held in a set Option and
            // reported after the loop as not nullable, separately from a missing property.
            Option<string> name = default;
            Option<int?> count = default;
            Option<DailyEquipment.StateEnum?> state = default;
            Option<string> hours = default;
            Option<string> note = default;

            while (utf8JsonReader.Read())
            {
                // The loop ends at the closing token found at the start depth; nested containers
                // close at greater depths and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct properties, one level below the start, are read; values of unknown
                // properties, nested or not, are walked past token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "name":
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "count":
                            // A JSON null becomes a set Option holding null; any other token goes
                            // to GetInt32, which throws for a string, for a non-integer such as
                            // 2.5, or for a number outside the Int32 range.
                            count = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "state":
                            string? stateRawValue = utf8JsonReader.GetString();
                            // A JSON null state leaves state unset, because continue skips the
                            // assignment, so the missing-property ArgumentException below fires
                            // rather than the not-nullable one.
                            if (stateRawValue == null)
                                continue;
                            DailyEquipment.StateEnum? stateParsedValue = DailyEquipment.StateEnumFromStringOrDefault(stateRawValue);
                            // A string that is not exactly "working", "idle" or "broken", e.g.
                            // "Idle" or "off", ends reading with a JsonException.
                            if (stateParsedValue == null)
                                throw new JsonException();
                            state = new Option<DailyEquipment.StateEnum?>(stateParsedValue);
                            break;
                        case "hours":
                            // GetString gives null for a JSON null and throws for non-string
                            // tokens; a repeated property keeps its last value.
                            hours = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "note":
                            note = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Required checks run in the order name, count, state, so only the first missing one
            // is reported.
            if (!name.IsSet)
                throw new ArgumentException("Property is required for class DailyEquipment.", nameof(name));

            if (!count.IsSet)
                throw new ArgumentException("Property is required for class DailyEquipment.", nameof(count));

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class DailyEquipment.", nameof(state));

            // Present but null values are rejected with ArgumentNullException, the optional hours
            // and note included; omitting those two is accepted.
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class DailyEquipment.");

            if (count.IsSet && count.Value == null)
                throw new ArgumentNullException(nameof(count), "Property is not nullable for class DailyEquipment.");

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class DailyEquipment.");

            if (hours.IsSet && hours.Value == null)
                throw new ArgumentNullException(nameof(hours), "Property is not nullable for class DailyEquipment.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class DailyEquipment.");

            // The double unwrap takes the int and the enum out of their Option and Nullable
            // wrappers; the checks above ensure both hold values.
            return new DailyEquipment(name.Value!, count.Value!.Value!, state.Value!.Value!, hours, note);
        }

        /// <summary>
        /// Serializes a <see cref="DailyEquipment"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyEquipment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DailyEquipment dailyEquipment, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            // Write supplies the braces; WriteProperties writes only the members, so it can also
            // be used inside an object the caller has already opened.
            WriteProperties(writer, dailyEquipment, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="DailyEquipment"/> using camelCase formatting
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyEquipment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DailyEquipment dailyEquipment, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only nulls are rejected; Validate's limits are not applied, so a Count of 900 or
            // hours of "abc" is written unchanged. Count and State need no null check as value
            // types.
            if (dailyEquipment.Name == null)
                throw new ArgumentNullException(nameof(dailyEquipment.Name), "Property is required for class DailyEquipment.");

            // Assigning null through the Hours or Note setter marks its Option as set, which makes
            // this throw; leaving the property unassigned simply omits it.
            if (dailyEquipment.HoursOption.IsSet && dailyEquipment.Hours == null)
                throw new ArgumentNullException(nameof(dailyEquipment.Hours), "Property is required for class DailyEquipment.");

            if (dailyEquipment.NoteOption.IsSet && dailyEquipment.Note == null)
                throw new ArgumentNullException(nameof(dailyEquipment.Note), "Property is required for class DailyEquipment.");

            writer.WriteString("name", dailyEquipment.Name);
            writer.WriteNumber("count", dailyEquipment.Count);
            // The enum is written as its lowercase string, e.g. Broken as "broken"; a value
            // outside the three members throws here, after name and count have already gone to the
            // writer.
            string stateRawValue = DailyEquipment.StateEnumToJsonValue(dailyEquipment.State);
            writer.WriteString("state", stateRawValue);

            // Unset optional properties are omitted rather than written as null.
            if (dailyEquipment.HoursOption.IsSet)
                writer.WriteString("hours", dailyEquipment.Hours);

            if (dailyEquipment.NoteOption.IsSet)
                writer.WriteString("note", dailyEquipment.Note);
        }
    }
}
