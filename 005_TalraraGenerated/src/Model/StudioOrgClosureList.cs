/*
 * Wraps a list of closure records under a single required "items" key and converts it to and from
 * JSON. The converter's Read scans one object level the same way the per-record converter does. It
 * hands the "items" value to the serializer, so each element is read by whatever converter the
 * options supply for StudioOrgClosure. A missing or null list throws. Write emits an object
 * holding only "items", serialized with the same options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Студия. Lists.
    /// </summary>
    public class StudioOrgClosureList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOrgClosureList" /> class.
        /// </summary>
        /// <param name="items">items (required).</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public StudioOrgClosureList(global::System.Collections.Generic.List<StudioOrgClosure> items)
        {
            // The list reference is stored as given, so later changes made through the caller's
            // reference show up in Items.
            Items = items;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("items")]
        public global::System.Collections.Generic.List<StudioOrgClosure> Items { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Appending the list calls List.ToString, which prints the type name rather than the
            // elements, so the records do not appear in this text.
            var sb = new global::System.Text.StringBuilder();
            sb.Append("class StudioOrgClosureList {\n");
            sb.Append("  Items: ").Append(Items).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> global::System.ComponentModel.DataAnnotations.IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No rules are checked here, and nothing walks into the elements, so the Anonymised
            // check of each StudioOrgClosure does not run through this method.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StudioOrgClosureList" />
    /// </summary>
    public class StudioOrgClosureListJsonConverter : global::System.Text.Json.Serialization.JsonConverter<StudioOrgClosureList>
    {
        /// <summary>
        /// Returns a StudioOrgClosureList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioOrgClosureList Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // As in the single-record converter, the starting depth bounds the scan and picks out
            // this object's own keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a top-level null, throws
            // JsonException.
            if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
                throw new global::System.Text.Json.JsonException();

            global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // An Option lets the checks below tell a missing "items" key apart from one set to
            // null.
            Option<List<StudioOrgClosure>?> items = default;

            // Tokens inside the items array are consumed by the serializer call, so the loop only
            // sees this object's own keys and its closing token.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys exactly one level below the start are considered; any other key at
                // that level is read past and ignored.
                if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (propertyName == "items")
                    {
                        // Deserializing advances the reader to the end of the array; a JSON null
                        // here gives a null list, which the check below rejects, and an empty
                        // array gives an empty list, which passes.
                        items = new Option<List<StudioOrgClosure>?>(global::System.Text.Json.JsonSerializer.Deserialize<List<StudioOrgClosure>>(ref utf8JsonReader, jsonSerializerOptions));
                    }
                }
            }

            // A missing key throws ArgumentException; a null value throws ArgumentNullException in
            // the next check.
            if (items.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosureList.", nameof(items));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class StudioOrgClosureList.");

            // The ! is backed by both checks above.
            return new StudioOrgClosureList(items.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgClosureList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrgClosureList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, StudioOrgClosureList studioOrgClosureList, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioOrgClosureList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgClosureList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrgClosureList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, StudioOrgClosureList studioOrgClosureList, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list throws before any key is written; an empty list is written as "items":
            // [].
            if (studioOrgClosureList.Items == null)
                throw new ArgumentNullException(nameof(studioOrgClosureList.Items), "Property is required for class StudioOrgClosureList.");

            // Elements are serialized through the options, so each record's shape depends on the
            // converter registered there for StudioOrgClosure.
            writer.WritePropertyName("items");
            global::System.Text.Json.JsonSerializer.Serialize(writer, studioOrgClosureList.Items, jsonSerializerOptions);
        }
    }
}
