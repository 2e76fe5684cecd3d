using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// SyncChange
/// </summary>
public partial class SyncChange : IValidatableObject
{
    /// <summary>
    /// Defines Entity
    /// </summary>
    public enum EntityEnum
    {
        /// <summary>
        /// Enum Project for "project"
        /// </summary>
        Project = 1,

        /// <summary>
        /// Enum Wbs for "wbs"
        /// </summary>
        Wbs = 2,

        /// <summary>
        /// Enum Boq for "boq"
        /// </summary>
        Boq = 3,

        /// <summary>
        /// Enum Sheet for "sheet"
        /// </summary>
        Sheet = 4,

        /// <summary>
        /// Enum Ipc for "ipc"
        /// </summary>
        Ipc = 5,

        /// <summary>
        /// Enum Price for "price"
        /// </summary>
        Price = 6,

        /// <summary>
        /// Enum Journal for "journal"
        /// </summary>
        Journal = 7,

        /// <summary>
        /// Enum Report for "report"
        /// </summary>
        Report = 8,

        /// <summary>
        /// Enum Variation for "variation"
        /// </summary>
        Variation = 9,

        /// <summary>
        /// Enum Org for "org"
        /// </summary>
        Org = 10,

        /// <summary>
        /// Enum Settings for "settings"
        /// </summary>
        Settings = 11
    }

    /// <summary>
    /// Returns a <see cref="EntityEnum"/>
    /// </summary>
    /// <param name="value">The string to convert.</param>
    /// <returns>a <see cref="EntityEnum"/></returns>
    public static EntityEnum EntityEnumFromString(string value)
    {
        // Matching is exact and case-sensitive, so "Project" or " project" is not recognised and
        // ends in the exception below.
        if (value.Equals("project"))
            return EntityEnum.Project;

        if (value.Equals("wbs"))
            return EntityEnum.Wbs;

        if (value.Equals("boq"))
            return EntityEnum.Boq;

        if (value.Equals("sheet"))
            return EntityEnum.Sheet;

        if (value.Equals("ipc"))
            return EntityEnum.Ipc;

        if (value.Equals("price"))
            return EntityEnum.Price;

        if (value.Equals("journal"))
            return EntityEnum.Journal;

        if (value.Equals("report"))
            return EntityEnum.Report;

        if (value.Equals("variation"))
            return EntityEnum.Variation;

        if (value.Equals("org"))
            return EntityEnum.Org;

        if (value.Equals("settings"))
            return EntityEnum.Settings;

        // Unknown strings throw here; the converter uses the OrDefault variant instead so it can
        // raise a JsonException of its own.
        throw new NotImplementedException($"Could not convert value to type EntityEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="EntityEnum"/>
    /// </summary>
    /// <param name="value">The string to convert.</param>
    /// <returns>a <see cref="EntityEnum"/></returns>
    public static EntityEnum? EntityEnumFromStringOrDefault(string value)
    {
        // Same table as EntityEnumFromString, but an unknown value returns null instead of
        // throwing; both lists must be kept in step with each other and with
        // EntityEnumToJsonValue.
        if (value.Equals("project"))
            return EntityEnum.Project;

        if (value.Equals("wbs"))
            return EntityEnum.Wbs;

        if (value.Equals("boq"))
            return EntityEnum.Boq;

        if (value.Equals("sheet"))
            return EntityEnum.Sheet;

        if (value.Equals("ipc"))
            return EntityEnum.Ipc;

        if (value.Equals("price"))
            return EntityEnum.Price;

        if (value.Equals("journal"))
            return EntityEnum.Journal;

        if (value.Equals("report"))
            return EntityEnum.Report;

        if (value.Equals("variation"))
            return EntityEnum.Variation;

        if (value.Equals("org"))
            return EntityEnum.Org;

        if (value.Equals("settings"))
            return EntityEnum.Settings;

        // Null here signals an unrecognised entity string to the caller.
        return null;
    }

    /// <summary>
    /// Converts the <see cref="EntityEnum"/> to the json value
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns>a <see cref="EntityEnum"/></returns>
    public static string EntityEnumToJsonValue(EntityEnum value)
    {
        // Each case must mirror the string tables above so a written entity reads back as the same
        // member.
        if (value == EntityEnum.Project)
            return "project";

        if (value == EntityEnum.Wbs)
            return "wbs";

        if (value == EntityEnum.Boq)
            return "boq";

        if (value == EntityEnum.Sheet)
            return "sheet";

        if (value == EntityEnum.Ipc)
            return "ipc";

        if (value == EntityEnum.Price)
            return "price";

        if (value == EntityEnum.Journal)
            return "journal";

        if (value == EntityEnum.Report)
            return "report";

        if (value == EntityEnum.Variation)
            return "variation";

        if (value == EntityEnum.Org)
            return "org";

        if (value == EntityEnum.Settings)
            return "settings";

        // Reached only for a numeric value outside the declared members, such as a cast from an
        // unlisted integer.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Initializes a new instance of <see cref="SyncChange" />.
    /// </summary>
    [JsonConstructor]
    public SyncChange(EntityEnum entity, string id, DateTimeOffset at, Dictionary<string, object> value, Option<string?> projectId = default, DateTimeOffset? archivedAt = default)
    {
        // ProjectId is kept as an Option so "absent" and "explicit null" stay distinct on write;
        // ArchivedAt has no such wrapper and is always written.
        Entity = entity;
        Id = id;
        At = at;
        Value = value;
        ProjectIdOption = projectId;
        ArchivedAt = archivedAt;
    }

    /// <summary>
    /// Gets or Sets Entity
    /// </summary>
    [JsonPropertyName("entity")]
    public EntityEnum Entity { get; set; }

    /// <summary>
    /// Stable client-side id of the row. For &#x60;settings&#x60; rows this is the singleton id &#x60;\&quot;current\&quot;&#x60;.
    /// </summary>
    /// <remarks>Stable client-side id of the row. For &#x60;settings&#x60; rows this is the singleton id &#x60;\&quot;current\&quot;&#x60;.</remarks>
    [JsonPropertyName("id")]
    public string Id { get; set; }

    /// <summary>
    /// Gets or Sets At
    /// </summary>
    [JsonPropertyName("at")]
    public DateTimeOffset At { get; set; }

    /// <summary>
    /// Full row value. Opaque to the server; preserved verbatim in storage.
    /// </summary>
    /// <remarks>Full row value. Opaque to the server; preserved verbatim in storage.</remarks>
    [JsonPropertyName("value")]
    public Dictionary<string, object> Value { get; set; }

    /// <summary>
    /// Used to track the state of ProjectId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> ProjectIdOption { get; private set; }

    /// <summary>
    /// Denormalised projectId for cheap query-side filtering. Non-null for everything except &#x60;org&#x60; / &#x60;settings&#x60;.
    /// </summary>
    [JsonPropertyName("projectId")]
    public string? ProjectId { get { return this.ProjectIdOption; } set { this.ProjectIdOption = new Option<string?>(value); } }

    /// <summary>
    /// Soft-delete tombstone; &#x60;null&#x60; for active rows.
    /// </summary>
    [JsonPropertyName("archivedAt")]
    public DateTimeOffset? ArchivedAt { get; set; }

    /// <summary>
    /// Gets or Sets additional properties
    /// </summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> AdditionalProperties { get; } = [];

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class SyncChange {\n");
        sb.Append("  Entity: ").Append(Entity).Append("\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  At: ").Append(At).Append("\n");
        sb.Append("  Value: ").Append(Value).Append("\n");
        sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
        sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
        sb.Append("  AdditionalProperties: ").Append(AdditionalProperties).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // ProjectId (string)
        if (this.ProjectId != null && this.ProjectId.Length < 1)
        {
            // Only the empty string fails; a null ProjectId is allowed, and a one-character id
            // passes despite the message wording.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", [nameof(this.ProjectId)]);
        }

        // Value, Id and At are not checked here; their presence is enforced by the converter.
        yield break;
    }
}
