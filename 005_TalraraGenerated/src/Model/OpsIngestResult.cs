/*
 * Carries one whole-number count of accepted items and converts it to and from JSON as an object
 * with a single "accepted" member. OpsIngestResultJsonConverter.Read finds that member one level
 * below the start, requires it to be present and non-null, and only then builds the object.
 * Validate keeps the count within 0 to 20, but neither the constructor nor Read calls it.
 */
#nullable enable
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;
using Microsoft.Extensions.Primitives;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OpsIngestResult
    /// </summary>
    public class OpsIngestResult : IValidatableObject
    {
        /// <summary>
        /// Uses the constructor of OpsIngestResult.
        /// </summary>
        /// <param name="accepted"></param>
        /// <returns></returns>
        [JsonConstructor]
        public OpsIngestResult(int accepted)
        {
            // No range check happens here; a value such as 25 is stored as given and only Validate
            // reports it.
            Accepted = accepted;
        }

        /// <summary>
        /// Gets or Sets Accepted
        /// </summary>
        [JsonPropertyName("accepted")]
        public int Accepted { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class OpsIngestResult {\n");
            sb.Append("  Accepted: ").Append(Accepted).Append("\n");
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
            // Accepted (int) maximum
            if (this.Accepted > (int)20)
            {
                // With the inclusive limits 0 and 20, a value of 20 passes and 21 yields this
                // result.
                yield return new ValidationResult("Invalid value for Accepted, must be a value less than or equal to 20.", new[] { "Accepted" });
            }

            // Accepted (int) minimum
            if (this.Accepted < (int)0)
            {
                // A value can break only one of the two limits, so at most one result is produced;
                // -1, for example, yields only this one.
                yield return new ValidationResult("Invalid value for Accepted, must be a value greater than or equal to 0.", new[] { "Accepted" });
            }

            // Results come only when the caller enumerates the returned sequence, since the method
            // is an iterator.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OpsIngestResult" />
    /// </summary>
    public class OpsIngestResultJsonConverter : JsonConverter<OpsIngestResult>
    {
        /// <summary>
        /// Returns an instance of OpsIngestResult
        /// </summary>
        public override OpsIngestResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop stop at this object's own closing token and ignore
            // names nested more deeply.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset means the member never appeared; set with null means it appeared as JSON null.
            // Each case gets its own exception below.
            Option<int?> accepted = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct members count: with the root at depth 0 its names sit at depth 1, so
                // an "accepted" inside a nested object is not picked up.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "accepted":
                            // JSON null becomes null so the not-nullable check can report it.
                            // GetInt32 throws for a fraction such as 1.5 or a value above the int
                            // range; a repeated "accepted" keeps the last value.
                            accepted = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // A body without "accepted" throws ArgumentException rather than falling back to 0.
            if (!accepted.IsSet)
                throw new ArgumentException("Property is required for class OpsIngestResult.", nameof(accepted));

            if (accepted.IsSet && accepted.Value == null)
                throw new ArgumentNullException(nameof(accepted), "Property is not nullable for class OpsIngestResult.");

            // Option.Value yields an int? and its .Value yields the int; the two checks above
            // guarantee both are present.
            return new OpsIngestResult(accepted.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="OpsIngestResult" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, OpsIngestResult opsIngestResult, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Write opens and closes the object around WriteProperties, which writes only the
            // member, so calling WriteProperties alone needs an object already open on the writer.
            WriteProperties(writer, opsIngestResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OpsIngestResult" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, OpsIngestResult opsIngestResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // Writes the number as stored, without checking the 0 to 20 range, so an out-of-range
            // count is serialized unchanged.
            writer.WriteNumber("accepted", opsIngestResult.Accepted);
        }
    }
}
