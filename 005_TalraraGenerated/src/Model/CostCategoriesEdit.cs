/*
 * Wraps a list of CostCategoryEdit entries under a single "categories" property and converts it to
 * and from JSON. The converter's Read finds that property and hands its value to JsonSerializer,
 * which reads each entry with whatever the options supply for CostCategoryEdit. Write reverses
 * this through WriteProperties. The wrapper itself declares no validation rules.
 */
using System;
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
    /// Mutable holder: neither the constructor nor the setter rejects a null list, and only the
    /// converter enforces that rule.
    /// </summary>
    public class CostCategoriesEdit : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostCategoriesEdit" /> class.
        /// </summary>
        /// <param name="categories">Categories (required).</param>
        [JsonConstructor]
        public CostCategoriesEdit(List<CostCategoryEdit> categories)
        {
            Categories = categories;
        }
        
        /// <summary>
        /// Gets or Sets Categories
        /// </summary>
        [JsonPropertyName("categories")]
        public List<CostCategoryEdit> Categories { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostCategoriesEdit {\n");
            // List does not override ToString, so this prints the list's type name rather than its
            // entries.
            sb.Append("  Categories: ").Append(Categories).Append("\n");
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
            // No rules apply: an empty list passes, and the entries are not validated by this
            // method.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CostCategoriesEdit" />
    /// </summary>
    public class CostCategoriesEditJsonConverter : JsonConverter<CostCategoriesEdit>
    {
        /// <summary>
        /// Deserializes json to <see cref="CostCategoriesEdit" />
        /// </summary>
        /// <exception cref="System.ArgumentException"></exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        public override CostCategoriesEdit Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to stop at the matching end token and to accept
            // only direct child property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any starting token other than an object or an array throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset unless a "categories" name is met, which lets the checks below tell a
            // missing list from a null one.
            Option<List<CostCategoryEdit>> categories = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside the list's entries sit deeper, so they are never taken as this
                // object's own properties.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "categories":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket. A JSON null gives a null list, which is rejected
                            // below, while [] gives an empty list, which is accepted.
                            categories = new Option<List<CostCategoryEdit>>(JsonSerializer.Deserialize<List<CostCategoryEdit>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A body without "categories", such as {}, throws ArgumentException; {"categories":
            // null} instead throws ArgumentNullException at the next check.
            if (!categories.IsSet)
                throw new ArgumentException("Property is required for class CostCategoriesEdit.", nameof(categories));

            if (categories.IsSet && categories.Value == null)
                throw new ArgumentNullException(nameof(categories), "Property is not nullable for class CostCategoriesEdit.");

            return new CostCategoriesEdit(categories.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="CostCategoriesEdit" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CostCategoriesEdit costCategoriesEdit, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only the member, so the braces come from here.
            writer.WriteStartObject();

            WriteProperties(writer, costCategoriesEdit, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostCategoriesEdit" />
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CostCategoriesEdit costCategoriesEdit, JsonSerializerOptions jsonSerializerOptions)
        {
            // The null check runs before anything is written; an empty list passes and is written
            // as [].
            if (costCategoriesEdit.Categories == null)
                throw new ArgumentNullException(nameof(costCategoriesEdit.Categories), "Property is required for class CostCategoriesEdit.");

            writer.WritePropertyName("categories");
            // Each entry is serialized with the same options, so any converter those options hold
            // for CostCategoryEdit is applied.
            JsonSerializer.Serialize(writer, costCategoriesEdit.Categories, jsonSerializerOptions);
        }
    }
}
