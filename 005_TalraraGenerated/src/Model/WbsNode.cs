/*
 * Maps one node of a tree to and from JSON and checks its field rules: each node holds its own
 * data plus a Children list of further nodes, so a whole tree is read or written through
 * recursion. WbsNodeJsonConverter.Read gathers each known key into an Option local, rejects
 * missing required keys and disallowed nulls, and then calls the constructor. The optional fields
 * live in Option-typed properties, so a key that was absent stays apart from one that was sent.
 * Write emits the required fields every time, but emits an optional field only when its Option was
 * set. IValidatableObject.Validate checks ranges and number-like string patterns separately, after
 * an instance exists.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WbsNode
    /// </summary>
    public class WbsNode : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WbsNode" /> class.
        /// </summary>
        [JsonConstructor]
        public WbsNode(string id, NodeType type, string name, int repeat, string rolled, bool active, List<WbsNode> children, string unitValue = default, Breach breach = default, Generated.Client.Option<DateTimeOffset?> archivedAt = default, Generated.Client.Option<Allowed> allowed = default, Generated.Client.Option<int?> lines = default, Generated.Client.Option<string> area = default, Generated.Client.Option<string> areaRolled = default, Generated.Client.Option<bool?> sample = default, Generated.Client.Option<WbsAllocation> allocation = default)
        {
            // The first seven parameters have no defaults and are stored as they are; this
            // constructor does no null or range checks, so Read and Validate are where those rules
            // are enforced.
            Id = id;
            Type = type;
            Name = name;
            Repeat = repeat;
            Rolled = rolled;
            Active = active;
            Children = children;
            // unitValue and breach default to null and are stored as plain properties, so a caller
            // that leaves them out gets nulls that WriteProperties later writes as explicit JSON
            // nulls.
            UnitValue = unitValue;
            Breach = breach;
            // The optional values are kept as whole Option structs rather than unwrapped, so an
            // Option left at default stays unset and its key is left out when WriteProperties
            // runs.
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            LinesOption = lines;
            AreaOption = area;
            AreaRolledOption = areaRolled;
            SampleOption = sample;
            AllocationOption = allocation;
        }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonPropertyName("type")]
        public NodeType Type { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Repeat
        /// </summary>
        [JsonPropertyName("repeat")]
        public int Repeat { get; set; }

        /// <summary>
        /// Gets or Sets Rolled
        /// </summary>
        [JsonPropertyName("rolled")]
        public string Rolled { get; set; }

        /// <summary>
        /// Gets or Sets Active
        /// </summary>
        [JsonPropertyName("active")]
        public bool Active { get; set; }

        /// <summary>
        /// Gets or Sets Children
        /// </summary>
        [JsonPropertyName("children")]
        public List<WbsNode> Children { get; set; }

        /// <summary>
        /// Gets or Sets UnitValue
        /// </summary>
        [JsonPropertyName("unitValue")]
        public string UnitValue { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Used to track the state of ArchivedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption.Value; } set { this.ArchivedAtOption = new Talrara.Generated.Client.Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption.Value; } set { this.AllowedOption = new Talrara.Generated.Client.Option<Allowed>(value); } }

        /// <summary>
        /// Used to track the state of Lines
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<int?> LinesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Lines
        /// </summary>
        [JsonPropertyName("lines")]
        public int? Lines { get { return this.LinesOption.Value; } set { this.LinesOption = new Talrara.Generated.Client.Option<int?>(value); } }

        /// <summary>
        /// Used to track the state of Area
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> AreaOption { get; private set; }

        /// <summary>
        /// Gets or Sets Area
        /// </summary>
        [JsonPropertyName("area")]
        public string Area { get { return this.AreaOption.Value; } set { this.AreaOption = new Talrara.Generated.Client.Option<string>(value); } }

        /// <summary>
        /// Used to track the state of AreaRolled
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> AreaRolledOption { get; private set; }

        /// <summary>
        /// Gets or Sets AreaRolled
        /// </summary>
        [JsonPropertyName("areaRolled")]
        public string AreaRolled { get { return this.AreaRolledOption.Value; } set { this.AreaRolledOption = new Talrara.Generated.Client.Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Sample
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<bool?> SampleOption { get; private set; }

        /// <summary>
        /// Gets or Sets Sample
        /// </summary>
        [JsonPropertyName("sample")]
        public bool? Sample { get { return this.SampleOption.Value; } set { this.SampleOption = new Talrara.Generated.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of Allocation
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<WbsAllocation> AllocationOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allocation
        /// </summary>
        [JsonPropertyName("allocation")]
        public WbsAllocation Allocation { get { return this.AllocationOption.Value; } set { this.AllocationOption = new Talrara.Generated.Client.Option<WbsAllocation>(value); } }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every field is written as one line in a fixed order, whether it is set or not;
            // StringBuilder.Append of a null appends nothing, so a null field shows as an empty
            // value after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WbsNode {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Repeat: ").Append(Repeat).Append("\n");
            sb.Append("  Rolled: ").Append(Rolled).Append("\n");
            sb.Append("  Active: ").Append(Active).Append("\n");
            // Append(object) calls List's own ToString, which gives the list's type name, so child
            // nodes are not printed and the dump does not recurse into the tree.
            sb.Append("  Children: ").Append(Children).Append("\n");
            sb.Append("  UnitValue: ").Append(UnitValue).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  Area: ").Append(Area).Append("\n");
            sb.Append("  AreaRolled: ").Append(AreaRolled).Append("\n");
            sb.Append("  Sample: ").Append(Sample).Append("\n");
            sb.Append("  Allocation: ").Append(Allocation).Append("\n");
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
            // A null Id is not flagged here, because this check only looks at strings that are
            // present; null Ids are rejected by Read and by WriteProperties instead.
            if (Id != null && Id.Length < 1)
                yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });

            // Repeat (int) minimum
            if (Repeat < (int)1)
                yield return new ValidationResult("Invalid value for Repeat, must be a value greater than or equal to 1.", new [] { "Repeat" });

            // Rolled is checked only when non-null, and the pattern allows an optional minus sign
            // followed by digits only.
            if (Rolled != null)
            {
                // Rolled (string) pattern
                Regex regexRolled = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                // For example "42" and "-7" match, but "4.2", "+7" and "" do not, because the
                // anchors require the whole string to be the number.
                if (false == regexRolled.Match(Rolled).Success)
                {
                    // The message includes the Regex itself, whose ToString returns the pattern
                    // text, so the caller sees the exact rule that failed.
                    yield return new ValidationResult("Invalid value for Rolled, must match a pattern of " + regexRolled, new [] { "Rolled" });
                }
            }

            // UnitValue (string) pattern
            Regex regexUnitValue = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // With this pattern "12", "-0.5" and "3.25" pass, while "3.", ".5" and "1,5" fail; a
            // null UnitValue is skipped by the null test before matching.
            if (UnitValue != null && false == regexUnitValue.Match(UnitValue).Success)
            {
                yield return new ValidationResult("Invalid value for UnitValue, must match a pattern of " + regexUnitValue, new [] { "UnitValue" });
            }

            // Lines is checked only when its Option is set and holds a value, so an absent lines
            // key or a null one gives no result.
            if (this.LinesOption.IsSet && this.Lines != null)
            {
                // Lines (int?) minimum
                if (this.Lines < (int?)0)
                    yield return new ValidationResult("Invalid value for Lines, must be a value greater than or equal to 0.", new [] { "Lines" });
            }

            // The test reads AreaOption.Value directly, so an unset Option and a set-but-null one
            // are both skipped here.
            if (this.AreaOption.Value != null)
            {
                // Area (string) pattern
                Regex regexArea = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                // Each failing field yields its own result, so one call can report Repeat, Rolled,
                // UnitValue, Lines, Area and AreaRolled together.
                if (false == regexArea.Match(this.AreaOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Area, must match a pattern of " + regexArea, new [] { "Area" });
                }
            }

            // AreaRolled follows the same rule as Area: for example "-10.75" passes and "10.75.1"
            // fails.
            if (this.AreaRolledOption.Value != null)
            {
                // AreaRolled (string) pattern
                Regex regexAreaRolled = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (false == regexAreaRolled.Match(this.AreaRolledOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for AreaRolled, must match a pattern of " + regexAreaRolled, new [] { "AreaRolled" });
                }
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WbsNode" />
    /// </summary>
    public class WbsNodeJsonConverter : JsonConverter<WbsNode>
    {
        /// <summary>
        /// The format to use to serialize ArchivedAt
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a WbsNode from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WbsNode Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is saved so the loop can find this object's own
            // closing token and tell its direct keys from keys inside nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on StartObject or StartArray when Read is called; any other
            // token, such as a bare string, throws a JsonException before anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The opening token type decides which closing token ends the loop below, so a node
            // that starts as an array stops only at the EndArray at the same depth.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default and is replaced by a constructed Option only when its
            // key is read, so the IsSet checks below can tell absent keys from keys that were
            // read.
            Generated.Client.Option<string> id = default;
            Generated.Client.Option<NodeType?> type = default;
            Generated.Client.Option<string> name = default;
            Generated.Client.Option<int?> repeat = default;
            Generated.Client.Option<string> rolled = default;
            Generated.Client.Option<bool?> active = default;
            Generated.Client.Option<List<WbsNode>> children = default;
            Generated.Client.Option<string> unitValue = default;
            Generated.Client.Option<Breach> breach = default;
            Generated.Client.Option<DateTimeOffset?> archivedAt = default;
            Generated.Client.Option<Allowed> allowed = default;
            Generated.Client.Option<int?> lines = default;
            Generated.Client.Option<string> area = default;
            Generated.Client.Option<string> areaRolled = default;
            Generated.Client.Option<bool?> sample = default;
            Generated.Client.Option<WbsAllocation> allocation = default;

            // The loop walks tokens until the matching end token; if the input runs out first,
            // Read returns false and the loop ends, and the required-key checks then decide the
            // outcome.
            while (utf8JsonReader.Read())
            {
                // Matching on depth as well as token type stops a nested object, such as one
                // inside an unknown key, from ending the loop early at its own EndObject.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled; for an object
                // opened at depth 0, top-level keys sit at depth 1, while keys inside a skipped
                // nested object sit at depth 2 and are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The key is read before the reader moves, because GetString reads the current
                    // token and the next Read replaces it with the value token.
                    string propertyName = utf8JsonReader.GetString();
                    // After this the reader sits on the value's first token, which every case
                    // below expects.
                    utf8JsonReader.Read();

                    // Key matching is exact and case-sensitive, so "Id" or "ID" falls to the
                    // default case and the required id then counts as missing.
                    switch (propertyName)
                    {
                        case "id":
                            id = new Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "type":
                            // Complex and enum values go through JsonSerializer with the caller's
                            // options, which consumes the whole value and leaves the reader on its
                            // last token, so the loop continues at the next key.
                            type = new Generated.Client.Option<NodeType?>(JsonSerializer.Deserialize<NodeType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "name":
                            name = new Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "repeat":
                            // A JSON null is kept as a set Option holding null rather than read as
                            // a number, so it reaches the non-null check below; a token that is
                            // not a number makes GetInt32 throw.
                            repeat = new Generated.Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "rolled":
                            rolled = new Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "active":
                            active = new Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "children":
                            // Children are read through the serializer as a list of WbsNode, which
                            // is how a whole subtree is read; an empty array gives an empty list,
                            // which passes the checks below.
                            children = new Generated.Client.Option<List<WbsNode>>(JsonSerializer.Deserialize<List<WbsNode>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "unitValue":
                            unitValue = new Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "breach":
                            breach = new Generated.Client.Option<Breach>(JsonSerializer.Deserialize<Breach>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archivedAt":
                            // The value goes through the serializer as a non-nullable
                            // DateTimeOffset and is then wrapped as the nullable Option type that
                            // the constructor takes.
                            archivedAt = new Generated.Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            allowed = new Generated.Client.Option<Allowed>(JsonSerializer.Deserialize<Allowed>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lines":
                            lines = new Generated.Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "area":
                            area = new Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "areaRolled":
                            areaRolled = new Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "sample":
                            sample = new Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "allocation":
                            allocation = new Generated.Client.Option<WbsAllocation>(JsonSerializer.Deserialize<WbsAllocation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // An unknown key's value is not consumed here; if that value is an object
                        // or array, the loop walks through its tokens and the depth checks keep
                        // them from being read as keys of this node.
                        default:
                            break;
                    }
                }
            }

            // These nine keys must be present, or an ArgumentException naming the key is thrown;
            // presence is checked on its own, and nulls are handled in the next group.
            if (id.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(id));

            if (type.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(type));

            if (name.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(name));

            if (repeat.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(repeat));

            if (rolled.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(rolled));

            if (active.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(active));

            if (children.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(children));

            // unitValue and breach must be present but may be JSON null, since neither appears in
            // the null checks below; for example "unitValue": null is accepted.
            if (unitValue.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(unitValue));

            if (breach.IsSet == false)
                throw new ArgumentException("Property is required for class WbsNode.", nameof(breach));

            // A key that was read with a null value is rejected here; for optional keys the IsSet
            // test means an absent key passes and only an explicit null throws.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class WbsNode.");

            if (type.IsSet && type.Value == null)
                throw new ArgumentNullException(nameof(type), "Property is not nullable for class WbsNode.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class WbsNode.");

            if (repeat.IsSet && repeat.Value == null)
                throw new ArgumentNullException(nameof(repeat), "Property is not nullable for class WbsNode.");

            if (rolled.IsSet && rolled.Value == null)
                throw new ArgumentNullException(nameof(rolled), "Property is not nullable for class WbsNode.");

            if (active.IsSet && active.Value == null)
                throw new ArgumentNullException(nameof(active), "Property is not nullable for class WbsNode.");

            if (children.IsSet && children.Value == null)
                throw new ArgumentNullException(nameof(children), "Property is not nullable for class WbsNode.");

            // From here on the optional keys may be left out but may not be sent as null; for
            // example "lines": null throws an ArgumentNullException, while leaving lines out gives
            // no error.
            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class WbsNode.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class WbsNode.");

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class WbsNode.");

            if (area.IsSet && area.Value == null)
                throw new ArgumentNullException(nameof(area), "Property is not nullable for class WbsNode.");

            if (areaRolled.IsSet && areaRolled.Value == null)
                throw new ArgumentNullException(nameof(areaRolled), "Property is not nullable for class WbsNode.");

            if (sample.IsSet && sample.Value == null)
                throw new ArgumentNullException(nameof(sample), "Property is not nullable for class WbsNode.");

            if (allocation.IsSet && allocation.Value == null)
                throw new ArgumentNullException(nameof(allocation), "Property is not nullable for class WbsNode.");

            // The checks above guarantee the nullable value types hold values, so the .Value.Value
            // unwraps cannot fail; the optional fields are passed as Option structs so the new
            // node keeps which keys were present.
            return new WbsNode(id.Value, type.Value.Value, name.Value, repeat.Value.Value, rolled.Value, active.Value.Value, children.Value, unitValue.Value, breach.Value, archivedAt, allowed, lines, area, areaRolled, sample, allocation);
        }

        /// <summary>
        /// Serializes a WbsNode
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="wbsNode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WbsNode wbsNode, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write wraps WriteProperties in the object braces; the property writing sits in its
            // own public method, which other code may call inside an object it has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, wbsNode, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WbsNode" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="wbsNode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WbsNode wbsNode, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every check runs before the first property is written, so a failing node adds no
            // properties to the output after the opening brace.
            if (wbsNode.Id == null)
                throw new ArgumentNullException(nameof(wbsNode.Id), "Property is required for class WbsNode.");

            if (wbsNode.Name == null)
                throw new ArgumentNullException(nameof(wbsNode.Name), "Property is required for class WbsNode.");

            if (wbsNode.Rolled == null)
                throw new ArgumentNullException(nameof(wbsNode.Rolled), "Property is required for class WbsNode.");

            if (wbsNode.Children == null)
                throw new ArgumentNullException(nameof(wbsNode.Children), "Property is required for class WbsNode.");

            // For optional reference fields only the set-but-null state is rejected; assigning
            // null through a property setter wraps it in a new Option, which counts as set, so
            // Area = null then throws here.
            if (wbsNode.AllowedOption.IsSet && wbsNode.Allowed == null)
                throw new ArgumentNullException(nameof(wbsNode.Allowed), "Property is required for class WbsNode.");

            if (wbsNode.AreaOption.IsSet && wbsNode.Area == null)
                throw new ArgumentNullException(nameof(wbsNode.Area), "Property is required for class WbsNode.");

            if (wbsNode.AreaRolledOption.IsSet && wbsNode.AreaRolled == null)
                throw new ArgumentNullException(nameof(wbsNode.AreaRolled), "Property is required for class WbsNode.");

            if (wbsNode.AllocationOption.IsSet && wbsNode.Allocation == null)
                throw new ArgumentNullException(nameof(wbsNode.Allocation), "Property is required for class WbsNode.");

            writer.WriteString("id", wbsNode.Id);

            // Type is not checked for null because it is a value type; its raw value from
            // NodeTypeValueConverter is written as a string.
            var typeRawValue = NodeTypeValueConverter.ToJsonValue(wbsNode.Type);
            writer.WriteString("type", typeRawValue);

            writer.WriteString("name", wbsNode.Name);

            writer.WriteNumber("repeat", wbsNode.Repeat);

            writer.WriteString("rolled", wbsNode.Rolled);

            writer.WriteBoolean("active", wbsNode.Active);

            // The property name is written first and the serializer then writes the list as its
            // value, recursing through each child node; an empty list becomes [].
            writer.WritePropertyName("children");
            JsonSerializer.Serialize(writer, wbsNode.Children, jsonSerializerOptions);

            // unitValue is always written, as its string or as an explicit JSON null, which
            // matches Read requiring the key to be present while allowing null.
            if (wbsNode.UnitValue != null)
                writer.WriteString("unitValue", wbsNode.UnitValue);
            else
                writer.WriteNull("unitValue");

            // breach is handled like unitValue: written through the serializer when present, and
            // as an explicit null otherwise, so the key is never left out.
            if (wbsNode.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, wbsNode.Breach, jsonSerializerOptions);
            }
            else
                writer.WriteNull("breach");

            // archivedAt is written with ArchivedAtFormat under the invariant culture, so the
            // output has seven fraction digits and an offset, such as a UTC value ending in Z,
            // whatever the machine's culture.
            if (wbsNode.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", wbsNode.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Allowed is written only when its Option is set; the null case for a set Option was
            // already rejected above, so the serializer always gets an object here.
            if (wbsNode.AllowedOption.IsSet)
            {
                writer.WritePropertyName("allowed");
                JsonSerializer.Serialize(writer, wbsNode.Allowed, jsonSerializerOptions);
            }
            // Lines and Sample are written straight from the Option's nullable value; a node built
            // by Read never holds a set-but-null value here, because Read rejects null for these
            // keys.
            if (wbsNode.LinesOption.IsSet)
                writer.WriteNumber("lines", wbsNode.LinesOption.Value!.Value);

            // Area and AreaRolled are written as their strings with no pattern check; pattern
            // rules are applied only by Validate.
            if (wbsNode.AreaOption.IsSet)
                writer.WriteString("area", wbsNode.Area);

            if (wbsNode.AreaRolledOption.IsSet)
                writer.WriteString("areaRolled", wbsNode.AreaRolled);

            // An unset Sample leaves out the "sample" key entirely, rather than writing false or
            // null.
            if (wbsNode.SampleOption.IsSet)
                writer.WriteBoolean("sample", wbsNode.SampleOption.Value!.Value);

            // Allocation is the last optional field, written through the serializer only when set,
            // so a node with no optional fields gives an object with just the nine required keys.
            if (wbsNode.AllocationOption.IsSet)
            {
                writer.WritePropertyName("allocation");
                JsonSerializer.Serialize(writer, wbsNode.Allocation, jsonSerializerOptions);
            }
        }
    }
}
