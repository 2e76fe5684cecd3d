/*
 * Holds one daily site log record and converts it to and from JSON. DailyLog keeps required values
 * in plain properties and optional ones in Option wrappers whose IsSet flag records whether a
 * value was supplied, so an absent field and a field set to null stay distinct.
 * DailyLogJsonConverter.Read collects each known property into a local Option, rejects missing
 * required fields and explicit nulls, then calls the constructor. Write emits required fields
 * always and optional ones only when their Option is set. Validate, reached through
 * IValidatableObject, applies range and pattern rules on its own; the converter does not call it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// DailyLog
    /// </summary>
    public class DailyLog :  IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Weather
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<DailyWeather?> WeatherOption { get; private set; }

        /// <summary>
        /// Gets or Sets Weather
        /// </summary>
        [JsonPropertyName("weather")]
        public DailyWeather? Weather { get { return this.WeatherOption.Value; } set { this.WeatherOption = new Talrara.Generated.Client.Option<DailyWeather?>(value); } }
        /// <summary>
        /// Initializes a new instance of the <see cref="DailyLog" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="projectId">projectId (required).</param>
        /// <param name="day">day (required).</param>
        /// <param name="manpower">manpower (required).</param>
        /// <param name="equipment">equipment (required).</param>
        /// <param name="work">work (required).</param>
        /// <param name="notes">notes (required).</param>
        /// <param name="totalHeadcount">totalHeadcount (required).</param>
        /// <param name="issued">issued (required).</param>
        /// <param name="varVersion">The entity version for optimistic concurrency..</param>
        /// <param name="mayEdit">mayEdit (required).</param>
        /// <param name="mayIssue">mayIssue (required).</param>
        /// <param name="weather">weather.</param>
        /// <param name="tempC">Optional field..</param>
        /// <param name="wind">Optional field..</param>
        /// <param name="preparedBy">Optional field..</param>
        /// <param name="issuedAt">Optional field..</param>
        /// <param name="deliveries">Optional field..</param>
        /// <param name="pours">Optional field..</param>
        [JsonConstructor]
        public DailyLog(string id, string projectId, DateOnly day, List<DailyManpower> manpower, List<DailyEquipment> equipment, List<DailyWork> work, string notes, int totalHeadcount, bool issued, int varVersion, bool mayEdit, bool mayIssue, Talrara.Generated.Client.Option<DailyWeather?> weather = default, Talrara.Generated.Client.Option<string> tempC = default, Talrara.Generated.Client.Option<string> wind = default, Talrara.Generated.Client.Option<string> preparedBy = default, Talrara.Generated.Client.Option<DateTimeOffset?> issuedAt = default, Talrara.Generated.Client.Option<List<DailyDelivery>> deliveries = default, Talrara.Generated.Client.Option<List<DailyPour>> pours = default)
        {
            // Required values are stored directly, and the constructor checks none of them for
            // null or range. Those rules are kept by the converter's Read and WriteProperties and
            // by Validate.
            Id = id;
            ProjectId = projectId;
            Day = day;
            Manpower = manpower;
            Equipment = equipment;
            Work = work;
            Notes = notes;
            TotalHeadcount = totalHeadcount;
            Issued = issued;
            VarVersion = varVersion;
            MayEdit = mayEdit;
            MayIssue = mayIssue;
            // Optional values are kept as the Option passed in, not unwrapped, so whether the
            // caller supplied each one survives and Write can later leave out those that were
            // never set. Passing nothing leaves the parameter at its default Option, the same
            // value the converter's locals hold before a field is read.
            this.WeatherOption = weather;
            this.TempCOption = tempC;
            this.WindOption = wind;
            this.PreparedByOption = preparedBy;
            this.IssuedAtOption = issuedAt;
            this.DeliveriesOption = deliveries;
            this.PoursOption = pours;
        }

        

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets Day
        /// </summary>
        [JsonPropertyName("day")]
        public DateOnly Day { get; set; }

        /// <summary>
        /// Gets or Sets Manpower
        /// </summary>
        [JsonPropertyName("manpower")]
        public List<DailyManpower> Manpower { get; set; }

        /// <summary>
        /// Gets or Sets Equipment
        /// </summary>
        [JsonPropertyName("equipment")]
        public List<DailyEquipment> Equipment { get; set; }

        /// <summary>
        /// Gets or Sets Work
        /// </summary>
        [JsonPropertyName("work")]
        public List<DailyWork> Work { get; set; }

        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [JsonPropertyName("notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Gets or Sets TotalHeadcount
        /// </summary>
        [JsonPropertyName("totalHeadcount")]
        public int TotalHeadcount { get; set; }

        /// <summary>
        /// Gets or Sets Issued
        /// </summary>
        [JsonPropertyName("issued")]
        public bool Issued { get; set; }

        /// <summary>
        /// The entity version for optimistic concurrency.
        /// </summary>
        /// <value>The entity version for optimistic concurrency.</value>
        [JsonPropertyName("version")]
        public int VarVersion { get; set; }

        /// <summary>
        /// Gets or Sets MayEdit
        /// </summary>
        [JsonPropertyName("mayEdit")]
        public bool MayEdit { get; set; }

        /// <summary>
        /// Gets or Sets MayIssue
        /// </summary>
        [JsonPropertyName("mayIssue")]
        public bool MayIssue { get; set; }

        /// <summary>
        /// Gets or Sets TempC
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> TempCOption { get; private set; }

        /// <summary>
        /// Optional field.
        /// </summary>
        /// <value>Optional field.</value>
        [JsonPropertyName("tempC")]
        public string TempC { get { return this.TempCOption.Value; } set { this.TempCOption = new Talrara.Generated.Client.Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Wind
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> WindOption { get; private set; }

        /// <summary>
        /// Optional field.
        /// </summary>
        /// <value>Optional field.</value>
        [JsonPropertyName("wind")]
        public string Wind { get { return this.WindOption.Value; } set { this.WindOption = new Talrara.Generated.Client.Option<string>(value); } }

        /// <summary>
        /// Gets or Sets PreparedBy
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> PreparedByOption { get; private set; }

        /// <summary>
        /// Optional field.
        /// </summary>
        /// <value>Optional field.</value>
        [JsonPropertyName("preparedBy")]
        public string PreparedBy { get { return this.PreparedByOption.Value; } set { this.PreparedByOption = new Talrara.Generated.Client.Option<string>(value); } }

        /// <summary>
        /// Gets or Sets IssuedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<DateTimeOffset?> IssuedAtOption { get; private set; }

        /// <summary>
        /// Optional field.
        /// </summary>
        /// <value>Optional field.</value>
        [JsonPropertyName("issuedAt")]
        public DateTimeOffset? IssuedAt { get { return this.IssuedAtOption.Value; } set { this.IssuedAtOption = new Talrara.Generated.Client.Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Gets or Sets Deliveries
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<List<DailyDelivery>> DeliveriesOption { get; private set; }

        /// <summary>
        /// Optional field.
        /// </summary>
        /// <value>Optional field.</value>
        [JsonPropertyName("deliveries")]
        public List<DailyDelivery> Deliveries { get { return this.DeliveriesOption.Value; } set { this.DeliveriesOption = new Talrara.Generated.Client.Option<List<DailyDelivery>>(value); } }

        /// <summary>
        /// Gets or Sets Pours
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<List<DailyPour>> PoursOption { get; private set; }

        /// <summary>
        /// Optional field.
        /// </summary>
        /// <value>Optional field.</value>
        [JsonPropertyName("pours")]
        public List<DailyPour> Pours { get { return this.PoursOption.Value; } set { this.PoursOption = new Talrara.Generated.Client.Option<List<DailyPour>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "Name: value" line per property, in the same order
            // as the constructor parameters. A null value appends nothing, leaving an empty line
            // after the name.
            var sb = new StringBuilder();
            sb.Append("class DailyLog {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            // Day is appended through its own ToString, so it follows the current culture here,
            // unlike Write, which always uses the fixed DayFormat.
            sb.Append("  Day: ").Append(Day).Append("\n");
            // Lists are appended through their ToString, so the output names the list type rather
            // than listing its items.
            sb.Append("  Manpower: ").Append(Manpower).Append("\n");
            sb.Append("  Equipment: ").Append(Equipment).Append("\n");
            sb.Append("  Work: ").Append(Work).Append("\n");
            sb.Append("  Notes: ").Append(Notes).Append("\n");
            sb.Append("  TotalHeadcount: ").Append(TotalHeadcount).Append("\n");
            sb.Append("  Issued: ").Append(Issued).Append("\n");
            sb.Append("  VarVersion: ").Append(VarVersion).Append("\n");
            sb.Append("  MayEdit: ").Append(MayEdit).Append("\n");
            sb.Append("  MayIssue: ").Append(MayIssue).Append("\n");
            sb.Append("  Weather: ").Append(Weather).Append("\n");
            sb.Append("  TempC: ").Append(TempC).Append("\n");
            sb.Append("  Wind: ").Append(Wind).Append("\n");
            sb.Append("  PreparedBy: ").Append(PreparedBy).Append("\n");
            sb.Append("  IssuedAt: ").Append(IssuedAt).Append("\n");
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // ProjectId (string) minLength
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                // Only an empty string fails this check. A null ProjectId is skipped here and left
                // to the converter's null checks, and any length of 1 or more passes.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // TotalHeadcount (int) minimum
            if (this.TotalHeadcount < (int)0)
            {
                // Zero is allowed; only negative counts are reported.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TotalHeadcount, must be a value greater than or equal to 0.", new [] { "TotalHeadcount" });
            }

            // VarVersion (int) minimum
            if (this.VarVersion < (int)1)
            {
                // The version must be at least 1, so an int left at its default of 0 is reported.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for VarVersion, must be a value greater than or equal to 1.", new [] { "VarVersion" });
            }

            // TempC (string) pattern
            Regex regexTempC = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // The pattern accepts an optional leading minus, one or more digits, and an optional
            // dot followed by at least one digit. For example "-3.5" and "20" pass, while "+2",
            // "3." and "1e2" fail. An unset or null TempC is not checked.
            if (this.TempCOption.Value != null && !regexTempC.Match(this.TempCOption.Value).Success)
            {
                // The Regex is appended directly, and its ToString gives the pattern text, so the
                // message shows the exact rule that failed.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TempC, must match a pattern of " + regexTempC, new [] { "TempC" });
            }

            // Results are produced lazily, so each check runs only as the caller enumerates. One
            // object can yield several failures, one for each rule it breaks.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="DailyLog" />
    /// </summary>
    public class DailyLogJsonConverter : JsonConverter<DailyLog>
    {
        /// <summary>
        /// The format to use to serialize Day
        /// </summary>
        public string DayFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize IssuedAt
        /// </summary>
        public string IssuedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a DailyLog from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override DailyLog Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks the level whose end token closes this value.
            // Properties of this object sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;
            // Only an object start or an array start is accepted; a bare value or any other token
            // fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field begins as an unassigned Option so the checks after the loop can tell a
            // missing property from one sent as null. Value types use nullable wrappers so a JSON
            // null can be held here instead of failing during the read.
            Talrara.Generated.Client.Option<string> id = default;
            Talrara.Generated.Client.Option<string> projectId = default;
            Talrara.Generated.Client.Option<DateOnly?> day = default;
            Talrara.Generated.Client.Option<List<DailyManpower>> manpower = default;
            Talrara.Generated.Client.Option<List<DailyEquipment>> equipment = default;
            Talrara.Generated.Client.Option<List<DailyWork>> work = default;
            Talrara.Generated.Client.Option<string> notes = default;
            Talrara.Generated.Client.Option<int?> totalHeadcount = default;
            Talrara.Generated.Client.Option<bool?> issued = default;
            Talrara.Generated.Client.Option<int?> varVersion = default;
            Talrara.Generated.Client.Option<bool?> mayEdit = default;
            Talrara.Generated.Client.Option<bool?> mayIssue = default;
            Talrara.Generated.Client.Option<DailyWeather?> weather = default;
            Talrara.Generated.Client.Option<string> tempC = default;
            Talrara.Generated.Client.Option<string> wind = default;
            Talrara.Generated.Client.Option<string> preparedBy = default;
            Talrara.Generated.Client.Option<DateTimeOffset?> issuedAt = default;
            Talrara.Generated.Client.Option<List<DailyDelivery>> deliveries = default;
            Talrara.Generated.Client.Option<List<DailyPour>> pours = default;

            // Each pass advances one token. Complex values are consumed whole by
            // JsonSerializer.Deserialize, which leaves the reader on the value's last token, so
            // the next Read moves on to the following property.
            while (utf8JsonReader.Read())
            {
                // The loop stops only at the end token on the starting depth. End tokens of nested
                // objects are deeper and do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When reading starts on an array, the matching array end closes the loop.
                // Property names inside its items lie two levels down and are never matched below,
                // so no field gets set and the required checks then throw.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test skips property names inside nested values, such as those inside
                // the object of an unknown property, because they sit two or more levels below the
                // start.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value before the switch reads it.
                    utf8JsonReader.Read();

                    // Names are matched exactly, with case, against the JSON names. Any other name
                    // falls to default, and the outer loop then steps past its value token by
                    // token.
                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, so an explicit null is
                            // stored here and rejected later rather than treated as missing. A
                            // number or other non-string token makes GetString throw.
                            id = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "projectId":
                            projectId = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "day":
                            // Day is parsed by the serializer's own DateOnly handling under the
                            // given options, not with DayFormat.
                            day = new Talrara.Generated.Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "manpower":
                            manpower = new Talrara.Generated.Client.Option<List<DailyManpower>>(JsonSerializer.Deserialize<List<DailyManpower>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "equipment":
                            equipment = new Talrara.Generated.Client.Option<List<DailyEquipment>>(JsonSerializer.Deserialize<List<DailyEquipment>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "work":
                            work = new Talrara.Generated.Client.Option<List<DailyWork>>(JsonSerializer.Deserialize<List<DailyWork>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "notes":
                            notes = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "totalHeadcount":
                            // A JSON null becomes a null int so that it reaches the not-nullable
                            // check below. GetInt32 throws for a number with a fraction or one
                            // outside the int range.
                            totalHeadcount = new Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "issued":
                            issued = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // The JSON name is "version", while the property and the local are
                        // VarVersion and varVersion.
                        case "version":
                            varVersion = new Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "mayEdit":
                            mayEdit = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "mayIssue":
                            mayIssue = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "weather":
                            // Weather is read as a nullable enum, so a JSON null is stored and
                            // then rejected below, even though weather itself may be left out.
                            weather = new Talrara.Generated.Client.Option<DailyWeather?>(JsonSerializer.Deserialize<DailyWeather?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "tempC":
                            tempC = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "wind":
                            wind = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "preparedBy":
                            preparedBy = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "issuedAt":
                            // issuedAt is parsed by the serializer rather than with
                            // IssuedAtFormat, so any form the serializer accepts is read.
                            issuedAt = new Talrara.Generated.Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "deliveries":
                            deliveries = new Talrara.Generated.Client.Option<List<DailyDelivery>>(JsonSerializer.Deserialize<List<DailyDelivery>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "pours":
                            pours = new Talrara.Generated.Client.Option<List<DailyPour>>(JsonSerializer.Deserialize<List<DailyPour>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing required properties are all checked before any null check. A payload that
            // lacks id reports that first, even if another field holds null. Each of these throws
            // ArgumentException naming the constructor parameter.
            if (id.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(id));

            if (projectId.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(projectId));

            if (day.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(day));

            if (manpower.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(manpower));

            if (equipment.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(equipment));

            if (work.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(work));

            if (notes.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(notes));

            if (totalHeadcount.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(totalHeadcount));

            if (issued.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(issued));

            if (varVersion.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(varVersion));

            if (mayEdit.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(mayEdit));

            if (mayIssue.IsSet == false)
                throw new ArgumentException("Property is required for class DailyLog.", nameof(mayIssue));

            // Explicit nulls are refused for every field, required or optional. An optional field
            // may be left out of the JSON but may not be sent as null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class DailyLog.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class DailyLog.");

            if (day.IsSet && day.Value == null)
                throw new ArgumentNullException(nameof(day), "Property is not nullable for class DailyLog.");

            if (manpower.IsSet && manpower.Value == null)
                throw new ArgumentNullException(nameof(manpower), "Property is not nullable for class DailyLog.");

            if (equipment.IsSet && equipment.Value == null)
                throw new ArgumentNullException(nameof(equipment), "Property is not nullable for class DailyLog.");

            if (work.IsSet && work.Value == null)
                throw new ArgumentNullException(nameof(work), "Property is not nullable for class DailyLog.");

            if (notes.IsSet && notes.Value == null)
                throw new ArgumentNullException(nameof(notes), "Property is not nullable for class DailyLog.");

            if (totalHeadcount.IsSet && totalHeadcount.Value == null)
                throw new ArgumentNullException(nameof(totalHeadcount), "Property is not nullable for class DailyLog.");

            if (issued.IsSet && issued.Value == null)
                throw new ArgumentNullException(nameof(issued), "Property is not nullable for class DailyLog.");

            if (varVersion.IsSet && varVersion.Value == null)
                throw new ArgumentNullException(nameof(varVersion), "Property is not nullable for class DailyLog.");

            if (mayEdit.IsSet && mayEdit.Value == null)
                throw new ArgumentNullException(nameof(mayEdit), "Property is not nullable for class DailyLog.");

            if (mayIssue.IsSet && mayIssue.Value == null)
                throw new ArgumentNullException(nameof(mayIssue), "Property is not nullable for class DailyLog.");

            if (weather.IsSet && weather.Value == null)
                throw new ArgumentNullException(nameof(weather), "Property is not nullable for class DailyLog.");

            if (tempC.IsSet && tempC.Value == null)
                throw new ArgumentNullException(nameof(tempC), "Property is not nullable for class DailyLog.");

            if (wind.IsSet && wind.Value == null)
                throw new ArgumentNullException(nameof(wind), "Property is not nullable for class DailyLog.");

            if (preparedBy.IsSet && preparedBy.Value == null)
                throw new ArgumentNullException(nameof(preparedBy), "Property is not nullable for class DailyLog.");

            if (issuedAt.IsSet && issuedAt.Value == null)
                throw new ArgumentNullException(nameof(issuedAt), "Property is not nullable for class DailyLog.");

            if (deliveries.IsSet && deliveries.Value == null)
                throw new ArgumentNullException(nameof(deliveries), "Property is not nullable for class DailyLog.");

            if (pours.IsSet && pours.Value == null)
                throw new ArgumentNullException(nameof(pours), "Property is not nullable for class DailyLog.");

            // After the checks each required Option holds a non-null value, so the double Value
            // unwraps of the nullable value types cannot hit a null. Optional fields are passed as
            // the Options themselves, keeping their IsSet state. For example, JSON with every
            // required field and only "tempC":"12.5" among the optional ones gives a set
            // TempCOption and an unset WindOption, so Write later outputs tempC and omits wind.
            return new DailyLog(id.Value, projectId.Value, day.Value.Value, manpower.Value, equipment.Value, work.Value, notes.Value, totalHeadcount.Value.Value, issued.Value.Value, varVersion.Value.Value, mayEdit.Value.Value, mayIssue.Value.Value, weather, tempC, wind, preparedBy, issuedAt, deliveries, pours);
        }

        /// <summary>
        /// Serializes a <see cref="DailyLog" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyLog"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DailyLog dailyLog, JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens the object, hands every property to WriteProperties, then closes the object.
            // WriteProperties writes no braces itself, so a caller that uses it directly must
            // already have an object open.
            writer.WriteStartObject();

            WriteProperties(writer, dailyLog, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="DailyLog" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyLog"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DailyLog dailyLog, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every required reference field is checked before anything is written, so a null here
            // throws before this method adds any property to the writer.
            if (dailyLog.Id == null)
                throw new ArgumentNullException(nameof(dailyLog.Id), "Property is required for class DailyLog.");

            if (dailyLog.ProjectId == null)
                throw new ArgumentNullException(nameof(dailyLog.ProjectId), "Property is required for class DailyLog.");

            if (dailyLog.Manpower == null)
                throw new ArgumentNullException(nameof(dailyLog.Manpower), "Property is required for class DailyLog.");

            if (dailyLog.Equipment == null)
                throw new ArgumentNullException(nameof(dailyLog.Equipment), "Property is required for class DailyLog.");

            if (dailyLog.Work == null)
                throw new ArgumentNullException(nameof(dailyLog.Work), "Property is required for class DailyLog.");

            if (dailyLog.Notes == null)
                throw new ArgumentNullException(nameof(dailyLog.Notes), "Property is required for class DailyLog.");

            // An optional field may be unset, but once set it must not hold null. Assigning TempC
            // = null through the property marks it as set, which makes this check throw.
            if (dailyLog.TempCOption.IsSet && dailyLog.TempC == null)
                throw new ArgumentNullException(nameof(dailyLog.TempC), "Property is required for class DailyLog.");

            if (dailyLog.WindOption.IsSet && dailyLog.Wind == null)
                throw new ArgumentNullException(nameof(dailyLog.Wind), "Property is required for class DailyLog.");

            if (dailyLog.PreparedByOption.IsSet && dailyLog.PreparedBy == null)
                throw new ArgumentNullException(nameof(dailyLog.PreparedBy), "Property is required for class DailyLog.");

            if (dailyLog.DeliveriesOption.IsSet && dailyLog.Deliveries == null)
                throw new ArgumentNullException(nameof(dailyLog.Deliveries), "Property is required for class DailyLog.");

            if (dailyLog.PoursOption.IsSet && dailyLog.Pours == null)
                throw new ArgumentNullException(nameof(dailyLog.Pours), "Property is required for class DailyLog.");

            writer.WriteString("id", dailyLog.Id);

            writer.WriteString("projectId", dailyLog.ProjectId);

            // Day is written as text with the fixed DayFormat under the invariant culture: a
            // four-digit year, then a two-digit month and a two-digit day, joined by hyphens. The
            // current culture and any DateOnly converter in the options have no effect on it.
            writer.WriteString("day", dailyLog.Day.ToString(DayFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WritePropertyName("manpower");
            // Lists go through the serializer with the same options, so any element converters
            // registered there apply.
            JsonSerializer.Serialize(writer, dailyLog.Manpower, jsonSerializerOptions);
            writer.WritePropertyName("equipment");
            JsonSerializer.Serialize(writer, dailyLog.Equipment, jsonSerializerOptions);
            writer.WritePropertyName("work");
            JsonSerializer.Serialize(writer, dailyLog.Work, jsonSerializerOptions);
            writer.WriteString("notes", dailyLog.Notes);

            // Required value-type fields are written every time. They cannot be null, and a
            // default 0 or false is written as it stands.
            writer.WriteNumber("totalHeadcount", dailyLog.TotalHeadcount);

            writer.WriteBoolean("issued", dailyLog.Issued);

            // Written under the JSON name "version", the same name Read expects.
            writer.WriteNumber("version", dailyLog.VarVersion);

            writer.WriteBoolean("mayEdit", dailyLog.MayEdit);

            writer.WriteBoolean("mayIssue", dailyLog.MayIssue);

            // Weather is written as a string from DailyWeatherValueConverter, not through the
            // serializer's options.
            if (dailyLog.WeatherOption.IsSet)
            {
                var weatherRawValue = DailyWeatherValueConverter.ToJsonValue(dailyLog.Weather.Value);
                writer.WriteString("weather", weatherRawValue);
            }

            if (dailyLog.TempCOption.IsSet)
                writer.WriteString("tempC", dailyLog.TempC);

            if (dailyLog.WindOption.IsSet)
                writer.WriteString("wind", dailyLog.Wind);

            if (dailyLog.PreparedByOption.IsSet)
                writer.WriteString("preparedBy", dailyLog.PreparedBy);

            // IssuedAt is written as text with IssuedAtFormat under the invariant culture. The
            // format keeps seven fractional-second digits and adds the offset through K.
            if (dailyLog.IssuedAtOption.IsSet)
                writer.WriteString("issuedAt", dailyLog.IssuedAtOption.Value!.Value.ToString(IssuedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Each optional field is written only when its Option is set. A field never supplied
            // is left out of the JSON rather than written as null.
            if (dailyLog.DeliveriesOption.IsSet)
            {
                writer.WritePropertyName("deliveries");
                JsonSerializer.Serialize(writer, dailyLog.Deliveries, jsonSerializerOptions);
            }

            if (dailyLog.PoursOption.IsSet)
            {
                writer.WritePropertyName("pours");
                JsonSerializer.Serialize(writer, dailyLog.Pours, jsonSerializerOptions);
            }
        }
    }
}
