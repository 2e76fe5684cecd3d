using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OpsConsoleAuditEntry
    /// </summary>
    public class OpsConsoleAuditEntry : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpsConsoleAuditEntry" /> class.
        /// </summary>
        [JsonConstructor]
        public OpsConsoleAuditEntry(long id, DateTimeOffset at, string dbRole, string osUser, string host, string tool, string reason, string sqlSha256, string sqlText, int statementCount, long rowCount)
        {
            // The constructor does no null checks; the converter's Read is what rejects null
            // strings before reaching here.
            Id = id;
            At = at;
            DbRole = dbRole;
            OsUser = osUser;
            Host = host;
            Tool = tool;
            Reason = reason;
            SqlSha256 = sqlSha256;
            SqlText = sqlText;
            StatementCount = statementCount;
            RowCount = rowCount;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Gets or Sets DbRole
        /// </summary>
        [JsonPropertyName("dbRole")]
        public string DbRole { get; set; }

        /// <summary>
        /// Gets or Sets OsUser
        /// </summary>
        [JsonPropertyName("osUser")]
        public string OsUser { get; set; }

        /// <summary>
        /// Gets or Sets Host
        /// </summary>
        [JsonPropertyName("host")]
        public string Host { get; set; }

        /// <summary>
        /// Gets or Sets Tool
        /// </summary>
        [JsonPropertyName("tool")]
        public string Tool { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets SqlSha256
        /// </summary>
        [JsonPropertyName("sqlSha256")]
        public string SqlSha256 { get; set; }

        /// <summary>
        /// Gets or Sets SqlText
        /// </summary>
        [JsonPropertyName("sqlText")]
        public string SqlText { get; set; }

        /// <summary>
        /// Gets or Sets StatementCount
        /// </summary>
        [JsonPropertyName("statementCount")]
        public int StatementCount { get; set; }

        /// <summary>
        /// Gets or Sets RowCount
        /// </summary>
        [JsonPropertyName("rowCount")]
        public long RowCount { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every property is listed, including SqlText, so the full SQL text appears wherever
            // this string is logged.
            StringBuilder sb = new StringBuilder();
            sb.Append("class OpsConsoleAuditEntry {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // At uses the current culture's default format here, not the converter's fixed
            // round-trip format.
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  DbRole: ").Append(DbRole).Append("\n");
            sb.Append("  OsUser: ").Append(OsUser).Append("\n");
            sb.Append("  Host: ").Append(Host).Append("\n");
            sb.Append("  Tool: ").Append(Tool).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  SqlSha256: ").Append(SqlSha256).Append("\n");
            sb.Append("  SqlText: ").Append(SqlText).Append("\n");
            sb.Append("  StatementCount: ").Append(StatementCount).Append("\n");
            sb.Append("  RowCount: ").Append(RowCount).Append("\n");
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
            // No rules are checked; validation always succeeds with no results.
            yield break;
        }
    }
}
