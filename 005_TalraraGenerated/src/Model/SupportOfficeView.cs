/*
 * Models a support office view tied to a grant: grant and org GUIDs, a view name, a scope, an
 * expiry timestamp and a free-form data dictionary, all required. Validate caps the lengths of
 * View and Scope. SupportOfficeViewJsonConverter.Read walks one JSON object into Option locals,
 * hands the timestamp and dictionary to JsonSerializer with the caller's options, and throws if
 * any field is missing or null. Write produces the same six properties, formats ExpiresAt with the
 * converter's fixed pattern rather than the serializer options, and leaves AdditionalProperties
 * out.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// SupportOfficeView
    /// </summary>
    public class SupportOfficeView : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportOfficeView" /> class.
        /// </summary>
        /// <param name="grantId">grantId.</param>
        /// <param name="orgId">orgId.</param>
        /// <param name="view">view.</param>
        /// <param name="scope">scope.</param>
        /// <param name="expiresAt">expiresAt.</param>
        /// <param name="data">data.</param>
        [JsonConstructor]
        public SupportOfficeView(Guid grantId, Guid orgId, string view, string scope, DateTimeOffset expiresAt, Dictionary<string, object> data)
        {
            // Values are stored as given, with no null or length check. A null view, scope or data
            // surfaces only later, in Validate's null-tolerant checks or as an exception in
            // WriteProperties.
            GrantId = grantId;
            OrgId = orgId;
            View = view;
            Scope = scope;
            ExpiresAt = expiresAt;
            Data = data;
        }

        /// <summary>
        /// Gets or Sets GrantId
        /// </summary>
        [JsonPropertyName("grantId")]
        public Guid GrantId { get; set; }

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public Guid OrgId { get; set; }

        /// <summary>
        /// Gets or Sets View
        /// </summary>
        [JsonPropertyName("view")]
        public string View { get; set; }

        /// <summary>
        /// Gets or Sets Scope
        /// </summary>
        [JsonPropertyName("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Gets or Sets ExpiresAt
        /// </summary>
        [JsonPropertyName("expiresAt")]
        public DateTimeOffset ExpiresAt { get; set; }

        /// <summary>
        /// The converter below neither fills nor writes this dictionary. [JsonExtensionData] takes
        /// effect only when System.Text.Json's default handling of the type is in use.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, JsonElement> AdditionalProperties { get; } = new Dictionary<string, JsonElement>();

        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [JsonPropertyName("data")]
        public Dictionary<string, object> Data { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SupportOfficeView {\n");
            sb.Append("  GrantId: ").Append(GrantId).Append("\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  View: ").Append(View).Append("\n");
            sb.Append("  Scope: ").Append(Scope).Append("\n");
            sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
            // Data and AdditionalProperties go through Append(object), which calls Dictionary's
            // ToString. That prints the type name, not the entries.
            sb.Append("  Data: ").Append(Data).Append("\n");
            sb.Append("  AdditionalProperties: ").Append(AdditionalProperties).Append("\n");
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
            // View (string) maxLength
            if (this.View != null && this.View.Length > 32)
            {
                yield return new ValidationResult("Invalid value for View, length must be less than 32.", new [] { "View" });
            }
            // Scope has the same 20-character cap as in SupportGrantRequest. Both checks run, so a
            // 40-character View together with a 25-character Scope yields two results. A null
            // value skips its check.
            if (this.Scope != null && this.Scope.Length > 20)
            {
                yield return new ValidationResult("Invalid value for Scope, length must be less than 20.", new [] { "Scope" });
            }
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SupportOfficeView" />
    /// </summary>
    public class SupportOfficeViewJsonConverter : JsonConverter<SupportOfficeView>
    {
        /// <summary>
        /// The format to use to serialize ExpiresAt
        /// </summary>
        public string ExpiresAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="SupportOfficeView" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SupportOfficeView Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert,  JsonSerializerOptions jsonSerializerOptions)
        {
            // Reading follows the same depth-tracked walk as the other converters. It starts on an
            // object or array, stops at the matching close, and takes only top-level property
            // names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<Guid?> grantId = default;
            Option<Guid?> orgId = default;
            Option<string> view = default;
            Option<string> scope = default;
            // expiresAt is held as a nullable so the shared missing-then-null checks apply. The
            // Deserialize call that fills it returns a non-nullable DateTimeOffset, so once set it
            // is never null.
            Option<DateTimeOffset?> expiresAt = default;
            Option<Dictionary<string, object>> data = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Unknown properties are skipped. Nested tokens under them are stepped over,
                // because their names sit deeper than this check allows.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "grantId":
                            grantId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "orgId":
                            orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "view":
                            view = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "scope":
                            scope = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "expiresAt":
                            // The value is read under the caller's options, not ExpiresAtFormat. A
                            // JSON null or an unparsable string throws JsonException here, before
                            // the null check is reached.
                            expiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "data":
                            // Deserialize consumes the whole nested value and leaves the reader on
                            // its closing token, so the loop's next Read moves past it. Values
                            // typed object come back as JsonElement, System.Text.Json's default. A
                            // JSON null yields null, which is rejected below.
                            data = new Option<Dictionary<string, object>>(JsonSerializer.Deserialize<Dictionary<string, object>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // All six fields are required. Missing fields are reported first, in declaration
            // order, with ArgumentException; explicit nulls follow with ArgumentNullException.
            if (grantId.IsSet == false)
                throw new ArgumentException("Property is required for class SupportOfficeView.", nameof(grantId));

            if (orgId.IsSet == false)
                throw new ArgumentException("Property is required for class SupportOfficeView.", nameof(orgId));

            if (view.IsSet == false)
                throw new ArgumentException("Property is required for class SupportOfficeView.", nameof(view));

            if (scope.IsSet == false)
                throw new ArgumentException("Property is required for class SupportOfficeView.", nameof(scope));

            if (expiresAt.IsSet == false)
                throw new ArgumentException("Property is required for class SupportOfficeView.", nameof(expiresAt));

            if (data.IsSet == false)
                throw new ArgumentException("Property is required for class SupportOfficeView.", nameof(data));

            if (grantId.IsSet == true && grantId.Value == null)
                throw new ArgumentNullException(nameof(grantId), "Property is not nullable for class SupportOfficeView.");

            if (orgId.IsSet == true && orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class SupportOfficeView.");

            if (view.IsSet == true && view.Value is null)
                throw new ArgumentNullException(nameof(view), "Property is not nullable for class SupportOfficeView.");

            if (scope.IsSet == true && scope.Value is null)
                throw new ArgumentNullException(nameof(scope), "Property is not nullable for class SupportOfficeView.");

            if (expiresAt.IsSet == true && expiresAt.Value == null)
                throw new ArgumentNullException(nameof(expiresAt), "Property is not nullable for class SupportOfficeView.");

            if (data.IsSet == true && data.Value is null)
                throw new ArgumentNullException(nameof(data), "Property is not nullable for class SupportOfficeView.");

            // The Guid and DateTimeOffset fields are unwrapped twice, out of the Option and then
            // out of the nullable. The checks above guarantee both layers hold values.
            return new SupportOfficeView(grantId.Value!.Value!, orgId.Value!.Value!, view.Value!, scope.Value!, expiresAt.Value!.Value!, data.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SupportOfficeView" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportOfficeView"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SupportOfficeView supportOfficeView, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, supportOfficeView, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SupportOfficeView" />'s properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportOfficeView"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SupportOfficeView supportOfficeView, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the reference-typed fields need a check. Each one runs before any property is
            // written, though Write has already opened the object.
            if (supportOfficeView.View == null)
                throw new ArgumentNullException(nameof(supportOfficeView.View), "Property is required for class SupportOfficeView.");

            if (supportOfficeView.Scope == null)
                throw new ArgumentNullException(nameof(supportOfficeView.Scope), "Property is required for class SupportOfficeView.");

            if (supportOfficeView.Data == null)
                throw new ArgumentNullException(nameof(supportOfficeView.Data), "Property is required for class SupportOfficeView.");

            writer.WriteString("grantId", supportOfficeView.GrantId);

            writer.WriteString("orgId", supportOfficeView.OrgId);

            writer.WriteString("view", supportOfficeView.View);

            writer.WriteString("scope", supportOfficeView.Scope);

            // The value is formatted with ExpiresAtFormat under the invariant culture: a
            // four-digit year, seven fractional-second digits, then K. For a DateTimeOffset, K
            // always writes the offset as +HH:mm, for example +00:00 rather than Z.
            writer.WriteString("expiresAt", supportOfficeView.ExpiresAt.ToString(ExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Data goes through JsonSerializer with the caller's options, so each object value is
            // written according to its runtime type. JsonElement values that came from Read are
            // written back unchanged.
            writer.WritePropertyName("data");
            JsonSerializer.Serialize(writer, supportOfficeView.Data, jsonSerializerOptions);
        }
    }
}
