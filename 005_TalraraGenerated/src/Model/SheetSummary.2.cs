/*
 * Holds one summary row of a sheet and converts it to and from JSON with System.Text.Json. Read
 * walks the tokens of one object and stores each recognised property in an Option. It then rejects
 * any of the sixteen required properties that is missing, and any present property that is null,
 * before calling the constructor. The five optional properties keep their Option wrapper on the
 * model, so an absent property stays distinct from one set to null, and WriteProperties emits them
 * only when set. Required string properties are checked for null before writing, and both dates
 * use fixed invariant formats on output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using System.Text.Json;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// A row of the quantity surveyor's index — what a /sheets list returns. No measured lines; just enough to render the list and open the sheet view.
    /// </summary>
    public partial class SheetSummary : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SheetSummary" /> class.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="varRef"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="itemDesc"></param>
        /// <param name="unit"></param>
        /// <param name="node"></param>
        /// <param name="formula"></param>
        /// <param name="status"></param>
        /// <param name="measuredBy"></param>
        /// <param name="measuredOn"></param>
        /// <param name="lineCount"></param>
        /// <param name="total"></param>
        /// <param name="amount"></param>
        /// <param name="over"></param>
        /// <param name="returned"></param>
        /// <param name="nodeId"></param>
        /// <param name="archivedAt"></param>
        /// <param name="allowed"></param>
        /// <param name="formulaKey"></param>
        /// <param name="unitLabel"></param>
        [JsonConstructor]
        public SheetSummary(string id, string varRef, string projectId, string itemCode, string itemDesc, Unit unit, string node, FormulaKey formula, SheetStatus status, string measuredBy, DateOnly measuredOn, int lineCount, string total, string amount, bool over, bool returned, Option<string> nodeId = default, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<string> formulaKey = default, Option<string> unitLabel = default)
        {
            // Required values are stored as given, with no null check here; their null checks
            // happen only in the converter, on read and on write.
            Id = id;
            Ref = varRef;
            ProjectId = projectId;
            ItemCode = itemCode;
            ItemDesc = itemDesc;
            Unit = unit;
            Node = node;
            Formula = formula;
            Status = status;
            MeasuredBy = measuredBy;
            MeasuredOn = measuredOn;
            LineCount = lineCount;
            Total = total;
            Amount = amount;
            Over = over;
            Returned = returned;
            // The five optional arguments go into the Option backing properties unchanged. A
            // default Option, which Read treats as unset, keeps the property out of the written
            // JSON, while an explicitly passed Option is written or rejected by WriteProperties.
            NodeIdOption = nodeId;
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            FormulaKeyOption = formulaKey;
            UnitLabelOption = unitLabel;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [JsonPropertyName("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets ItemCode
        /// </summary>
        [JsonPropertyName("itemCode")]
        public string ItemCode { get; set; }

        /// <summary>
        /// Gets or Sets ItemDesc
        /// </summary>
        [JsonPropertyName("itemDesc")]
        public string ItemDesc { get; set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit Unit { get; set; }

        /// <summary>
        /// Gets or Sets Node
        /// </summary>
        [JsonPropertyName("node")]
        public string Node { get; set; }

        /// <summary>
        /// Gets or Sets Formula
        /// </summary>
        [JsonPropertyName("formula")]
        public FormulaKey Formula { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public SheetStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets MeasuredBy
        /// </summary>
        [JsonPropertyName("measuredBy")]
        public string MeasuredBy { get; set; }

        /// <summary>
        /// Gets or Sets MeasuredOn
        /// </summary>
        [JsonPropertyName("measuredOn")]
        public DateOnly MeasuredOn { get; set; }

        /// <summary>
        /// Lines in the sheet — cheap, so the index shows the “duplicate sheets merge rather than coexist” tell without lines.
        /// </summary>
        /// <value>Lines in the sheet — cheap, so the index shows the “duplicate sheets merge rather than coexist” tell without lines.</value>
        [JsonPropertyName("lineCount")]
        public int LineCount { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [JsonPropertyName("total")]
        public string Total { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets Over
        /// </summary>
        [JsonPropertyName("over")]
        public bool Over { get; set; }

        /// <summary>
        /// Gets or Sets Returned
        /// </summary>
        [JsonPropertyName("returned")]
        public bool Returned { get; set; }

        /// <summary>
        /// Used to track the state of NodeId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets NodeId
        /// </summary>
        [JsonPropertyName("nodeId")]
        public string NodeId { get { return this.NodeIdOption; } set { this.NodeIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of ArchivedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption; } set { this.ArchivedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption; } set { this.AllowedOption = new Option<Allowed>(value); } }

        /// <summary>
        /// Used to track the state of FormulaKey
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> FormulaKeyOption { get; private set; }

        /// <summary>
        /// Gets or Sets FormulaKey
        /// </summary>
        [JsonPropertyName("formulaKey")]
        public string FormulaKey { get { return this.FormulaKeyOption; } set { this.FormulaKeyOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of UnitLabel
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonPropertyName("unitLabel")]
        public string UnitLabel { get { return this.UnitLabelOption; } set { this.UnitLabelOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists every property, one per line in declaration order, through
            // StringBuilder.Append. A null string leaves the label with nothing after it, and
            // MeasuredOn uses its default ToString rather than MeasuredOnFormat.
            var sb = new StringBuilder();
            sb.Append("class SheetSummary {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  ItemDesc: ").Append(ItemDesc).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Node: ").Append(Node).Append("\n");
            sb.Append("  Formula: ").Append(Formula).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  MeasuredBy: ").Append(MeasuredBy).Append("\n");
            sb.Append("  MeasuredOn: ").Append(MeasuredOn).Append("\n");
            sb.Append("  LineCount: ").Append(LineCount).Append("\n");
            sb.Append("  Total: ").Append(Total).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Over: ").Append(Over).Append("\n");
            sb.Append("  Returned: ").Append(Returned).Append("\n");
            // The optional properties are read through their plain getters, which convert from the
            // Option, so this text shows only the value and not whether the Option was set.
            sb.Append("  NodeId: ").Append(NodeId).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  FormulaKey: ").Append(FormulaKey).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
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
            // No rules are checked for this type, so validation through IValidatableObject always
            // succeeds; as an explicit interface implementation it is reachable only through that
            // interface.
            yield break;
        }
    }

  /// <summary>
  /// SheetSummaryJsonConverter
  /// </summary>
  public class SheetSummaryJsonConverter : JsonConverter<SheetSummary>
  {
    /// <summary>
    /// Gets the MeasuredOnFormat
    /// </summary>
    public string MeasuredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";
    /// <summary>
    /// Gets the ArchivedAtFormat
    /// </summary>
    public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    /// <summary>
    /// Read
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override SheetSummary Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
      // The depth of the opening token lets the loop recognise its own closing token and pick out
      // property names exactly one level below it. For a top-level object the start is depth 0 and
      // its property names are at depth 1.
      int currentDepth = utf8JsonReader.CurrentDepth;

      // Only an object or array start is accepted; a reader positioned on any other token, such as
      // a bare string or null, fails with JsonException before anything is read.
      if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        throw new JsonException();
            // Kept so the end checks below know whether to look for EndObject or EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every slot starts as a default Option, which the IsUnset checks after the loop read
            // as missing. Value-type properties are wrapped as nullable so a JSON null can be held
            // and then rejected by the not-nullable checks.
            Option<string> id = default;
            Option<string> varRef = default;
            Option<string> projectId = default;
            Option<string> itemCode = default;
            Option<string> itemDesc = default;
            Option<Unit?> unit = default;
            Option<string> node = default;
            Option<FormulaKey?> formula = default;
            Option<SheetStatus?> status = default;
            Option<string> measuredBy = default;
            Option<DateOnly?> measuredOn = default;
            Option<int?> lineCount = default;
            Option<string> total = default;
            Option<string> amount = default;
            Option<bool?> over = default;
            Option<bool?> returned = default;
            Option<string> nodeId = default;
            Option<DateTimeOffset?> archivedAt = default;
            Option<Allowed> allowed = default;
            Option<string> formulaKey = default;
            Option<string> unitLabel = default;

            // Each pass advances one token. A property whose value is read through JsonSerializer
            // leaves the reader on that value's last token, so the next pass moves on to the
            // following property.
            while (utf8JsonReader.Read())
            {
                // Stops at the closing brace at the starting depth; the closing brace of a nested
                // object inside an unknown property has a greater depth and does not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same stop rule when the value began as an array, matched at the starting depth.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are handled. In an unknown property
                // whose value is an object, the inner names sit one level deeper again, so they
                // are stepped over rather than mistaken for this type's properties.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // GetString on a PropertyName token gives the unescaped name, which the switch
                    // below matches case-sensitively.
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name onto its value token, which each case below reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, which is stored as a set
                            // Option holding null so the checks below can reject it. A number or
                            // boolean token here makes GetString throw InvalidOperationException.
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "ref":
                            varRef = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "projectId":
                            projectId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "itemCode":
                            itemCode = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "itemDesc":
                            itemDesc = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // Value-type fields go through the serializer with the caller's
                            // options, so whatever converter those options give Unit decides the
                            // accepted text; a JSON null comes back as a null Unit?.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "node":
                            node = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "formula":
                            formula = new Option<FormulaKey?>(JsonSerializer.Deserialize<FormulaKey?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            status = new Option<SheetStatus?>(JsonSerializer.Deserialize<SheetStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "measuredBy":
                            measuredBy = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "measuredOn":
                            // Read as a plain DateOnly and then wrapped as DateOnly?, so the same
                            // set and null checks apply as for the other value types.
                            measuredOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lineCount":
                            // A JSON null is kept as null for the later check. Otherwise GetInt32
                            // must fit the number in an int, so 12 passes while 12.5 or 3000000000
                            // throws FormatException.
                            lineCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "total":
                            total = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            amount = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "over":
                            // Only the literals true and false are accepted; a quoted "true" is a
                            // string token and makes GetBoolean throw InvalidOperationException.
                            over = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "returned":
                            returned = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "nodeId":
                            // nodeId and the other optional strings use the same GetString read;
                            // when one is absent, its Option stays default and is passed on unset.
                            nodeId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "archivedAt":
                            // Read as DateTimeOffset through the serializer, so the input text
                            // must satisfy whatever DateTimeOffset handling the options carry;
                            // ArchivedAtFormat is used only on write.
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            // Allowed is a reference type read as a whole nested value. The
                            // serializer consumes it up to its last token, so its inner property
                            // names never reach the depth test above.
                            allowed = new Option<Allowed>(JsonSerializer.Deserialize<Allowed>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "formulaKey":
                            formulaKey = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unitLabel":
                            unitLabel = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unrecognised names are ignored; the loop steps through their values
                        // token by token, even nested objects or arrays.
                        default:
                            break;
                    }
                }
            }
            // Presence is checked first, for the sixteen required properties. A missing one throws
            // ArgumentException, not JsonException, naming the constructor parameter; for example,
            // a missing ref is reported as varRef.
            if (id.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(id));

            if (varRef.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(varRef));

            if (projectId.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(projectId));

            if (itemCode.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(itemCode));

            if (itemDesc.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(itemDesc));

            if (unit.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(unit));

            if (node.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(node));

            if (formula.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(formula));

            if (status.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(status));

            if (measuredBy.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(measuredBy));

            if (measuredOn.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(measuredOn));

            if (lineCount.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(lineCount));

            if (total.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(total));

            if (amount.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(amount));

            if (over.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(over));

            if (returned.IsUnset)
                throw new ArgumentException("Property is required for class SheetSummary.", nameof(returned));

            // Presence alone is not enough. Any property that appeared as JSON null throws
            // ArgumentNullException, including the five optional ones, which may be left out but
            // not sent as null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class SheetSummary.");

            if (varRef.IsSet && varRef.Value == null)
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class SheetSummary.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class SheetSummary.");

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class SheetSummary.");

            if (itemDesc.IsSet && itemDesc.Value == null)
                throw new ArgumentNullException(nameof(itemDesc), "Property is not nullable for class SheetSummary.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class SheetSummary.");

            if (node.IsSet && node.Value == null)
                throw new ArgumentNullException(nameof(node), "Property is not nullable for class SheetSummary.");

            if (formula.IsSet && formula.Value == null)
                throw new ArgumentNullException(nameof(formula), "Property is not nullable for class SheetSummary.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class SheetSummary.");

            if (measuredBy.IsSet && measuredBy.Value == null)
                throw new ArgumentNullException(nameof(measuredBy), "Property is not nullable for class SheetSummary.");

            if (measuredOn.IsSet && measuredOn.Value == null)
                throw new ArgumentNullException(nameof(measuredOn), "Property is not nullable for class SheetSummary.");

            if (lineCount.IsSet && lineCount.Value == null)
                throw new ArgumentNullException(nameof(lineCount), "Property is not nullable for class SheetSummary.");

            if (total.IsSet && total.Value == null)
                throw new ArgumentNullException(nameof(total), "Property is not nullable for class SheetSummary.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class SheetSummary.");

            if (over.IsSet && over.Value == null)
                throw new ArgumentNullException(nameof(over), "Property is not nullable for class SheetSummary.");

            if (returned.IsSet && returned.Value == null)
                throw new ArgumentNullException(nameof(returned), "Property is not nullable for class SheetSummary.");

            if (nodeId.IsSet && nodeId.Value == null)
                throw new ArgumentNullException(nameof(nodeId), "Property is not nullable for class SheetSummary.");

            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class SheetSummary.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class SheetSummary.");

            if (formulaKey.IsSet && formulaKey.Value == null)
                throw new ArgumentNullException(nameof(formulaKey), "Property is not nullable for class SheetSummary.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class SheetSummary.");

            // Value-type slots unwrap twice, first the Option and then the Nullable, which the
            // checks above make safe. The optional Options are passed on whole, so their set or
            // unset state reaches the model.
            return new SheetSummary(id.Value!, varRef.Value!, projectId.Value!, itemCode.Value!, itemDesc.Value!, unit.Value!.Value!, node.Value!, formula.Value!.Value!, status.Value!.Value!, measuredBy.Value!, measuredOn.Value!.Value!, lineCount.Value!.Value!, total.Value!, amount.Value!, over.Value!.Value!, returned.Value!.Value!, nodeId, archivedAt, allowed, formulaKey, unitLabel);
        }

    /// <summary>
    /// Write
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sheetSummary"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, SheetSummary sheetSummary, JsonSerializerOptions jsonSerializerOptions)
    {
      // WriteProperties writes no braces, so the object is opened and closed here around it; a
      // caller using WriteProperties directly must already have an object open.
      writer.WriteStartObject();

      WriteProperties(writer, sheetSummary, jsonSerializerOptions);
      writer.WriteEndObject();
    }

    /// <summary>
    /// WriteProperties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sheetSummary"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, SheetSummary sheetSummary, JsonSerializerOptions jsonSerializerOptions)
    {
      // Required reference-type properties are checked before any property is written, so a null
      // one throws after only the opening brace. Value-type properties such as Unit or LineCount
      // cannot be null and are not checked.
      if (sheetSummary.Id == null)
        throw new ArgumentNullException(nameof(sheetSummary.Id), "Property is required for class SheetSummary.");

      if (sheetSummary.Ref == null)
        throw new ArgumentNullException(nameof(sheetSummary.Ref), "Property is required for class SheetSummary.");

      if (sheetSummary.ProjectId == null)
        throw new ArgumentNullException(nameof(sheetSummary.ProjectId), "Property is required for class SheetSummary.");

      if (sheetSummary.ItemCode == null)
        throw new ArgumentNullException(nameof(sheetSummary.ItemCode), "Property is required for class SheetSummary.");

      if (sheetSummary.ItemDesc == null)
        throw new ArgumentNullException(nameof(sheetSummary.ItemDesc), "Property is required for class SheetSummary.");

      if (sheetSummary.Node == null)
        throw new ArgumentNullException(nameof(sheetSummary.Node), "Property is required for class SheetSummary.");

      if (sheetSummary.MeasuredBy == null)
        throw new ArgumentNullException(nameof(sheetSummary.MeasuredBy), "Property is required for class SheetSummary.");

      if (sheetSummary.Total == null)
        throw new ArgumentNullException(nameof(sheetSummary.Total), "Property is required for class SheetSummary.");

      if (sheetSummary.Amount == null)
        throw new ArgumentNullException(nameof(sheetSummary.Amount), "Property is required for class SheetSummary.");

      // An optional property is rejected only when its Option is set and it holds null. Assigning
      // NodeId = null through the setter marks it set, so it throws here, while a NodeId never
      // assigned is skipped.
      if (sheetSummary.NodeIdOption.IsSet && sheetSummary.NodeId == null)
        throw new ArgumentNullException(nameof(sheetSummary.NodeId), "Property is required for class SheetSummary.");

      if (sheetSummary.AllowedOption.IsSet && sheetSummary.Allowed == null)
        throw new ArgumentNullException(nameof(sheetSummary.Allowed), "Property is required for class SheetSummary.");

      if (sheetSummary.FormulaKeyOption.IsSet && sheetSummary.FormulaKey == null)
        throw new ArgumentNullException(nameof(sheetSummary.FormulaKey), "Property is required for class SheetSummary.");

      if (sheetSummary.UnitLabelOption.IsSet && sheetSummary.UnitLabel == null)
        throw new ArgumentNullException(nameof(sheetSummary.UnitLabel), "Property is required for class SheetSummary.");

      // Required strings are written as they are, with WriteString escaping them as JSON needs.
      writer.WriteString("id", sheetSummary.Id);

      writer.WriteString("ref", sheetSummary.Ref);

      writer.WriteString("projectId", sheetSummary.ProjectId);

      writer.WriteString("itemCode", sheetSummary.ItemCode);

      writer.WriteString("itemDesc", sheetSummary.ItemDesc);

      // Unit is turned into its JSON text by UnitValueConverter and written as a string; this does
      // not use the serializer options that the read side uses.
      var unitRawValue = UnitValueConverter.ToJsonValue(sheetSummary.Unit);
      writer.WriteString("unit", unitRawValue);
      writer.WriteString("node", sheetSummary.Node);

      // Formula and Status follow the same pattern, each with its own value converter.
      var formulaRawValue = FormulaKeyValueConverter.ToJsonValue(sheetSummary.Formula);
      writer.WriteString("formula", formulaRawValue);
      var statusRawValue = SheetStatusValueConverter.ToJsonValue(sheetSummary.Status);
      writer.WriteString("status", statusRawValue);
      writer.WriteString("measuredBy", sheetSummary.MeasuredBy);

      // The quoted hyphens in MeasuredOnFormat and the invariant culture give a four-digit year,
      // two-digit month and two-digit day, whatever the current culture.
      writer.WriteString("measuredOn", sheetSummary.MeasuredOn.ToString(MeasuredOnFormat, System.Globalization.CultureInfo.InvariantCulture));

      // LineCount is written as a JSON number, the form GetInt32 reads back.
      writer.WriteNumber("lineCount", sheetSummary.LineCount);

      writer.WriteString("total", sheetSummary.Total);

      writer.WriteString("amount", sheetSummary.Amount);

      // Over and Returned are always written as JSON true or false; a bool has no unset state
      // here.
      writer.WriteBoolean("over", sheetSummary.Over);

      writer.WriteBoolean("returned", sheetSummary.Returned);

      // From here on, each optional property is written only when its Option is set; an unset one
      // is left out of the JSON rather than written as null.
      if (sheetSummary.NodeIdOption.IsSet)
        writer.WriteString("nodeId", sheetSummary.NodeId);

      // ArchivedAt has no null check above. When its Option is set, the double unwrap needs a
      // value, and a set null throws InvalidOperationException from Nullable.Value. The format
      // gives seven fractional-second digits followed by the offset from K.
      if (sheetSummary.ArchivedAtOption.IsSet)
        writer.WriteString("archivedAt", sheetSummary.ArchivedAtOption.Value!.Value!.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

      // Allowed is written as a nested value through the serializer with the caller's options,
      // after its property name is written by hand.
      if (sheetSummary.AllowedOption.IsSet)
      {
        writer.WritePropertyName("allowed");
        JsonSerializer.Serialize(writer, sheetSummary.Allowed, jsonSerializerOptions);
      }
      // FormulaKey and UnitLabel are plain strings; the null checks above ensure that a set one
      // holds text.
      if (sheetSummary.FormulaKeyOption.IsSet)
        writer.WriteString("formulaKey", sheetSummary.FormulaKey);

      if (sheetSummary.UnitLabelOption.IsSet)
        writer.WriteString("unitLabel", sheetSummary.UnitLabel);
    }
  }
}
