/*
 * Models one page of orgs plus a next value, and converts it to and from JSON. Read requires both
 * the orgs and next keys, allows next to be null but not orgs, and builds through the constructor;
 * WriteProperties mirrors that by always writing both keys. Validation only limits the length of
 * next.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioOrgPage
    /// </summary>
    public class StudioOrgPage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOrgPage" /> class.
        /// </summary>
        /// <param name="orgs">orgs</param>
        /// <param name="next">next</param>
        [JsonConstructor]
        public StudioOrgPage(List<StudioOrg> orgs, string? next = default)
        {
            // No null checks here; the converter's Read and WriteProperties are what reject a null
            // Orgs.
            Orgs = orgs;
            Next = next;
        }

        /// <summary>
        /// Gets or Sets Orgs
        /// </summary>
        [JsonPropertyName("orgs")]
        public List<StudioOrg> Orgs { get; set; }

        /// <summary>
        /// Gets or Sets Next
        /// </summary>
        [JsonPropertyName("next")]
        public string? Next { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioOrgPage {\n");
            // Orgs goes through Append(object), so it prints as the List type name, not as its
            // items.
            sb.Append("  Orgs: ").Append(Orgs).Append("\n");
            sb.Append("  Next: ").Append(Next).Append("\n");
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
            // A null Next is skipped; otherwise a length of 200 passes, while 201 or more yields
            // one result naming Next.
            if (this.Next != null) {
                if (this.Next.Length > 200) {
                    yield return new ValidationResult("Invalid value for Next, length must be less than 200.", [ "Next" ]);
                }
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StudioOrgPage" />
    /// </summary>
    public class StudioOrgPageJsonConverter : JsonConverter<StudioOrgPage>
    {
        /// <summary>
        /// Returns a StudioOrgPage from the Json object
        /// </summary>
        public override StudioOrgPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks which property names belong to this object and
            // which end token closes it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<StudioOrg>?> orgs = default;
            Option<string?> next = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Skips all tokens except names one level below the start, including every token
                // inside the orgs array.
                if (utf8JsonReader.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReader.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "orgs":
                        orgs = new Option<List<StudioOrg>?>(JsonSerializer.Deserialize<List<StudioOrg>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "next":
                        // GetString yields null for a JSON null, so next can be present but null;
                        // the ! only quiets the nullable warning, and a non-string token makes
                        // GetString throw.
                        next = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }

            if (!orgs.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgPage.", nameof(orgs));

            // next must appear as a key even when its value is null; after this, only orgs is
            // checked for null.
            if (!next.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgPage.", nameof(next));

            if (orgs.IsSet && orgs.Value == null)
                throw new ArgumentNullException(nameof(orgs), "Property is not nullable for class StudioOrgPage.");

            return new StudioOrgPage(orgs.Value!, next.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgPage" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, StudioOrgPage studioOrgPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioOrgPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioOrgPage" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, StudioOrgPage studioOrgPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Orgs throws before any property is written.
            if (studioOrgPage.Orgs == null)
                throw new ArgumentNullException(nameof(studioOrgPage.Orgs), "Property is required for class StudioOrgPage.");

            writer.WritePropertyName("orgs");
            JsonSerializer.Serialize(writer, studioOrgPage.Orgs, jsonSerializerOptions);

            // next is always written, as null when missing, because Read requires the key.
            if (studioOrgPage.Next != null)
                writer.WriteString("next", studioOrgPage.Next);
            else
                writer.WriteNull("next");
        }
    }
}
