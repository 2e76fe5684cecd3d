/*
 * Defines the request body for adding a new unit type and its System.Text.Json converter. Read
 * walks the tokens of one JSON object and records each recognised member in a Client.Option, which
 * keeps "absent" separate from "present". It then enforces the presence and non-null rules and
 * passes the two optional Options into the constructor unchanged. Write always emits the four
 * required members and emits plotAreaM2 or sector only when their Option is set, so a field
 * missing from the input is also missing after a read-then-write. Length, pattern and range rules
 * are reported only by Validate, which the converter never calls.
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
    /// Draft unit row for adding unit types below project depth.
    /// </summary>
    public class UnitTypeDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitTypeDraft" /> class.
        /// </summary>
        /// <param name="name">name.</param>
        /// <param name="builtAreaM2">Numeric string, up to 3 decimal places. (required).</param>
        /// <param name="floors">floors (required).</param>
        /// <param name="count">count (required).</param>
        /// <param name="plotAreaM2">Numeric string, up to 3 decimal places..</param>
        /// <param name="sector">sector.</param>
        [JsonConstructor]
        public UnitTypeDraft(string name, string builtAreaM2, int floors, int count, Client.Option<string> plotAreaM2 = default, Client.Option<int?> sector = default)
        {
            // Required values are stored without any check. Validate skips a null Name or
            // BuiltAreaM2, and only WriteProperties rejects them.
            Name = name;
            BuiltAreaM2 = builtAreaM2;
            Floors = floors;
            Count = count;
            // The Options are kept as passed. An omitted argument stays default(Option), the same
            // state Read starts each field from, so Write then leaves plotAreaM2 or sector out of
            // the JSON.
            PlotAreaM2Option = plotAreaM2;
            SectorOption = sector;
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
        /// Used to track the state of Sector
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<int?> SectorOption { get; private set; }
        /// <summary>
        /// Gets or Sets Sector
        /// </summary>
        [JsonPropertyName("sector")]
        public int? Sector { get { return this.SectorOption.Value; } set { this.SectorOption = new Client.Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null strings and an unset or null Sector append nothing, so those fields print as an
            // empty value after their label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class UnitTypeDraft {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  BuiltAreaM2: ").Append(BuiltAreaM2).Append("\n");
            sb.Append("  Floors: ").Append(Floors).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            // PlotAreaM2 reads through its Option and gives the Value whether or not the Option
            // was ever set.
            sb.Append("  PlotAreaM2: ").Append(PlotAreaM2).Append("\n");
            sb.Append("  Sector: ").Append(Sector).Append("\n");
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
            // Every rule is checked on its own and each failure is yielded, so one instance can
            // produce several results. Name must be 1 to 120 characters when present: 120 passes
            // and 121 fails. A null Name skips both length rules.
            if (this.Name != null && this.Name.Length > 120)
            {
                yield return new ValidationResult("Invalid value for Name, length must be less than 120.", new [] { "Name" });
            }

            // A length below 1 can only mean the empty string.
            if (this.Name != null && this.Name.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Name, length must be greater than 1.", new [] { "Name" });
            }

            // The pattern below already caps a match at 16 characters (12 digits, a dot and 3
            // decimals). A 17-character value therefore fails both checks and yields two results.
            if (this.BuiltAreaM2 != null && this.BuiltAreaM2.Length > 16)
            {
                yield return new ValidationResult("Invalid value for BuiltAreaM2, length must be less than 16.", new [] { "BuiltAreaM2" });
            }

            // BuiltAreaM2 (string) pattern
            if (this.BuiltAreaM2 != null)
            {
                // Accepts 1 to 12 integer digits, optionally followed by a dot and 1 to 3
                // decimals. '85', '120.5' and '999999999999.999' pass; '120.', '.5', '1,5', '-3'
                // and '1e3' fail.
                Regex regexBuiltAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
                if (!regexBuiltAreaM2.Match(this.BuiltAreaM2).Success)
                {
                    // Appending the Regex object uses its ToString, which returns the pattern
                    // text, so the message quotes the expression itself.
                    yield return new ValidationResult("Invalid value for BuiltAreaM2, must match a pattern of " + regexBuiltAreaM2, new [] { "BuiltAreaM2" });
                }
            }

            // Floors must be 1 to 20 inclusive. A value of 21 triggers only this result, and 0
            // triggers only the lower-bound result.
            if (this.Floors > (int)20)
            {
                yield return new ValidationResult("Invalid value for Floors, must be a value less than or equal to 20.", new [] { "Floors" });
            }

            if (this.Floors < (int)1)
            {
                yield return new ValidationResult("Invalid value for Floors, must be a value greater than or equal to 1.", new [] { "Floors" });
            }

            // Count must be 1 to 2000 inclusive, so 2000 passes and 2001 yields one result.
            if (this.Count > (int)2000)
            {
                yield return new ValidationResult("Invalid value for Count, must be a value less than or equal to 2000.", new [] { "Count" });
            }

            if (this.Count < (int)1)
            {
                yield return new ValidationResult("Invalid value for Count, must be a value greater than or equal to 1.", new [] { "Count" });
            }

            // Uses the same limits as BuiltAreaM2. A null value, whether never set or set to null,
            // skips both this check and the pattern check.
            if (this.PlotAreaM2 != null && this.PlotAreaM2.Length > 16)
            {
                yield return new ValidationResult("Invalid value for PlotAreaM2, length must be less than 16.", new [] { "PlotAreaM2" });
            }

            // PlotAreaM2 (string) pattern
            if (this.PlotAreaM2Option.Value != null)
            {
                // Uses the same expression as BuiltAreaM2: '450.25' passes and '450.2500' fails
                // for having four decimals.
                Regex regexPlotAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
                if (this.PlotAreaM2Option.Value != null && !regexPlotAreaM2.Match(this.PlotAreaM2Option.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for PlotAreaM2, must match a pattern of " + regexPlotAreaM2, new [] { "PlotAreaM2" });
                }
            }

            // Sector is checked only when its Option is set, with an allowed range of 0 to 11: 12
            // or -1 each give one result. A sector set to null also passes, because a lifted
            // comparison with null is false.
            if (this.SectorOption.IsSet && this.SectorOption.Value > (int)11)
            {
                yield return new ValidationResult("Invalid value for Sector, must be a value less than or equal to 11.", new [] { "Sector" });
            }

            if (this.SectorOption.IsSet && this.SectorOption.Value < (int)0)
            {
                yield return new ValidationResult("Invalid value for Sector, must be a value greater than or equal to 0.", new [] { "Sector" });
            }

            // An instance that meets every rule yields an empty sequence.
            yield break;
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="UnitTypeDraft" />
    /// </summary>
    public class UnitTypeDraftJsonConverter : JsonConverter<UnitTypeDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="UnitTypeDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override UnitTypeDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's own property names sit one level deeper,
            // and its closing token returns to this depth, which lets the loop ignore members of
            // nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token when the converter is called. Any
            // other token, such as null or a string, fails with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // An array start is also accepted. Its elements are one level deeper and their
            // properties two levels deeper, so no property passes the depth test and the required
            // check then throws ArgumentException for name.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset. floors and count use int? so that a JSON null can be
            // recorded instead of failing inside GetInt32.
            Client.Option<string> name = default;
            Client.Option<string> builtAreaM2 = default;
            Client.Option<int?> floors = default;
            Client.Option<int?> count = default;
            Client.Option<string> plotAreaM2 = default;
            Client.Option<int?> sector = default;

            // Reads token by token until the matching closing token; the loop also ends if Read
            // returns false.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are this object's own members. A
                // name inside a nested value fails this test and is passed over while the loop
                // reads through that value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value token, which the switch reads
                    // in place.
                    utf8JsonReader.Read();

                    // A repeated property replaces the earlier Option, so the last occurrence
                    // wins. An unknown name falls to default, and if its value is an object or
                    // array, later iterations walk through it without effect.
                    switch (propertyName)
                    {
                        case "name":
                            // GetString returns null for a JSON null, which records a set-but-null
                            // Option that is rejected below. A number or boolean here makes
                            // GetString throw InvalidOperationException.
                            name = new Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "builtAreaM2":
                            builtAreaM2 = new Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "floors":
                            // A JSON null is stored as a null int?. Otherwise GetInt32 must
                            // succeed: a quoted "3" throws InvalidOperationException, and 2.5 or a
                            // number beyond int range throws FormatException.
                            floors = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "count":
                            count = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "plotAreaM2":
                            plotAreaM2 = new Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "sector":
                            sector = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All missing-field checks run before any null check. For {"name":null}, the error is
            // therefore ArgumentException for builtAreaM2, not ArgumentNullException for name.
            if (name.IsSet == false)
                throw new ArgumentException("Property is required for class UnitTypeDraft.", nameof(name));

            if (builtAreaM2.IsSet == false)
                throw new ArgumentException("Property is required for class UnitTypeDraft.", nameof(builtAreaM2));

            if (floors.IsSet == false)
                throw new ArgumentException("Property is required for class UnitTypeDraft.", nameof(floors));

            if (count.IsSet == false)
                throw new ArgumentException("Property is required for class UnitTypeDraft.", nameof(count));

            // Explicit nulls are refused for every field, including the optional plotAreaM2 and
            // sector. An optional field may be absent but never null.
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class UnitTypeDraft.");

            if (builtAreaM2.IsSet && builtAreaM2.Value == null)
                throw new ArgumentNullException(nameof(builtAreaM2), "Property is not nullable for class UnitTypeDraft.");

            if (floors.IsSet && floors.Value == null)
                throw new ArgumentNullException(nameof(floors), "Property is not nullable for class UnitTypeDraft.");

            if (count.IsSet && count.Value == null)
                throw new ArgumentNullException(nameof(count), "Property is not nullable for class UnitTypeDraft.");

            if (plotAreaM2.IsSet && plotAreaM2.Value == null)
                throw new ArgumentNullException(nameof(plotAreaM2), "Property is not nullable for class UnitTypeDraft.");

            if (sector.IsSet && sector.Value == null)
                throw new ArgumentNullException(nameof(sector), "Property is not nullable for class UnitTypeDraft.");

            // floors and count are unwrapped twice (Option, then nullable), which the checks above
            // make safe. The two optional Options go in unchanged, so the writer knows whether
            // they were present.
            return new UnitTypeDraft(name.Value, builtAreaM2.Value, floors.Value.Value, count.Value.Value, plotAreaM2, sector);
        }

        /// <summary>
        /// Serializes a <see cref="UnitTypeDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="unitTypeDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UnitTypeDraft unitTypeDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces and WriteProperties writes only the members, so
            // WriteProperties needs an object already open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, unitTypeDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UnitTypeDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="unitTypeDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UnitTypeDraft unitTypeDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before anything is written, so a null Name or BuiltAreaM2 throws
            // without emitting any member. Floors and Count are ints and need no null check.
            if (unitTypeDraft.Name == null)
                throw new ArgumentNullException(nameof(unitTypeDraft.Name), "Property is required for class UnitTypeDraft.");

            if (unitTypeDraft.BuiltAreaM2 == null)
                throw new ArgumentNullException(nameof(unitTypeDraft.BuiltAreaM2), "Property is required for class UnitTypeDraft.");

            // An optional string is rejected only when set to null; when left unset it is simply
            // omitted below.
            if (unitTypeDraft.PlotAreaM2Option.IsSet && unitTypeDraft.PlotAreaM2 == null)
                throw new ArgumentNullException(nameof(unitTypeDraft.PlotAreaM2), "Property is required for class UnitTypeDraft.");

            writer.WriteString("name", unitTypeDraft.Name);
            writer.WriteString("builtAreaM2", unitTypeDraft.BuiltAreaM2);
            // Floors and Count are written as numbers whatever their value, including 0 or
            // out-of-range values, since Validate is not called here.
            writer.WriteNumber("floors", unitTypeDraft.Floors);
            writer.WriteNumber("count", unitTypeDraft.Count);

            if (unitTypeDraft.PlotAreaM2Option.IsSet)
                writer.WriteString("plotAreaM2", unitTypeDraft.PlotAreaM2);

            // When SectorOption is set, Sector.Value is read. A sector assigned null makes this
            // throw InvalidOperationException after the earlier members have already been written.
            if (unitTypeDraft.SectorOption.IsSet)
                writer.WriteNumber("sector", unitTypeDraft.Sector.Value);
        }
    }
}
