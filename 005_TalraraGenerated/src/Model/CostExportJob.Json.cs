/*
 * Converts CostExportJob objects to and from JSON with System.Text.Json. Read walks the tokens of
 * one object and records each known top-level key in an Option, so a missing key can be told apart
 * from one sent as null. It then rejects the object unless all eighteen keys appeared and the
 * eight non-nullable ones hold values, and passes everything to the CostExportJob constructor.
 * Write opens an object and delegates to WriteProperties, which emits all eighteen keys, writing
 * JSON null where a value is absent, so its output carries every key Read demands.
 */
namespace Talrara.Generated.Model {
    /// <summary>
    /// A async cost export job
    /// </summary>
    public class CostExportJobJsonConverter : System.Text.Json.Serialization.JsonConverter<global::Talrara.Generated.Model.CostExportJob> {
        /// <summary>
        /// Gets or Sets RequestedAt Format
        /// </summary>
        public string RequestedAtFormat {
            // Only the initializer below sets this in the code shown. WriteProperties uses it with
            // the invariant culture to format RequestedAt, giving seven fractional-second digits
            // and the offset from K. Read does not consult it, since dates are parsed through
            // JsonSerializer and the caller's options.
            get; private set;
        } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Gets or Sets ReadyAt Format
        /// </summary>
        public string ReadyAtFormat {
            // Same pattern as RequestedAtFormat, applied to ReadyAt and only when that value is
            // not null.
            get; private set;
        } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Gets or Sets ExpiresOn Format
        /// </summary>
        public string ExpiresOnFormat {
            // Date-only pattern used when writing ExpiresOn; with no time or offset parts it emits
            // just year, month and day joined by hyphens.
            get; private set;
        } = @"yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns a CostExportJob from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="global::System.Text.Json.JsonException"></exception>
        public override global::Talrara.Generated.Model.CostExportJob Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            // Depth of the opening token. The loop ends at the closing token found at this same
            // depth, and only property names one level deeper belong to this object. For an object
            // at depth 0, its own keys sit at depth 1, while keys of a nested object inside an
            // unknown property sit at depth 2 and are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter must be entered on the value's start token. An array start passes this
            // check but holds no property names at the next depth, so such input reaches the first
            // required-property check with nothing set and throws there.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray) {
                throw new System.Text.Json.JsonException();
            }

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays unset until its key is read, and IsSet later separates a missing
            // key from one present with null. A key seen twice simply overwrites the earlier
            // value, so the last occurrence wins.
            global::Talrara.Generated.Client.Option<string?> id = default;
            global::Talrara.Generated.Client.Option<string?> varRef = default;
            global::Talrara.Generated.Client.Option<string?> projectId = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.CostDocument?> document = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ExportFormat?> format = default;
            global::Talrara.Generated.Client.Option<string?> docRef = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ExportJobState?> state = default;
            global::Talrara.Generated.Client.Option<global::System.DateTimeOffset?> requestedAt = default;
            global::Talrara.Generated.Client.Option<string?> statementId = default;
            global::Talrara.Generated.Client.Option<global::System.DateTimeOffset?> readyAt = default;
            global::Talrara.Generated.Client.Option<double?> progress = default;
            global::Talrara.Generated.Client.Option<int?> pages = default;
            global::Talrara.Generated.Client.Option<int?> bytes = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ExportFailure?> failure = default;
            global::Talrara.Generated.Client.Option<string?> failureText = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ActionChoice?> failureAlternative = default;
            global::Talrara.Generated.Client.Option<global::System.DateOnly?> expiresOn = default;
            global::Talrara.Generated.Client.Option<string?> downloadUrl = default;

            // Tokens of values that are not handled, such as the contents of an unknown nested
            // object or array, pass through this loop one at a time. They are ignored because
            // their depth matches neither the end checks nor the property check below.
            while (utf8JsonReader.Read()) {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) {
                    break;
                }

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth) {
                    break;
                }

                // Only keys belonging directly to this object are handled. After taking the name,
                // the extra Read moves the reader onto the value, so each case below starts on the
                // value token.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive, as with any C# string switch, so a key
                    // such as "Id" falls to default and is ignored.
                    switch (localVarJsonPropertyName) {
                        case "id":
                            // GetString returns null for a JSON null token and throws for any
                            // non-string token, such as a number. The null-forgiving operator only
                            // silences the compiler, so a null id is caught by the later
                            // non-nullable check.
                            id = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ref":
                            varRef = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "projectId":
                            projectId = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "document":
                            // Enums and nested types go through JsonSerializer with the caller's
                            // options, so the JSON forms they accept depend on the converters
                            // registered there. The reader is left on the value's last token,
                            // ready for the loop's next Read.
                            document = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.CostDocument?>(System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.CostDocument?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "format":
                            format = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ExportFormat?>(System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportFormat?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "docRef":
                            docRef = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "state":
                            state = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ExportJobState?>(System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportJobState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestedAt":
                            requestedAt = new global::Talrara.Generated.Client.Option<global::System.DateTimeOffset?>(System.Text.Json.JsonSerializer.Deserialize<global::System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "statementId":
                            statementId = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "readyAt":
                            // readyAt is read as a nullable DateTimeOffset, so a JSON null yields
                            // a set Option holding null, which passes every check below.
                            readyAt = new global::Talrara.Generated.Client.Option<global::System.DateTimeOffset?>(System.Text.Json.JsonSerializer.Deserialize<global::System.DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "progress":
                            // GetDouble throws on a null token, so null is tested first. For
                            // example, "progress": null gives a set Option holding null, while
                            // "progress": 0.5 gives 0.5.
                            progress = new global::Talrara.Generated.Client.Option<double?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "pages":
                            // GetInt32 throws a FormatException when the number has a fraction or
                            // lies outside the Int32 range. A pages value of 2.5 or 3000000000
                            // (above 2147483647) therefore fails the whole read.
                            pages = new global::Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "bytes":
                            // Handled the same way as pages, so a bytes value of 2147483648 or
                            // more cannot be read.
                            bytes = new global::Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "failure":
                            failure = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ExportFailure?>(System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.ExportFailure?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "failureText":
                            failureText = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "failureAlternative":
                            failureAlternative = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.ActionChoice?>(System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.ActionChoice>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiresOn":
                            expiresOn = new global::Talrara.Generated.Client.Option<global::System.DateOnly?>(System.Text.Json.JsonSerializer.Deserialize<global::System.DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "downloadUrl":
                            downloadUrl = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are skipped here. If their value is an object or array, its
                        // inner tokens are consumed by later iterations of the loop.
                        default:
                            break;
                    }
                }
            }

            // Every one of the eighteen keys must appear, even those whose values may be null.
            // These checks throw ArgumentException, not JsonException, naming the local variable;
            // for example, a body without "ref" reports varRef.
            if (!id.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(id));

            if (!varRef.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(varRef));

            if (!projectId.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(projectId));

            if (!document.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(document));

            if (!format.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(format));

            if (!docRef.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(docRef));

            if (!state.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(state));

            if (!requestedAt.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(requestedAt));

            if (!statementId.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(statementId));

            if (!readyAt.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(readyAt));

            if (!progress.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(progress));

            if (!pages.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(pages));

            if (!bytes.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(bytes));

            if (!failure.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(failure));

            if (!failureText.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(failureText));

            if (!failureAlternative.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(failureAlternative));

            if (!expiresOn.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(expiresOn));

            if (!downloadUrl.IsSet)
                throw new System.ArgumentException("Property is required for class CostExportJob.", nameof(downloadUrl));

            // From here on, presence alone is not enough: id, ref, projectId, document, format,
            // docRef, state and requestedAt must also be non-null, while the other ten may carry
            // JSON null. The IsSet part is always true at this point, because the checks above
            // already threw otherwise.
            if (id.IsSet && id.Value == null)
                throw new System.ArgumentNullException(nameof(id), "Property is not nullable for class CostExportJob.");

            if (varRef.IsSet && varRef.Value == null)
                throw new System.ArgumentNullException(nameof(varRef), "Property is not nullable for class CostExportJob.");

            if (projectId.IsSet && projectId.Value == null)
                throw new System.ArgumentNullException(nameof(projectId), "Property is not nullable for class CostExportJob.");

            if (document.IsSet && document.Value == null)
                throw new System.ArgumentNullException(nameof(document), "Property is not nullable for class CostExportJob.");

            if (format.IsSet && format.Value == null)
                throw new System.ArgumentNullException(nameof(format), "Property is not nullable for class CostExportJob.");

            if (docRef.IsSet && docRef.Value == null)
                throw new System.ArgumentNullException(nameof(docRef), "Property is not nullable for class CostExportJob.");

            if (state.IsSet && state.Value == null)
                throw new System.ArgumentNullException(nameof(state), "Property is not nullable for class CostExportJob.");

            if (requestedAt.IsSet && requestedAt.Value == null)
                throw new System.ArgumentNullException(nameof(requestedAt), "Property is not nullable for class CostExportJob.");

            // For document, format, state and requestedAt, the first Value unwraps the Option and
            // the second unwraps the Nullable, which the null checks above guarantee holds a
            // value. The ten nullable properties are passed through as read, possibly null.
            return new CostExportJob(id.Value!, varRef.Value!, projectId.Value!, document.Value!.Value!, format.Value!.Value!, docRef.Value!, state.Value!.Value!, requestedAt.Value!.Value!, statementId.Value!, readyAt.Value!, progress.Value!, pages.Value!, bytes.Value!, failure.Value!, failureText.Value!, failureAlternative.Value!, expiresOn.Value!, downloadUrl.Value!);
        }


        /// <summary>
        /// Serializes a CostExportJob
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costExportJob"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CostExportJob costExportJob, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            // Write adds only the braces. Because WriteProperties writes none, it can also be
            // called inside an object already started by other code.
            writer.WriteStartObject();

            WriteProperties(writer, costExportJob, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of CostExportJob
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costExportJob"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="global::System.ArgumentNullException"></exception>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CostExportJob costExportJob, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) {
            // All four required strings are checked before the first key is written. A null among
            // them throws ArgumentNullException after WriteStartObject but before any key of this
            // object is emitted.
            if (costExportJob.Id == null)
                throw new System.ArgumentNullException(nameof(costExportJob.Id), "Property is required for class CostExportJob.");

            if (costExportJob.Ref == null)
                throw new System.ArgumentNullException(nameof(costExportJob.Ref), "Property is required for class CostExportJob.");

            if (costExportJob.ProjectId == null)
                throw new System.ArgumentNullException(nameof(costExportJob.ProjectId), "Property is required for class CostExportJob.");

            if (costExportJob.DocRef == null)
                throw new System.ArgumentNullException(nameof(costExportJob.DocRef), "Property is required for class CostExportJob.");

            writer.WriteString("id", costExportJob.Id);

            writer.WriteString("ref", costExportJob.Ref);

            writer.WriteString("projectId", costExportJob.ProjectId);

            // Document, Format and State are turned into strings by their value converters,
            // independent of the serializer options. Read parses these keys through JsonSerializer
            // with the options, so both sides must agree on the string forms.
            var documentRawValue = global::Talrara.Generated.Model.CostDocumentValueConverter.ToJsonValue(costExportJob.Document);
            writer.WriteString("document", documentRawValue);
            var formatRawValue = global::Talrara.Generated.Model.ExportFormatValueConverter.ToJsonValue(costExportJob.Format);
            writer.WriteString("format", formatRawValue);
            writer.WriteString("docRef", costExportJob.DocRef);

            var stateRawValue = global::Talrara.Generated.Model.ExportJobStateValueConverter.ToJsonValue(costExportJob.State);
            writer.WriteString("state", stateRawValue);
            // Formatting with the invariant culture keeps the output independent of the current
            // thread's culture.
            writer.WriteString("requestedAt", costExportJob.RequestedAt.ToString(RequestedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Nullable properties are written as explicit JSON null rather than omitted, because
            // Read requires every key to be present. Leaving one out would make the output
            // unreadable by this converter.
            if (costExportJob.StatementId != null)
                writer.WriteString("statementId", costExportJob.StatementId);
            else
                writer.WriteNull("statementId");

            if (costExportJob.ReadyAt != null)
                writer.WriteString("readyAt", costExportJob.ReadyAt.Value.ToString(ReadyAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("readyAt");

            // Utf8JsonWriter.WriteNumber throws for NaN or infinity on a double, since JSON has no
            // form for them.
            if (costExportJob.Progress != null)
                writer.WriteNumber("progress", costExportJob.Progress.Value);
            else
                writer.WriteNull("progress");

            if (costExportJob.Pages != null)
                writer.WriteNumber("pages", costExportJob.Pages.Value);
            else
                writer.WriteNull("pages");

            if (costExportJob.Bytes != null)
                writer.WriteNumber("bytes", costExportJob.Bytes.Value);
            else
                writer.WriteNull("bytes");

            // Two cases produce JSON null: Failure has no value, or its converter maps the value
            // to null.
            if (costExportJob.Failure == null) {
                writer.WriteNull("failure");
            }
            else {
                var failureRawValue = global::Talrara.Generated.Model.ExportFailureValueConverter.ToJsonValue(costExportJob.Failure.Value);
                if (failureRawValue == null)
                    writer.WriteNull("failure");
                else
                    writer.WriteString("failure", failureRawValue);
            }

            if (costExportJob.FailureText != null)
                writer.WriteString("failureText", costExportJob.FailureText);
            else
                writer.WriteNull("failureText");

            // FailureAlternative goes through JsonSerializer with the same options instead of a
            // value converter, so its JSON form is whatever those options produce for its type.
            // WritePropertyName must come first, because Serialize writes only the value.
            if (costExportJob.FailureAlternative != null) {
                writer.WritePropertyName("failureAlternative");
                System.Text.Json.JsonSerializer.Serialize(writer, costExportJob.FailureAlternative, jsonSerializerOptions);
            }
            else {
                writer.WriteNull("failureAlternative");
            }

            // ExpiresOn uses the date-only pattern, so only the date appears in the output.
            if (costExportJob.ExpiresOn != null)
                writer.WriteString("expiresOn", costExportJob.ExpiresOn.Value.ToString(ExpiresOnFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("expiresOn");

            // downloadUrl, the last key, follows the same explicit-null rule as the other nullable
            // properties.
            if (costExportJob.DownloadUrl != null)
                writer.WriteString("downloadUrl", costExportJob.DownloadUrl);
            else
                writer.WriteNull("downloadUrl");
        }
    }
}
