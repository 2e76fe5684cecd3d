using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;
using OpenAPIClientUtils = Talrara.Generated.Client.ClientUtils;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// DailyLogDraft
    /// </summary>
    public class DailyLogDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DailyLogDraft" /> class.
        /// </summary>
        /// <param name="varVersion">varVersion</param>
        /// <param name="weather">weather</param>
        /// <param name="tempC">Free text, e.g. &#x27;34&#x27;, &#x27;28.5&#x27;, &#x27;-2&#x27;. Order of magnitude ~Â°C.</param>
        /// <param name="wind">Free text, e.g. &#x27;8 m/s NE&#x27;, &#x27;light breeze&#x27;.</param>
        /// <param name="manpower">manpower</param>
        /// <param name="equipment">equipment</param>
        /// <param name="work">work</param>
        /// <param name="notes">notes</param>
        /// <param name="deliveries">deliveries</param>
        /// <param name="pours">pours</param>
        [JsonConstructor]
        public DailyLogDraft(Option<int?> varVersion = default, Option<DailyWeather?> weather = default, Option<string> tempC = default, Option<string> wind = default, Option<List<DailyManpower>> manpower = default, Option<List<DailyEquipment>> equipment = default, Option<List<DailyWork>> work = default, Option<string> notes = default, Option<List<DailyDelivery>> deliveries = default, Option<List<DailyPour>> pours = default)
        {
            // Each argument is stored as its Option wrapper, so a field left at default stays
            // unset and is later skipped by WriteProperties, while a field passed explicitly is
            // sent even when its value is null.
            VarVersionOption = varVersion;
            WeatherOption = weather;
            TempCOption = tempC;
            WindOption = wind;
            ManpowerOption = manpower;
            EquipmentOption = equipment;
            WorkOption = work;
            NotesOption = notes;
            DeliveriesOption = deliveries;
            PoursOption = pours;
        }

        /// <summary>
        /// The Option behind Weather records whether the field was ever assigned; any write through
        /// the Weather setter, including null, marks it set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DailyWeather?> WeatherOption { get; private set; }

        /// <summary>
        /// Gets or Sets Weather
        /// </summary>
        [JsonPropertyName("weather")]
        public DailyWeather? Weather { get { return this.WeatherOption.Value; } set { this.WeatherOption = new(value); } }

        /// <summary>
        /// Version stamp. Server increments on save. Client echoes back on PUT.
        /// </summary>
        /// <value>Version stamp. Server increments on save. Client echoes back on PUT.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> VarVersionOption { get; private set; }

        /// <summary>
        /// Version stamp. Server increments on save. Client echoes back on PUT.
        /// </summary>
        /// <value>Version stamp. Server increments on save. Client echoes back on PUT.</value>
        [JsonPropertyName("version")]
        public int? VarVersion { get { return this.VarVersionOption.Value; } set { this.VarVersionOption = new(value); } }

        /// <summary>
        /// Free text, e.g. &#39;34&#39;, &#39;28.5&#39;, &#39;-2&#39;. Order of magnitude ~Â°C.
        /// </summary>
        /// <value>Free text, e.g. &#39;34&#39;, &#39;28.5&#39;, &#39;-2&#39;. Order of magnitude ~Â°C.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> TempCOption { get; private set; }

        /// <summary>
        /// Free text, e.g. &#39;34&#39;, &#39;28.5&#39;, &#39;-2&#39;. Order of magnitude ~Â°C.
        /// </summary>
        /// <value>Free text, e.g. &#39;34&#39;, &#39;28.5&#39;, &#39;-2&#39;. Order of magnitude ~Â°C.</value>
        [JsonPropertyName("tempC")]
        public string TempC { get { return this.TempCOption.Value; } set { this.TempCOption = new(value); } }

        /// <summary>
        /// Free text, e.g. &#39;8 m/s NE&#39;, &#39;light breeze&#39;.
        /// </summary>
        /// <value>Free text, e.g. &#39;8 m/s NE&#39;, &#39;light breeze&#39;.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> WindOption { get; private set; }

        /// <summary>
        /// Free text, e.g. &#39;8 m/s NE&#39;, &#39;light breeze&#39;.
        /// </summary>
        /// <value>Free text, e.g. &#39;8 m/s NE&#39;, &#39;light breeze&#39;.</value>
        [JsonPropertyName("wind")]
        public string Wind { get { return this.WindOption.Value; } set { this.WindOption = new(value); } }

        /// <summary>
        /// ManpowerOption separates an absent list from an empty one: an empty list that was
        /// assigned is still written as [], while an unset one is left out of the JSON.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<DailyManpower>> ManpowerOption { get; private set; }

        /// <summary>
        /// Gets or Sets Manpower
        /// </summary>
        [JsonPropertyName("manpower")]
        public List<DailyManpower> Manpower { get { return this.ManpowerOption.Value; } set { this.ManpowerOption = new(value); } }

        /// <summary>
        /// EquipmentOption follows the same rule as ManpowerOption: an assigned empty list is
        /// written, an unassigned one is omitted.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<DailyEquipment>> EquipmentOption { get; private set; }

        /// <summary>
        /// Gets or Sets Equipment
        /// </summary>
        [JsonPropertyName("equipment")]
        public List<DailyEquipment> Equipment { get { return this.EquipmentOption.Value; } set { this.EquipmentOption = new(value); } }

        /// <summary>
        /// WorkOption follows the same rule: only lists that were assigned reach the JSON output.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<DailyWork>> WorkOption { get; private set; }

        /// <summary>
        /// Gets or Sets Work
        /// </summary>
        [JsonPropertyName("work")]
        public List<DailyWork> Work { get { return this.WorkOption.Value; } set { this.WorkOption = new(value); } }

        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NotesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [JsonPropertyName("notes")]
        public string Notes { get { return this.NotesOption.Value; } set { this.NotesOption = new(value); } }

        /// <summary>
        /// Truck arrivals with both ETA and recorded actual fields.
        /// </summary>
        /// <value>Truck arrivals with both ETA and recorded actual fields.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<DailyDelivery>> DeliveriesOption { get; private set; }

        /// <summary>
        /// Truck arrivals with both ETA and recorded actual fields.
        /// </summary>
        /// <value>Truck arrivals with both ETA and recorded actual fields.</value>
        [JsonPropertyName("deliveries")]
        public List<DailyDelivery> Deliveries { get { return this.DeliveriesOption.Value; } set { this.DeliveriesOption = new(value); } }

        /// <summary>
        /// Concrete pours recorded in the day. First-class because volume Ã— test results almost always appear in dispute discovery.
        /// </summary>
        /// <value>Concrete pours recorded in the day. First-class because volume Ã— test results almost always appear in dispute discovery.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<DailyPour>> PoursOption { get; private set; }

        /// <summary>
        /// Concrete pours recorded in the day. First-class because volume Ã— test results almost always appear in dispute discovery.
        /// </summary>
        /// <value>Concrete pours recorded in the day. First-class because volume Ã— test results almost always appear in dispute discovery.</value>
        [JsonPropertyName("pours")]
        public List<DailyPour> Pours { get { return this.PoursOption.Value; } set { this.PoursOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DailyLogDraft {\n");
            sb.Append("  VarVersion: ").Append(VarVersion).Append("\n");
            sb.Append("  Weather: ").Append(Weather).Append("\n");
            sb.Append("  TempC: ").Append(TempC).Append("\n");
            sb.Append("  Wind: ").Append(Wind).Append("\n");
            sb.Append("  Manpower: ").Append(Manpower).Append("\n");
            sb.Append("  Equipment: ").Append(Equipment).Append("\n");
            sb.Append("  Work: ").Append(Work).Append("\n");
            sb.Append("  Notes: ").Append(Notes).Append("\n");
            sb.Append("  Deliveries: ").Append(Deliveries).Append("\n");
            sb.Append("  Pours: ").Append(Pours).Append("\n");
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
            // Version is checked only once it has been set, so a new draft with no version passes.
            // A set null also passes, because null < 0 is false for a nullable int.
            if (this.VarVersionOption.IsSet && this.VarVersion < (int?)0)
            {
                yield return new ValidationResult("Invalid value for VarVersion, must be a value greater than or equal to 0.", [ "VarVersion" ]);
            }

            // TempC (string) pattern
            if (this.TempCOption.Value != null)
            {
                // This accepts an optional minus sign, whole digits and at most one decimal digit:
                // "34", "-2" and "28.5" match, while "28.55", "+3" and " 34" do not.
                Regex regexTempC = new Regex(@"^-?\d+(\.\d)?$", RegexOptions.CultureInvariant);
                if (false == regexTempC.Match(this.TempCOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for TempC, must match a pattern of " + regexTempC, new [] { "TempC" });
                }
            }

            // Wind (string) maxLength
            if (this.Wind != null && this.Wind.Length > 120)
            {
                // The message says "less than 120", but the check allows exactly 120 characters
                // and rejects 121 or more.
                yield return new ValidationResult("Invalid value for Wind, length must be less than 120.", [ "Wind" ]);
            }

            // Notes (string) maxLength
            if (this.Notes != null && this.Notes.Length > 4000)
            {
                // As with Wind, a length of exactly 4000 is accepted and only 4001 or more is
                // rejected.
                yield return new ValidationResult("Invalid value for Notes, length must be less than 4000.", [ "Notes" ]);
            }
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="DailyLogDraft" />
    /// </summary>
    public class DailyLogDraftJsonConverter : JsonConverter<DailyLogDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="DailyLogDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override DailyLogDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recording the starting depth lets the loop tell this object's closing token from the
            // closing tokens of nested lists and objects.
            int currentDepth = utf8JsonReader.CurrentDepth;

	        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
	        	throw new JsonException();

	        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<int?> varVersion = default;
            Option<DailyWeather?> weather = default;
            Option<string> tempC = default;
            Option<string> wind = default;
            Option<List<DailyManpower>> manpower = default;
            Option<List<DailyEquipment>> equipment = default;
            Option<List<DailyWork>> work = default;
            Option<string> notes = default;
            Option<List<DailyDelivery>> deliveries = default;
            Option<List<DailyPour>> pours = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops only at the end token whose kind matches the start token and sits
                // at the starting depth, so nested arrays such as manpower do not end it early.
                if (currentDepth == utf8JsonReader.CurrentDepth && ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject) || (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray)))
                    break;

                // Only property names one level below the start are read, so keys inside nested
                // objects are never taken for top-level fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name onto its value, which every
                    // case below expects to be under the reader.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "version":
                            // A JSON null is kept as a set Option holding null, so the
                            // not-nullable check after the loop can reject it. A number outside
                            // the int range makes GetInt32 throw.
                            varVersion = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "weather":
                            // Weather goes through the serializer options, so a converter
                            // registered there for DailyWeather decides which strings are
                            // accepted.
                            weather = new Option<DailyWeather?>(JsonSerializer.Deserialize<DailyWeather?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "tempC":
                            // If the token is not a string, GetString throws. A JSON null yields
                            // null, which the check after the loop then rejects.
                            tempC = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "wind":
                            wind = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "manpower":
                            manpower = new Option<List<DailyManpower>>(JsonSerializer.Deserialize<List<DailyManpower>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "equipment":
                            equipment = new Option<List<DailyEquipment>>(JsonSerializer.Deserialize<List<DailyEquipment>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "work":
                            work = new Option<List<DailyWork>>(JsonSerializer.Deserialize<List<DailyWork>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "notes":
                            notes = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "deliveries":
                            deliveries = new Option<List<DailyDelivery>>(JsonSerializer.Deserialize<List<DailyDelivery>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "pours":
                            pours = new Option<List<DailyPour>>(JsonSerializer.Deserialize<List<DailyPour>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored, so newer server fields do not break reading;
                        // nested values under an ignored key are skipped by the depth check.
                        default:
                            break;
                    }
                }
            }

            // A key that is present but null throws here, while a missing key leaves the Option
            // unset and is allowed. ArgumentNullException is thrown instead of JsonException.
            if (varVersion.IsSet && varVersion.Value == null)
                throw new ArgumentNullException(nameof(varVersion), "Property is not nullable for class DailyLogDraft.");

            if (weather.IsSet && weather.Value == null)
                throw new ArgumentNullException(nameof(weather), "Property is not nullable for class DailyLogDraft.");

            if (tempC.IsSet && tempC.Value == null)
                throw new ArgumentNullException(nameof(tempC), "Property is not nullable for class DailyLogDraft.");

            if (wind.IsSet && wind.Value == null)
                throw new ArgumentNullException(nameof(wind), "Property is not nullable for class DailyLogDraft.");

            if (manpower.IsSet && manpower.Value == null)
                throw new ArgumentNullException(nameof(manpower), "Property is not nullable for class DailyLogDraft.");

            if (equipment.IsSet && equipment.Value == null)
                throw new ArgumentNullException(nameof(equipment), "Property is not nullable for class DailyLogDraft.");

            if (work.IsSet && work.Value == null)
                throw new ArgumentNullException(nameof(work), "Property is not nullable for class DailyLogDraft.");

            if (notes.IsSet && notes.Value == null)
                throw new ArgumentNullException(nameof(notes), "Property is not nullable for class DailyLogDraft.");

            if (deliveries.IsSet && deliveries.Value == null)
                throw new ArgumentNullException(nameof(deliveries), "Property is not nullable for class DailyLogDraft.");

            if (pours.IsSet && pours.Value == null)
                throw new ArgumentNullException(nameof(pours), "Property is not nullable for class DailyLogDraft.");

            return new DailyLogDraft(varVersion, weather, tempC, wind, manpower, equipment, work, notes, deliveries, pours);
        }

        /// <summary>
        /// Serializes a <see cref="DailyLogDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyLogDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DailyLogDraft dailyLogDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, dailyLogDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="DailyLogDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyLogDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DailyLogDraft dailyLogDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // TempC
            if (dailyLogDraft.TempCOption.IsSet && dailyLogDraft.TempC == null)
                throw new ArgumentNullException(nameof(dailyLogDraft.TempC), "Property is required for class DailyLogDraft.");

            // Wind
            if (dailyLogDraft.WindOption.IsSet && dailyLogDraft.Wind == null)
                throw new ArgumentNullException(nameof(dailyLogDraft.Wind), "Property is required for class DailyLogDraft.");

            // Manpower
            if (dailyLogDraft.ManpowerOption.IsSet && dailyLogDraft.Manpower == null)
                throw new ArgumentNullException(nameof(dailyLogDraft.Manpower), "Property is required for class DailyLogDraft.");

            // Equipment
            if (dailyLogDraft.EquipmentOption.IsSet && dailyLogDraft.Equipment == null)
                throw new ArgumentNullException(nameof(dailyLogDraft.Equipment), "Property is required for class DailyLogDraft.");

            // Work
            if (dailyLogDraft.WorkOption.IsSet && dailyLogDraft.Work == null)
                throw new ArgumentNullException(nameof(dailyLogDraft.Work), "Property is required for class DailyLogDraft.");

            // Notes
            if (dailyLogDraft.NotesOption.IsSet && dailyLogDraft.Notes == null)
                throw new ArgumentNullException(nameof(dailyLogDraft.Notes), "Property is required for class DailyLogDraft.");

            // Deliveries
            if (dailyLogDraft.DeliveriesOption.IsSet && dailyLogDraft.Deliveries == null)
                throw new ArgumentNullException(nameof(dailyLogDraft.Deliveries), "Property is required for class DailyLogDraft.");

            // Pours
            if (dailyLogDraft.PoursOption.IsSet && dailyLogDraft.Pours == null)
                throw new ArgumentNullException(nameof(dailyLogDraft.Pours), "Property is required for class DailyLogDraft.");

            // Version is written only when set, and Value!.Value assumes it is not null; a set
            // null throws InvalidOperationException here, because no null check above covers
            // version.
            if (dailyLogDraft.VarVersionOption.IsSet)
                writer.WriteNumber("version", dailyLogDraft.VarVersionOption.Value!.Value);

            // There is no null guard above for Weather, so a Weather that is set but null fails
            // when .Value is read.
            if (dailyLogDraft.WeatherOption.IsSet)
            {
                // The enum goes through DailyWeatherValueConverter rather than the serializer, so
                // its wire strings come from that converter and not from the serializer options.
                var serializedValue = DailyWeatherValueConverter.ToJsonValue(dailyLogDraft.Weather!.Value);
                writer.WriteString("weather", serializedValue);
            }

            if (dailyLogDraft.TempCOption.IsSet)
                writer.WriteString("tempC", dailyLogDraft.TempC);

            if (dailyLogDraft.WindOption.IsSet)
                writer.WriteString("wind", dailyLogDraft.Wind);

            if (dailyLogDraft.ManpowerOption.IsSet)
            {
                writer.WritePropertyName("manpower");
                JsonSerializer.Serialize(writer, dailyLogDraft.Manpower, jsonSerializerOptions);
            }
            if (dailyLogDraft.EquipmentOption.IsSet)
            {
                writer.WritePropertyName("equipment");
                JsonSerializer.Serialize(writer, dailyLogDraft.Equipment, jsonSerializerOptions);
            }
            if (dailyLogDraft.WorkOption.IsSet)
            {
                writer.WritePropertyName("work");
                JsonSerializer.Serialize(writer, dailyLogDraft.Work, jsonSerializerOptions);
            }
            if (dailyLogDraft.NotesOption.IsSet)
                writer.WriteString("notes", dailyLogDraft.Notes);

            if (dailyLogDraft.DeliveriesOption.IsSet)
            {
                writer.WritePropertyName("deliveries");
                JsonSerializer.Serialize(writer, dailyLogDraft.Deliveries, jsonSerializerOptions);
            }
            if (dailyLogDraft.PoursOption.IsSet)
            {
                writer.WritePropertyName("pours");
                JsonSerializer.Serialize(writer, dailyLogDraft.Pours, jsonSerializerOptions);
            }
        }
    }
}
