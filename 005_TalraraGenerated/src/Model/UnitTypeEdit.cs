/*
 * Models one existing unit type entry, which UnitTypesReplace collects in a list, together with
 * its System.Text.Json converter. Read collects each recognised member of one JSON object into a
 * Client.Option. It throws when name, builtAreaM2, floors or count is missing, and throws for an
 * explicit null in any field. It then builds the instance with id, plotAreaM2 and sectorNodeId
 * still wrapped. Write mirrors this: the four required members are always emitted and the three
 * optional ones only when their Option is set, so absence survives a read-then-write. Validate
 * applies length, pattern and range rules separately and places no rule on id or sectorNodeId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Existing unit row for subset save.
    /// </summary>
    public class UnitTypeEdit : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitTypeEdit" /> class.
        /// </summary>
        /// <param name="name">name (required).</param>
        /// <param name="builtAreaM2">Numeric string, up to 3 decimal places. (required).</param>
        /// <param name="floors">floors (required).</param>
        /// <param name="count">count (required).</param>
        /// <param name="id">Required for existing block unit types..</param>
        /// <param name="plotAreaM2">Numeric string, up to 3 decimal places..</param>
        /// <param name="sectorNodeId">Required for existing villa unit types..</param>
        [JsonConstructor]
        public UnitTypeEdit(string name, string builtAreaM2, int floors, int count, Client.Option<string> id = default, Client.Option<string> plotAreaM2 = default, Client.Option<string> sectorNodeId = default)
        {
            // No argument is checked here. Validate skips a null Name or BuiltAreaM2, and only
            // WriteProperties refuses them.
            Name = name;
            BuiltAreaM2 = builtAreaM2;
            Floors = floors;
            Count = count;
            // The three Options are stored as passed. An omitted argument stays default(Option),
            // the state Read begins with, so Write leaves that member out. Assigning Id,
            // PlotAreaM2 or SectorNodeId later through their setters replaces the Option with a
            // new one wrapping the value.
            IdOption = id;
            PlotAreaM2Option = plotAreaM2;
            SectorNodeIdOption = sectorNodeId;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Numeric string, up to 3 decimal places.
        /// </summary>
        /// <value>Numeric string, up to 3 decimal places.</value>
        [JsonPropertyName("builtAreaM2")]
        public string BuiltAreaM2 { get; set; }

        /// <summary>
        /// Gets or Sets Floors
        /// </summary>
        [JsonPropertyName("floors")]
        public int Floors { get; set; }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [JsonPropertyName("count")]
        public int Count { get; set; }

        /// <summary>
        /// Used to track the state of Id
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> IdOption { get; private set; }
        /// <summary>
        /// Required for existing block unit types.
        /// </summary>
        /// <value>Required for existing block unit types.</value>
        [JsonPropertyName("id")]
        public string Id { get { return this.IdOption.Value; } set { this.IdOption = new Client.Option<string>(value); } }

        /// <summary>
        /// Used to track the state of PlotAreaM2
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> PlotAreaM2Option { get; private set; }
        /// <summary>
        /// Numeric string, up to 3 decimal places.
        /// </summary>
        /// <value>Numeric string, up to 3 decimal places.</value>
        [JsonPropertyName("plotAreaM2")]
        public string PlotAreaM2 { get { return this.PlotAreaM2Option.Value; } set { this.PlotAreaM2Option = new Client.Option<string>(value); } }

        /// <summary>
        /// Used to track the state of SectorNodeId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string> SectorNodeIdOption { get; private set; }
        /// <summary>
        /// Required for existing villa unit types.
        /// </summary>
        /// <value>Required for existing villa unit types.</value>
        [JsonPropertyName("sectorNodeId")]
        public string SectorNodeId { get { return this.SectorNodeIdOption.Value; } set { this.SectorNodeIdOption = new Client.Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null or unset strings append nothing. An edit with no id, for example, prints "Id: "
            // followed directly by a newline.
            StringBuilder sb = new StringBuilder();
            sb.Append("class UnitTypeEdit {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  BuiltAreaM2: ").Append(BuiltAreaM2).Append("\n");
            sb.Append("  Floors: ").Append(Floors).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  PlotAreaM2: ").Append(PlotAreaM2).Append("\n");
            sb.Append("  SectorNodeId: ").Append(SectorNodeId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Rules are independent and each failure yields its own result, so a full enumeration
            // returns every failing rule. Name must be 1 to 120 characters when present: 120
            // passes and 121 fails.
            if (this.Name != null && this.Name.Length > 120)
            {
                yield return new ValidationResult("Invalid value for Name, length must be less than 120.", new [] { "Name" });
            }

            // A length below 1 is only possible for the empty string.
            if (this.Name != null && this.Name.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Name, length must be greater than 1.", new [] { "Name" });
            }

            // 16 is the longest string the pattern can accept (12 digits, a dot and 3 decimals). A
            // 17-digit string therefore gets both this result and the pattern result.
            if (this.BuiltAreaM2 != null && this.BuiltAreaM2.Length > 16)
            {
                yield return new ValidationResult("Invalid value for BuiltAreaM2, length must be less than 16.", new [] { "BuiltAreaM2" });
            }

            // BuiltAreaM2 (string) pattern
            if (this.BuiltAreaM2 != null)
            {
                // Requires 1 to 12 integer digits, optionally followed by a dot and 1 to 3 digits.
                // '64', '64.0' and '64.125' pass; '64.1250', '64.', '+64' and ' 64' fail, as do
                // grouping separators.
                Regex regexBuiltAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
                if (!regexBuiltAreaM2.Match(this.BuiltAreaM2).Success)
                {
                    // The Regex object appended to the message prints as its pattern text.
                    yield return new ValidationResult("Invalid value for BuiltAreaM2, must match a pattern of " + regexBuiltAreaM2, new [] { "BuiltAreaM2" });
                }
            }

            // The accepted range for Floors is 1 through 20. A value of 0, which is also what an
            // int never assigned holds, fails the lower bound.
            if (this.Floors > (int)20)
            {
                yield return new ValidationResult("Invalid value for Floors, must be a value less than or equal to 20.", new [] { "Floors" });
            }

            if (this.Floors < (int)1)
            {
                yield return new ValidationResult("Invalid value for Floors, must be a value greater than or equal to 1.", new [] { "Floors" });
            }

            // The accepted range for Count is 1 through 2000: 1500 passes and 0 yields one result.
            if (this.Count > (int)2000)
            {
                yield return new ValidationResult("Invalid value for Count, must be a value less than or equal to 2000.", new [] { "Count" });
            }

            if (this.Count < (int)1)
            {
                yield return new ValidationResult("Invalid value for Count, must be a value greater than or equal to 1.", new [] { "Count" });
            }

            // PlotAreaM2 follows the BuiltAreaM2 limits but only when non-null, so an unset plot
            // area, or one set to null, yields nothing.
            if (this.PlotAreaM2 != null && this.PlotAreaM2.Length > 16)
            {
                yield return new ValidationResult("Invalid value for PlotAreaM2, length must be less than 16.", new [] { "PlotAreaM2" });
            }

            // PlotAreaM2 (string) pattern
            if (this.PlotAreaM2Option.Value != null)
            {
                // Uses the same expression as BuiltAreaM2: '300' passes and '300.1234' fails.
                Regex regexPlotAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
                if (this.PlotAreaM2Option.Value != null && !regexPlotAreaM2.Match(this.PlotAreaM2Option.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for PlotAreaM2, must match a pattern of " + regexPlotAreaM2, new [] { "PlotAreaM2" });
                }
            }

            // Id and SectorNodeId have no rules here, so any string passes, including an empty
            // one.
            yield break;
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="UnitTypeEdit" />
    /// </summary>
    public class UnitTypeEditJsonConverter : JsonConverter<UnitTypeEdit>
    {
        /// <summary>
        /// Deserializes json to <see cref="UnitTypeEdit" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override UnitTypeEdit Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembered so the loop can tell this object's own members (one level deeper) and its
            // closing brace (same level) apart from tokens of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Null or scalar input throws JsonException before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // With an array start, elements sit one level deeper and any object properties inside
            // them two levels deeper. Nothing matches, so the missing-name check throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset. floors and count use int? so a JSON null is held and
            // reported as a null error instead of failing inside GetInt32.
            Client.Option<string> name = default;
            Client.Option<string> builtAreaM2 = default;
            Client.Option<int?> floors = default;
            Client.Option<int?> count = default;
            Client.Option<string> id = default;
            Client.Option<string> plotAreaM2 = default;
            Client.Option<string> sectorNodeId = default;

            // Stops at the matching EndObject or EndArray, or when Read returns false.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test limits matching to direct members. A name key inside a nested
                // object under an unknown member sits at a deeper level and is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves onto the value. Scalar values are then read in place by the switch,
                    // while an object or array value under an unknown name is stepped through by
                    // later iterations.
                    utf8JsonReader.Read();

                    // Duplicate keys are not detected: each assignment replaces the Option, so the
                    // last value wins.
                    switch (propertyName)
                    {
                        case "name":
                            name = new Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "builtAreaM2":
                            builtAreaM2 = new Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "floors":
                            // GetInt32 needs a JSON number that fits an int. A quoted "4" throws
                            // InvalidOperationException, while 4.5 or 3000000000 throws
                            // FormatException.
                            floors = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "count":
                            count = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "id":
                            // id and sectorNodeId are read as strings, so an unquoted numeric id
                            // such as 42 makes GetString throw InvalidOperationException.
                            id = new Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "plotAreaM2":
                            plotAreaM2 = new Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "sectorNodeId":
                            sectorNodeId = new Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all four required fields before any null check. Input that
            // lacks count and has name set to null therefore reports count first.
            if (name.IsSet == false)
                throw new ArgumentException("Property is required for class UnitTypeEdit.", nameof(name));

            if (builtAreaM2.IsSet == false)
                throw new ArgumentException("Property is required for class UnitTypeEdit.", nameof(builtAreaM2));

            if (floors.IsSet == false)
                throw new ArgumentException("Property is required for class UnitTypeEdit.", nameof(floors));

            if (count.IsSet == false)
                throw new ArgumentException("Property is required for class UnitTypeEdit.", nameof(count));

            // Null is refused for every field, optional ones included. id, plotAreaM2 or
            // sectorNodeId may be omitted but not sent as null.
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class UnitTypeEdit.");

            if (builtAreaM2.IsSet && builtAreaM2.Value == null)
                throw new ArgumentNullException(nameof(builtAreaM2), "Property is not nullable for class UnitTypeEdit.");

            if (floors.IsSet && floors.Value == null)
                throw new ArgumentNullException(nameof(floors), "Property is not nullable for class UnitTypeEdit.");

            if (count.IsSet && count.Value == null)
                throw new ArgumentNullException(nameof(count), "Property is not nullable for class UnitTypeEdit.");

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class UnitTypeEdit.");

            if (plotAreaM2.IsSet && plotAreaM2.Value == null)
                throw new ArgumentNullException(nameof(plotAreaM2), "Property is not nullable for class UnitTypeEdit.");

            if (sectorNodeId.IsSet && sectorNodeId.Value == null)
                throw new ArgumentNullException(nameof(sectorNodeId), "Property is not nullable for class UnitTypeEdit.");

            // The double Value on floors and count is safe after the checks above. The optional
            // Options pass through unchanged, so Write reproduces which of them were present.
            return new UnitTypeEdit(name.Value, builtAreaM2.Value, floors.Value.Value, count.Value.Value, id, plotAreaM2, sectorNodeId);
        }

        /// <summary>
        /// Serializes a <see cref="UnitTypeEdit" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="unitTypeEdit"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UnitTypeEdit unitTypeEdit, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only members, so it depends on Write or another caller having
            // opened the object first.
            writer.WriteStartObject();

            WriteProperties(writer, unitTypeEdit, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UnitTypeEdit" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="unitTypeEdit"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UnitTypeEdit unitTypeEdit, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks come before the first member, so a rejected instance leaves nothing
            // written by this method.
            if (unitTypeEdit.Name == null)
                throw new ArgumentNullException(nameof(unitTypeEdit.Name), "Property is required for class UnitTypeEdit.");

            if (unitTypeEdit.BuiltAreaM2 == null)
                throw new ArgumentNullException(nameof(unitTypeEdit.BuiltAreaM2), "Property is required for class UnitTypeEdit.");

            // For each optional string, a set-but-null value throws, while an unset one is fine
            // and is skipped when writing.
            if (unitTypeEdit.IdOption.IsSet && unitTypeEdit.Id == null)
                throw new ArgumentNullException(nameof(unitTypeEdit.Id), "Property is required for class UnitTypeEdit.");

            if (unitTypeEdit.PlotAreaM2Option.IsSet && unitTypeEdit.PlotAreaM2 == null)
                throw new ArgumentNullException(nameof(unitTypeEdit.PlotAreaM2), "Property is required for class UnitTypeEdit.");

            if (unitTypeEdit.SectorNodeIdOption.IsSet && unitTypeEdit.SectorNodeId == null)
                throw new ArgumentNullException(nameof(unitTypeEdit.SectorNodeId), "Property is required for class UnitTypeEdit.");

            writer.WriteString("name", unitTypeEdit.Name);
            writer.WriteString("builtAreaM2", unitTypeEdit.BuiltAreaM2);
            // Ints are written without range checks; validation is separate and is not called
            // here.
            writer.WriteNumber("floors", unitTypeEdit.Floors);
            writer.WriteNumber("count", unitTypeEdit.Count);

            // Member order in the output is fixed: the four required members, then id, plotAreaM2
            // and sectorNodeId when present.
            if (unitTypeEdit.IdOption.IsSet)
                writer.WriteString("id", unitTypeEdit.Id);

            if (unitTypeEdit.PlotAreaM2Option.IsSet)
                writer.WriteString("plotAreaM2", unitTypeEdit.PlotAreaM2);

            if (unitTypeEdit.SectorNodeIdOption.IsSet)
                writer.WriteString("sectorNodeId", unitTypeEdit.SectorNodeId);
        }
    }
}
