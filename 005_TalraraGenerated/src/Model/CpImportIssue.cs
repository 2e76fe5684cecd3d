using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Per-row issue including blocking imbalances.
    /// </summary>
    
    /// <param name="code">&#x60;csv-header&#x60; (duplicate / unknown / uncolumnhed column), &#x60;block-arity&#x60; (header / row / summary blocks disagree on width), &#x60;imbalance&#x60; (categorised sum ≠ contractor&#x27;s totals), &#x60;prose-shadow&#x60; (markdown column asserting a grand total disagrees with computed), &#x60;currency-mismatch&#x60; (single import has more than one).</param>
    /// <param name="blocking">&#x60;true&#x60; blocks commit (re-export or step-back required). &#x60;false&#x60; is informational.</param>
    /// <param name="message">Operator-readable description for the preview card / AMBER strip — e.g. &#x60;&quot;Imbalance: Σcategorised 14 200 ≠ Σsource 14 350&quot;&#x60;.</param>
    public class CpImportIssue : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="CpImportIssue" /> class.
        /// </summary>
        [JsonConstructor]
        public CpImportIssue(string code, bool blocking, string message, Option<string> field = default) 
        {
            // The constructor stores its arguments as given and does no null checks; the JSON
            // converter enforces the required and non-null rules.
            this.Code = code;
            this.Blocking = blocking;
            this.Message = message;
            // An omitted field argument stays unset, so Write leaves "field" out instead of
            // writing null.
            this.FieldOption = field;
        }
        
        /// <summary>
        /// &#x60;csv-header&#x60; (duplicate / unknown / uncolumnhed column), &#x60;block-arity&#x60; (header / row / summary blocks disagree on width), &#x60;imbalance&#x60; (categorised sum ≠ contractor&#x27;s totals), &#x60;prose-shadow&#x60; (markdown column asserting a grand total disagrees with computed), &#x60;currency-mismatch&#x60; (single import has more than one)
        /// </summary>
        /// <value>&#x60;csv-header&#x60; (duplicate / unknown / uncolumnhed column), &#x60;block-arity&#x60; (header / row / summary blocks disagree on width), &#x60;imbalance&#x60; (categorised sum ≠ contractor&#x27;s totals), &#x60;prose-shadow&#x60; (markdown column asserting a grand total disagrees with computed), &#x60;currency-mismatch&#x60; (single import has more than one)</value>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// &#x60;true&#x60; blocks commit (re-export or step-back required). &#x60;false&#x60; is informational
        /// </summary>
        /// <value>&#x60;true&#x60; blocks commit (re-export or step-back required). &#x60;false&#x60; is informational</value>
        [JsonPropertyName("blocking")]
        public bool Blocking { get; set; }

        /// <summary>
        /// Operator-readable description for the preview card / AMBER strip — e.g. &#x60;&quot;Imbalance: Σcategorised 14 200 ≠ Σsource 14 350&quot;&#x60;
        /// </summary>
        /// <value>Operator-readable description for the preview card / AMBER strip — e.g. &#x60;&quot;Imbalance: Σcategorised 14 200 ≠ Σsource 14 350&quot;&#x60;</value>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Used by ReadOnlyProperty to handle behavior if a property is present and null versus absent.
        /// See: https://github.com/dotnet/runtime/issues/89519.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> FieldOption { get; private set; }

        /// <summary>
        /// Column or row identifier the issue concerns; null for whval-level issues (arity, currency).
        /// </summary>
        /// <value>Column or row identifier the issue concerns; null for whval-level issues (arity, currency).</value>
        [JsonPropertyName("field")]
        public string Field
        {
            // Reading Field when the option was never set returns the Option default, so absent
            // and null look alike here; check FieldOption.IsSet to tell them apart.
            get{ return FieldOption.Value; }
            // Assigning Field, even to null, marks the option as set, and WriteProperties then
            // throws on a set null Field.
            set{ FieldOption = new Option<string>(value); }
        }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpImportIssue {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Blocking: ").Append(Blocking).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            // Field is printed even when unset, so an empty entry here does not show whether the
            // JSON carried the key.
            sb.Append("  Field: ").Append(Field).Append("\n");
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
            // No rules are checked here; a blocking issue is plain data and the caller decides
            // whether to stop the commit.
            yield break;
        }
    }

}
