/*
 * Converts CostExportRequest to and from JSON. Read collects the four known keys into Options and
 * requires document and format to be present and non-null. It allows statementId to be absent or
 * null, and allows ref to be absent but not null. The statementId and ref Options reach the
 * constructor unchanged, so absence and explicit null survive into the object. WriteProperties
 * mirrors this: document and format are always written, while statementId and ref are written only
 * when their Option was set, so a request read from JSON is written back with the same keys.
 */
namespace Talrara.Generated.Model {
    /// <summary>
    /// POST /cost/export body — enqueue a cost export job. Mirrors the editor&#39;s cost-drawer CSV footer ↓ PDF action: document ∈ estimate | statement, format ∈ csv | pdf. Optional statementId is ignored when document&#x3D;statement (the statement renders from its own pinned snapshot).
    /// </summary>
    public class CostExportRequestJsonConverter : System.Text.Json.Serialization.JsonConverter<global::Talrara.Generated.Model.CostExportRequest> {
        /// <summary>
        /// Returns a CostExportRequest from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="global::System.Text.Json.JsonException"></exception>
        public override global::Talrara.Generated.Model.CostExportRequest Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            // Same depth tracking as the other converters: keys of this object sit one level below
            // the opening token, and nested values of unknown keys are passed over token by token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray) {
                throw new System.Text.Json.JsonException();
            }

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.CostDocument?> document = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ExportFormat?> format = default;
            global::Talrara.Generated.Client.Option<string?> statementId = default;
            global::Talrara.Generated.Client.Option<string?> varRef = default;

            while (utf8JsonReader.Read()) {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) {
                    break;
                }

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth) {
                    break;
                }

                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves onto the value, so each case reads from the value token itself.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName) {
                        case "document":
                            document = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.CostDocument?>(System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.CostDocument?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "format":
                            format = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ExportFormat?>(System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportFormat?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "statementId":
                            // A JSON null yields a set Option holding null, which is allowed for
                            // statementId. A non-string token makes GetString throw.
                            statementId = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ref":
                            varRef = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only document and format are required. A missing key throws ArgumentException naming
            // the local variable, not a JsonException.
            if (!document.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportRequest.", nameof(document));

            if (!format.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportRequest.", nameof(format));

            if (document.IsSet && document.Value == null)
                throw new System.ArgumentNullException(nameof(document), "Property is not nullable for class CostExportRequest.");

            if (format.IsSet && format.Value == null)
                throw new System.ArgumentNullException(nameof(format), "Property is not nullable for class CostExportRequest.");

            // ref may be left out entirely, but when present it must not be null; a body carrying
            // "ref": null throws here.
            if (varRef.IsSet && varRef.Value == null)
                throw new System.ArgumentNullException(nameof(varRef), "Property is not nullable for class CostExportRequest.");

            // statementId and varRef are passed as Options, keeping the difference between a
            // missing key and an explicit null for WriteProperties to reproduce.
            return new CostExportRequest(document.Value!.Value!, format.Value!.Value!, statementId, varRef);
        }


        /// <summary>
        /// Serializes a CostExportRequest
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costExportRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CostExportRequest costExportRequest, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();

            WriteProperties(writer, costExportRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of CostExportRequest
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costExportRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="global::System.ArgumentNullException"></exception>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CostExportRequest costExportRequest, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            // A set RefOption holding null is rejected before anything is written, matching Read,
            // which never accepts a null ref.
            if (costExportRequest.RefOption.IsSet && costExportRequest.Ref == null)
                throw new System.ArgumentNullException(nameof(costExportRequest.Ref), "Property is required for class CostExportRequest.");

            // document and format are written as strings through their value converters, whatever
            // the serializer options say.
            var documentRawValue = global::Talrara.Generated.Model.CostDocumentValueConverter.ToJsonValue(costExportRequest.Document);
            writer.WriteString("document", documentRawValue);
            var formatRawValue = global::Talrara.Generated.Model.ExportFormatValueConverter.ToJsonValue(costExportRequest.Format);
            writer.WriteString("format", formatRawValue);
            // statementId has three outcomes: an unset Option writes no key, a set null writes
            // "statementId": null, and set text writes the string.
            if (costExportRequest.StatementIdOption.IsSet) {
                if (costExportRequest.StatementIdOption.Value != null)
                    writer.WriteString("statementId", costExportRequest.StatementId);
                else
                    writer.WriteNull("statementId");
            }
            // ref is omitted when its Option is not set; the null case was already excluded above.
            if (costExportRequest.RefOption.IsSet)
                writer.WriteString("ref", costExportRequest.Ref);
        }
    }
}
