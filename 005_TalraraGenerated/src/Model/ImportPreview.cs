/*
 * Holds the result of analysing an uploaded workbook and converts it to and from JSON. The result
 * has seven required values: file and sheet names, header row, total row count, and the column,
 * sample and issue lists. The remaining values are optional and each is kept in an Option, so that
 * leaving a value out can be told apart from giving it as null. The converter's Read gathers each
 * JSON property into an Option, checks that required values are present and that no value is null,
 * then calls the constructor. Write emits the required values first and then only the optional
 * ones that are set. Validate separately checks the numeric ranges and that TargetNodeId is not
 * empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Result of analyzing an uploaded workbook.
    /// </summary>
    public class ImportPreview : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportPreview" /> class.
        /// </summary>
        /// <param name="fileName">fileName (required).</param>
        /// <param name="sheetName">sheetName (required).</param>
        /// <param name="headerRow">headerRow (required).</param>
        /// <param name="totalRows">totalRows (required).</param>
        /// <param name="columns">columns (required).</param>
        /// <param name="sample">sample (required).</param>
        /// <param name="issues">issues (required).</param>
        /// <param name="format">format.</param>
        /// <param name="decided">decided.</param>
        /// <param name="blankRows">blankRows.</param>
        /// <param name="targetNodeId">targetNodeId.</param>
        /// <param name="unitTypeId">unitTypeId.</param>
        /// <param name="perInstance">perInstance.</param>
        /// <param name="targetNodeIds">targetNodeIds.</param>
        [JsonConstructor]
        public ImportPreview(string fileName, string sheetName, int headerRow, int totalRows, List<ImportColumn> columns, List<ImportSampleRow> sample, List<ImportIssue> issues, Option<FormatEnum?> format = default, Option<List<ImportDecidedRow>> decided = default, Option<int?> blankRows = default, Option<string> targetNodeId = default, Option<string> unitTypeId = default, Option<bool?> perInstance = default, Option<List<string>> targetNodeIds = default)
        {
            // Required arguments are stored as plain properties; nothing here checks them for null
            // or range, which is left to Validate and to the converter.
            this.FileName = fileName;
            this.SheetName = sheetName;
            this.HeaderRow = headerRow;
            this.TotalRows = totalRows;
            this.Columns = columns;
            this.Sample = sample;
            this.Issues = issues;
            // Optional arguments are stored as Options without being unwrapped, so an argument the
            // caller omitted stays unset and the converter's Write leaves it out of the JSON.
            this.FormatOption = format;
            this.DecidedOption = decided;
            this.BlankRowsOption = blankRows;
            this.TargetNodeIdOption = targetNodeId;
            this.UnitTypeIdOption = unitTypeId;
            this.PerInstanceOption = perInstance;
            this.TargetNodeIdsOption = targetNodeIds;
        }

        /// <summary>
        /// Defines Format.
        /// </summary>
        public enum FormatEnum
        {
            /// <summary>
            /// Enum ImportFormatXlsx for xlsx
            /// </summary>
            ImportFormatXlsx = 1,

            /// <summary>
            /// Enum ImportFormatCsv for csv
            /// </summary>
            ImportFormatCsv = 2
        }

        /// <summary>
        /// Converts <see cref="FormatEnum"/> to the json value
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><see cref="string"/></returns>
        public static string FormatEnumToJsonValue(FormatEnum? value) 
        {
            // Only the two defined members map to a string, "xlsx" and "csv"; a null argument or
            // any other number cast to the enum, such as (FormatEnum)3, falls through to the
            // NotImplementedException below.
            if (value == FormatEnum.ImportFormatXlsx)
                return (string) "xlsx";
            if (value == FormatEnum.ImportFormatCsv)
                return (string) "csv";
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        
        /// <summary>
        /// Converts the json value to the <see cref="FormatEnum" />
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><see cref="FormatEnum" /></returns>
        public static FormatEnum FormatEnumFromString(string value)
        {
            // Equals here is an ordinal, case-sensitive comparison, so "XLSX" or " csv" does not
            // match and throws; a null argument throws NullReferenceException at this call.
            if (value.Equals("xlsx"))
                return FormatEnum.ImportFormatXlsx;
            if (value.Equals("csv"))
                return FormatEnum.ImportFormatCsv;
            throw new NotImplementedException($"Could not convert value to type FormatEnum: '{value}'");
        }
        
        /// <summary>
        /// Converts the json value to the nullable <see cref="FormatEnum" />
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><see cref="FormatEnum" /></returns>
        public static FormatEnum? FormatEnumFromStringOrDefault(string value)
        {
            // Matches the same strings as FormatEnumFromString, but returns null for an unknown
            // string instead of throwing; the converter relies on this and turns that null into a
            // JsonException itself.
            if (value.Equals("xlsx"))
                return FormatEnum.ImportFormatXlsx;
            if (value.Equals("csv"))
                return FormatEnum.ImportFormatCsv;
            return null;
        }

        /// <summary>
        /// Gets or Sets Format
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<FormatEnum?> FormatOption { get; private set; }

        /// <summary>
        /// Gets or Sets Format
        /// </summary>
        [JsonPropertyName("format")]
        public FormatEnum? Format { get { return this.FormatOption.Value; } set { this.FormatOption = new Option<FormatEnum?>(value); } }

        /// <summary>
        /// Gets or Sets FileName
        /// </summary>
        [JsonPropertyName("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or Sets SheetName
        /// </summary>
        [JsonPropertyName("sheetName")]
        public string SheetName { get; set; }

        /// <summary>
        /// Gets or Sets HeaderRow
        /// </summary>
        [JsonPropertyName("headerRow")]
        public int HeaderRow { get; set; }

        /// <summary>
        /// Gets or Sets TotalRows
        /// </summary>
        [JsonPropertyName("totalRows")]
        public int TotalRows { get; set; }

        /// <summary>
        /// Gets or Sets Columns
        /// </summary>
        [JsonPropertyName("columns")]
        public List<ImportColumn> Columns { get; set; }

        /// <summary>
        /// Gets or Sets Sample
        /// </summary>
        [JsonPropertyName("sample")]
        public List<ImportSampleRow> Sample { get; set; }

        /// <summary>
        /// Gets or Sets Issues
        /// </summary>
        [JsonPropertyName("issues")]
        public List<ImportIssue> Issues { get; set; }

        /// <summary>
        /// Gets or Sets Decided
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<ImportDecidedRow>> DecidedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Decided
        /// </summary>
        [JsonPropertyName("decided")]
        public List<ImportDecidedRow> Decided { get { return this.DecidedOption.Value; } set { this.DecidedOption = new Option<List<ImportDecidedRow>>(value); } }

        /// <summary>
        /// Gets or Sets BlankRows
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> BlankRowsOption { get; private set; }

        /// <summary>
        /// Gets or Sets BlankRows
        /// </summary>
        [JsonPropertyName("blankRows")]
        public int? BlankRows { get { return this.BlankRowsOption.Value; } set { this.BlankRowsOption = new Option<int?>(value); } }

        /// <summary>
        /// Gets or Sets TargetNodeId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> TargetNodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets TargetNodeId
        /// </summary>
        [JsonPropertyName("targetNodeId")]
        public string TargetNodeId { get { return this.TargetNodeIdOption.Value; } set { this.TargetNodeIdOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets UnitTypeId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitTypeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitTypeId
        /// </summary>
        [JsonPropertyName("unitTypeId")]
        public string UnitTypeId { get { return this.UnitTypeIdOption.Value; } set { this.UnitTypeIdOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets PerInstance
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PerInstanceOption { get; private set; }

        /// <summary>
        /// Gets or Sets PerInstance
        /// </summary>
        [JsonPropertyName("perInstance")]
        public bool? PerInstance { get { return this.PerInstanceOption.Value; } set { this.PerInstanceOption = new Option<bool?>(value); } }

        /// <summary>
        /// Gets or Sets TargetNodeIds
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> TargetNodeIdsOption { get; private set; }

        /// <summary>
        /// Gets or Sets TargetNodeIds
        /// </summary>
        [JsonPropertyName("targetNodeIds")]
        public List<string> TargetNodeIds { get { return this.TargetNodeIdsOption.Value; } set { this.TargetNodeIdsOption = new Option<List<string>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "Name: value" line per property, in declaration
            // order.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ImportPreview {\n");
            sb.Append("  FileName: ").Append(FileName).Append("\n");
            sb.Append("  SheetName: ").Append(SheetName).Append("\n");
            sb.Append("  HeaderRow: ").Append(HeaderRow).Append("\n");
            sb.Append("  TotalRows: ").Append(TotalRows).Append("\n");
            // Append takes the list as an object, so this prints the list type's ToString, not its
            // elements; any null property prints nothing after its label.
            sb.Append("  Columns: ").Append(Columns).Append("\n");
            sb.Append("  Sample: ").Append(Sample).Append("\n");
            sb.Append("  Issues: ").Append(Issues).Append("\n");
            sb.Append("  Format: ").Append(Format).Append("\n");
            sb.Append("  Decided: ").Append(Decided).Append("\n");
            sb.Append("  BlankRows: ").Append(BlankRows).Append("\n");
            sb.Append("  TargetNodeId: ").Append(TargetNodeId).Append("\n");
            sb.Append("  UnitTypeId: ").Append(UnitTypeId).Append("\n");
            sb.Append("  PerInstance: ").Append(PerInstance).Append("\n");
            sb.Append("  TargetNodeIds: ").Append(TargetNodeIds).Append("\n");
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
            // HeaderRow is treated as 1-based, so 0 or any negative value is reported. Each check
            // is independent, so one call can yield several results.
            if (this.HeaderRow < 1)
            {
                yield return new ValidationResult("Invalid value for HeaderRow, must be a value greater than or equal to 1.", new [] { "HeaderRow" });
            }

            // Zero is allowed, which lets an empty sheet pass; only negative counts are reported.
            if (this.TotalRows < 0)
            {
                yield return new ValidationResult("Invalid value for TotalRows, must be a value greater than or equal to 0.", new [] { "TotalRows" });
            }

            // Only checked when the Option is set; a set value of null also passes, because a
            // lifted comparison with null is false.
            if (this.BlankRowsOption.IsSet && this.BlankRows < 0)
            {
                yield return new ValidationResult("Invalid value for BlankRows, must be a value greater than or equal to 0.", new [] { "BlankRows" });
            }

            // Only an empty string is rejected; null passes, and so does any id of one character
            // or more.
            if (this.TargetNodeId != null && this.TargetNodeId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for TargetNodeId, length must be greater than 1.", new [] { "TargetNodeId" });
            }

            // Ends the sequence; if nothing was yielded before this point, the instance counts as
            // valid.
            yield break;
        }
    }

    /// <summary>
    /// A JsonConverter for type ImportPreview
    /// </summary>
    public class ImportPreviewJsonConverter : JsonConverter<ImportPreview>
    {
        /// <summary>
        /// Deserializes json to <see cref="ImportPreview" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ImportPreview Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is remembered so that the loop stops at this object's
            // own closing token and reads only its direct properties, not those of nested objects.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The value must start with an object or an array; any other token, such as a bare
            // string or null, is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every value, including the required integers, is collected as an Option of a
            // nullable type, so that a missing property, an explicit JSON null and a real value
            // can each be told apart before the checks after the loop.
            Option<string> fileName = default;
            Option<string> sheetName = default;
            Option<int?> headerRow = default;
            Option<int?> totalRows = default;
            Option<ImportPreview.FormatEnum?> format = default;
            Option<List<ImportColumn>> columns = default;
            Option<List<ImportSampleRow>> sample = default;
            Option<List<ImportIssue>> issues = default;
            Option<List<ImportDecidedRow>> decided = default;
            Option<int?> blankRows = default;
            Option<string> targetNodeId = default;
            Option<string> unitTypeId = default;
            Option<bool?> perInstance = default;
            Option<List<string>> targetNodeIds = default;

            while (utf8JsonReader.Read())
            {
                // A matching end token at the starting depth closes this value. For example, an
                // object opened at depth 0 ends at its EndObject at depth 0, while a nested
                // object's end is at depth 1 or deeper and does not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names of this object sit exactly one level deeper than its opening
                // token; names inside nested values are deeper still and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value, which the cases
                    // below read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "fileName":
                            // GetString returns null for a JSON null, which the nullability checks
                            // below then reject; a number or other non-string token makes
                            // GetString throw InvalidOperationException.
                            fileName = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "sheetName":
                            sheetName = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "headerRow":
                            // A JSON null is kept as a null value instead of being passed to
                            // GetInt32, so that it is reported later as "not nullable"; a number
                            // that does not fit an Int32, such as 1.5, makes GetInt32 throw
                            // FormatException.
                            headerRow = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "totalRows":
                            totalRows = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "format":
                            // When the JSON value is null, continue goes straight to the next
                            // token and leaves format unset, so "format": null is read the same as
                            // a missing format.
                            string? formatRawValue = utf8JsonReader.GetString();
                            if (formatRawValue == null)
                                continue;
                            ImportPreview.FormatEnum? format_ = ImportPreview.FormatEnumFromStringOrDefault(formatRawValue);
                            // A string other than "xlsx" or "csv" fails the whole read instead of
                            // being ignored.
                            if (format_ == null)
                                throw new JsonException();

                            format = new Option<ImportPreview.FormatEnum?>(format_);
                            break;
                        case "columns":
                            // JsonSerializer reads the entire array and leaves the reader on its
                            // closing bracket, so the loop carries on after it; the same options
                            // are passed on, so converters registered for the element type are
                            // used. A JSON null here gives a null list.
                            columns = new Option<List<ImportColumn>>(JsonSerializer.Deserialize<List<ImportColumn>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sample":
                            sample = new Option<List<ImportSampleRow>>(JsonSerializer.Deserialize<List<ImportSampleRow>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "issues":
                            issues = new Option<List<ImportIssue>>(JsonSerializer.Deserialize<List<ImportIssue>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "decided":
                            // Unlike the required lists, decided may be absent; if it is present,
                            // it must be a non-null array.
                            decided = new Option<List<ImportDecidedRow>>(JsonSerializer.Deserialize<List<ImportDecidedRow>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "blankRows":
                            // Reads blankRows in the same way as the required integers: a JSON
                            // null is kept as null and rejected below.
                            blankRows = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "targetNodeId":
                            targetNodeId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unitTypeId":
                            unitTypeId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "perInstance":
                            // A JSON null is kept as null and rejected below; a token that is not
                            // a boolean makes GetBoolean throw.
                            perInstance = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "targetNodeIds":
                            // Like the other lists, this is read by JsonSerializer, and a JSON
                            // null gives a null value that is rejected below.
                            targetNodeIds = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown property names are ignored. If such a value is an object or an
                        // array, the loop walks through its tokens, and the depth check above
                        // keeps its inner names from being taken as properties of this object.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run first and in a fixed order, so when several required properties
            // are missing, only the first one in this sequence is named in the exception.
            if (!fileName.IsSet)
                throw new ArgumentException("Property is required for class ImportPreview.", nameof(fileName));

            if (!sheetName.IsSet)
                throw new ArgumentException("Property is required for class ImportPreview.", nameof(sheetName));

            if (!headerRow.IsSet)
                throw new ArgumentException("Property is required for class ImportPreview.", nameof(headerRow));

            if (!totalRows.IsSet)
                throw new ArgumentException("Property is required for class ImportPreview.", nameof(totalRows));

            if (!columns.IsSet)
                throw new ArgumentException("Property is required for class ImportPreview.", nameof(columns));

            if (!sample.IsSet)
                throw new ArgumentException("Property is required for class ImportPreview.", nameof(sample));

            if (!issues.IsSet)
                throw new ArgumentException("Property is required for class ImportPreview.", nameof(issues));

            // Null checks run only after every required property is known to be present, and they
            // cover the optional properties too: an optional property may be left out but may not
            // be given as null.
            if (fileName.IsSet && fileName.Value == null)
                throw new ArgumentNullException(nameof(fileName), "Property is not nullable for class ImportPreview.");

            if (sheetName.IsSet && sheetName.Value == null)
                throw new ArgumentNullException(nameof(sheetName), "Property is not nullable for class ImportPreview.");

            if (headerRow.IsSet && headerRow.Value == null)
                throw new ArgumentNullException(nameof(headerRow), "Property is not nullable for class ImportPreview.");

            if (totalRows.IsSet && totalRows.Value == null)
                throw new ArgumentNullException(nameof(totalRows), "Property is not nullable for class ImportPreview.");

            if (columns.IsSet && columns.Value == null)
                throw new ArgumentNullException(nameof(columns), "Property is not nullable for class ImportPreview.");

            if (sample.IsSet && sample.Value == null)
                throw new ArgumentNullException(nameof(sample), "Property is not nullable for class ImportPreview.");

            if (issues.IsSet && issues.Value == null)
                throw new ArgumentNullException(nameof(issues), "Property is not nullable for class ImportPreview.");

            // The format case above sets format only to a non-null value, so input read by this
            // method never makes this check throw.
            if (format.IsSet && format.Value == null)
                throw new ArgumentNullException(nameof(format), "Property is not nullable for class ImportPreview.");

            if (decided.IsSet && decided.Value == null)
                throw new ArgumentNullException(nameof(decided), "Property is not nullable for class ImportPreview.");

            if (blankRows.IsSet && blankRows.Value == null)
                throw new ArgumentNullException(nameof(blankRows), "Property is not nullable for class ImportPreview.");

            if (targetNodeId.IsSet && targetNodeId.Value == null)
                throw new ArgumentNullException(nameof(targetNodeId), "Property is not nullable for class ImportPreview.");

            if (unitTypeId.IsSet && unitTypeId.Value == null)
                throw new ArgumentNullException(nameof(unitTypeId), "Property is not nullable for class ImportPreview.");

            if (perInstance.IsSet && perInstance.Value == null)
                throw new ArgumentNullException(nameof(perInstance), "Property is not nullable for class ImportPreview.");

            if (targetNodeIds.IsSet && targetNodeIds.Value == null)
                throw new ArgumentNullException(nameof(targetNodeIds), "Property is not nullable for class ImportPreview.");

            // After the checks, unwrapping the two required integers with Value!.Value cannot
            // fail. The optional Options are passed on as they are, so the new instance keeps
            // which optional values were present in the JSON.
            return new ImportPreview(fileName.Value, sheetName.Value, headerRow.Value!.Value, totalRows.Value!.Value, columns.Value, sample.Value, issues.Value, format, decided, blankRows, targetNodeId, unitTypeId, perInstance, targetNodeIds);
        }

        /// <summary>
        /// Serializes a <see cref="ImportPreview" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importPreview"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ImportPreview importPreview, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only the property list, so it can also add these properties to
            // an object that the caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, importPreview, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ImportPreview" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importPreview"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ImportPreview importPreview, JsonSerializerOptions jsonSerializerOptions)
        {
            // All required reference values are checked before any property is written; an integer
            // property cannot be null, so HeaderRow and TotalRows need no check.
            if (importPreview.FileName == null)
                throw new ArgumentNullException(nameof(importPreview.FileName), "Property is required for class ImportPreview.");

            if (importPreview.SheetName == null)
                throw new ArgumentNullException(nameof(importPreview.SheetName), "Property is required for class ImportPreview.");

            if (importPreview.Columns == null)
                throw new ArgumentNullException(nameof(importPreview.Columns), "Property is required for class ImportPreview.");

            if (importPreview.Sample == null)
                throw new ArgumentNullException(nameof(importPreview.Sample), "Property is required for class ImportPreview.");

            if (importPreview.Issues == null)
                throw new ArgumentNullException(nameof(importPreview.Issues), "Property is required for class ImportPreview.");

            // For the optional references, only a value that is set but null is rejected; an unset
            // value is simply not written. Format, BlankRows and PerInstance are not checked here,
            // and if one of them is set to null, Value!.Value below throws
            // InvalidOperationException.
            if (importPreview.DecidedOption.IsSet && importPreview.Decided == null)
                throw new ArgumentNullException(nameof(importPreview.Decided), "Property is required for class ImportPreview.");

            if (importPreview.TargetNodeIdOption.IsSet && importPreview.TargetNodeId == null)
                throw new ArgumentNullException(nameof(importPreview.TargetNodeId), "Property is required for class ImportPreview.");

            if (importPreview.UnitTypeIdOption.IsSet && importPreview.UnitTypeId == null)
                throw new ArgumentNullException(nameof(importPreview.UnitTypeId), "Property is required for class ImportPreview.");

            if (importPreview.TargetNodeIdsOption.IsSet && importPreview.TargetNodeIds == null)
                throw new ArgumentNullException(nameof(importPreview.TargetNodeIds), "Property is required for class ImportPreview.");

            // Required properties are always written, in this fixed order and before any optional
            // property.
            writer.WriteString("fileName", importPreview.FileName);
            writer.WriteString("sheetName", importPreview.SheetName);
            writer.WriteNumber("headerRow", importPreview.HeaderRow);
            writer.WriteNumber("totalRows", importPreview.TotalRows);
            writer.WritePropertyName("columns");
            // The lists are written through JsonSerializer with the caller's options, so element
            // types are serialized by whatever converters those options provide.
            JsonSerializer.Serialize(writer, importPreview.Columns, jsonSerializerOptions);
            writer.WritePropertyName("sample");
            JsonSerializer.Serialize(writer, importPreview.Sample, jsonSerializerOptions);
            writer.WritePropertyName("issues");
            JsonSerializer.Serialize(writer, importPreview.Issues, jsonSerializerOptions);
            // Format is written only when set, and FormatEnumToJsonValue turns the enum back into
            // the same "xlsx" or "csv" text that Read accepts.
            if (importPreview.FormatOption.IsSet)
            {
                var formatRawValue = ImportPreview.FormatEnumToJsonValue(importPreview.FormatOption.Value!.Value);
                writer.WriteString("format", formatRawValue);
            }
            // An optional list is written only when set; a set list is never null here because of
            // the check above, so no JSON null is produced.
            if (importPreview.DecidedOption.IsSet)
            {
                writer.WritePropertyName("decided");
                JsonSerializer.Serialize(writer, importPreview.Decided, jsonSerializerOptions);
            }
            // BlankRows is unwrapped directly; a value that is set but null throws here instead of
            // being written as JSON null.
            if (importPreview.BlankRowsOption.IsSet)
                writer.WriteNumber("blankRows", importPreview.BlankRowsOption.Value!.Value);

            // TargetNodeId is written only when set, and by this point it is known to be non-null;
            // Write does not apply Validate's non-empty rule, so an empty string is written as is.
            if (importPreview.TargetNodeIdOption.IsSet)
                writer.WriteString("targetNodeId", importPreview.TargetNodeId);

            if (importPreview.UnitTypeIdOption.IsSet)
                writer.WriteString("unitTypeId", importPreview.UnitTypeId);

            // Unwrapped the same way as BlankRows: when set, it must hold true or false.
            if (importPreview.PerInstanceOption.IsSet)
                writer.WriteBoolean("perInstance", importPreview.PerInstanceOption.Value!.Value);

            // The last optional property; when it is not set, the object is closed by Write with
            // no targetNodeIds key at all.
            if (importPreview.TargetNodeIdsOption.IsSet)
            {
                writer.WritePropertyName("targetNodeIds");
                JsonSerializer.Serialize(writer, importPreview.TargetNodeIds, jsonSerializerOptions);
            }
        }
    }
}
