/*
 * Wraps a list of cost budget lines and converts it to and from JSON. Read accepts only the
 * object's direct "lines" property, ignores any other member, and requires lines to be present and
 * non-null. Write emits just that property. Validate has no rules of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostBudgetEdit
    /// </summary>
    public partial class CostBudgetEdit : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostBudgetEdit" /> class
        /// </summary>
        [JsonConstructor]
        public CostBudgetEdit(List<CostBudgetLine> lines)
        {
            // The list is stored as given without a null check. Only the converter rejects a null
            // list.
            Lines = lines;
        }

        /// <summary>
        /// Gets or Sets Lines
        /// </summary>
        [JsonPropertyName("lines")]
        public List<CostBudgetLine> Lines { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostBudgetEdit {\n");
            // The list is printed through Append(object), so the output shows its type name, not
            // the individual lines.
            sb.Append("  Lines: ").Append(Lines).Append("\n");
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
            // This method always yields no results. Any rules on individual lines live in
            // CostBudgetLine's own Validate.
            yield break;
        }
    }
    /// <summary>
    /// A Json converter for type CostBudgetEdit
    /// </summary>
    public class CostBudgetEditJsonConverter : JsonConverter<CostBudgetEdit>
    {
        /// <summary>
        /// Returns a CostBudgetEdit from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostBudgetEdit Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth serves two purposes: it identifies direct properties, and it
            // finds the closing token that ends this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on an object or array start. For an array start, no direct
            // property name is ever seen, so the required check below throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<CostBudgetLine>> lines = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start count. Property names inside each
                // line object sit deeper and are handled by the list deserializer instead.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This advances from the name to the value's first token before the switch
                    // reads it.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "lines":
                            // The serializer consumes the whole array, including each
                            // CostBudgetLine, and stops on the array's closing bracket. With
                            // "lines":null it returns null, which the check below rejects.
                            lines = new Option<List<CostBudgetLine>>(JsonSerializer.Deserialize<List<CostBudgetLine>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Any other member is skipped. The depth test keeps its nested tokens
                            // from being taken for properties of this object.
                            break;
                    }
                }
            }

            // A missing "lines" raises ArgumentException rather than JsonException. An empty array
            // "[]" counts as present and passes.
            if (lines.IsSet == false)
                throw new ArgumentException("Property is required for class CostBudgetEdit.", nameof(lines));

            // This check runs only after presence is confirmed, so "lines":null is reported as not
            // nullable rather than as missing.
            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class CostBudgetEdit.");

            return new CostBudgetEdit(lines.Value);
        }

        /// <summary>
        /// Serializes a CostBudgetEdit
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costBudgetEdit"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostBudgetEdit costBudgetEdit, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces around what WriteProperties emits. WriteProperties on its own
            // needs an object already started on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, costBudgetEdit, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes CostBudgetEdit properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costBudgetEdit"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostBudgetEdit costBudgetEdit, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list throws before the property name is written. An empty list is written as
            // "lines":[].
            if (costBudgetEdit.Lines == null)
                throw new ArgumentNullException(nameof(costBudgetEdit.Lines), "Property is required for class CostBudgetEdit.");

            writer.WritePropertyName("lines");
            // Each line is serialized with the caller's options, so any converter registered there
            // for CostBudgetLine applies.
            JsonSerializer.Serialize(writer, costBudgetEdit.Lines, jsonSerializerOptions);
        }
    }
}
