namespace Talrara.Generated.Model
{
    /// <summary>
    /// OpsEventRecord
    /// </summary>
    public class OpsEventRecord : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpsEventRecord" /> class.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="kind">kind</param>
        /// <param name="level">level</param>
        /// <param name="source">source</param>
        /// <param name="name">name</param>
        /// <param name="message">message</param>
        /// <param name="route">route</param>
        /// <param name="release">release</param>
        /// <param name="attrs">attrs</param>
        /// <param name="at">at</param>
        /// <param name="receivedAt">receivedAt</param>
        /// <param name="orgId">orgId (required if nullable)</param>
        /// <param name="durationMs">durationMs (required if nullable)</param>
        /// <param name="value">value (required if nullable)</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public OpsEventRecord(System.Guid id, OpsEventKind kind, OpsEventLevel level, OpsEventSource source, string name, string message, string route, string release, System.Collections.Generic.Dictionary<string, string> attrs, System.DateTimeOffset at, System.DateTimeOffset receivedAt, System.Guid? orgId = default, int? durationMs = default, decimal? value = default)
        {
            // The constructor does no null or length checks. Those happen in Validate and in the
            // converter.
            Id = id;
            Kind = kind;
            Level = level;
            Source = source;
            Name = name;
            Message = message;
            Route = route;
            Release = release;
            Attrs = attrs;
            At = at;
            ReceivedAt = receivedAt;
            // These three are optional here, but the converter still requires their keys in JSON,
            // where they may be null.
            OrgId = orgId;
            DurationMs = durationMs;
            Value = value;
        }
        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("kind")]
        public OpsEventKind Kind { get; set; }
        /// <summary>
        /// Gets or Sets Level
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("level")]
        public OpsEventLevel Level { get; set; }
        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("source")]
        public OpsEventSource Source { get; set; }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public System.Guid Id { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("message")]
        public string Message { get; set; }
        /// <summary>
        /// Gets or Sets Route
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("route")]
        public string Route { get; set; }
        /// <summary>
        /// Gets or Sets Release
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("release")]
        public string Release { get; set; }
        /// <summary>
        /// Gets or Sets Attrs
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("attrs")]
        public System.Collections.Generic.Dictionary<string, string> Attrs { get; set; }
        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("at")]
        public System.DateTimeOffset At { get; set; }
        /// <summary>
        /// Gets or Sets ReceivedAt
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("receivedAt")]
        public System.DateTimeOffset ReceivedAt { get; set; }
        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("orgId")]
        public System.Guid? OrgId { get; set; }
        /// <summary>
        /// Gets or Sets DurationMs
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("durationMs")]
        public int? DurationMs { get; set; }
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("value")]
        public decimal? Value { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Attrs is appended through Dictionary's default ToString, which prints the type name
            // rather than its entries.
            var sb = new System.Text.StringBuilder();
            sb.Append("class OpsEventRecord {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Level: ").Append(Level).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Route: ").Append(Route).Append("\n");
            sb.Append("  Release: ").Append(Release).Append("\n");
            sb.Append("  Attrs: ").Append(Attrs).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  ReceivedAt: ").Append(ReceivedAt).Append("\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  DurationMs: ").Append(DurationMs).Append("\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        /// <summary>
        /// Results are yielded lazily, one per failing field, so several may come back for one
        /// record.
        /// </summary>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Null fields skip these checks, and the converter rejects them instead. The limits
            // are Name 100, Message 500, Route 200 and Release 40. A value exactly at the limit
            // passes, and one character more fails.
            if ((Name != null) && (Name.Length > 100))
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be less than 100.", new[] { "Name" });
            }

            if ((Message != null) && (Message.Length > 500))
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Message, length must be less than 500.", new[] { "Message" });
            }

            if ((Route != null) && (Route.Length > 200))
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Route, length must be less than 200.", new[] { "Route" });
            }

            if ((Release != null) && (Release.Length > 40))
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Release, length must be less than 40.", new[] { "Release" });
            }
        }
    }
}
