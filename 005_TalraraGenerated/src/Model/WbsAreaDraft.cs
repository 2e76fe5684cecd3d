using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Net.Mime;
using System.Text.Json.Serialization.Metadata;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Polly;
using Polly.Extensions.Http;
using Talrara.Generated;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A centroid/area draft candidate.
    /// </summary>
    public class WbsAreaDraft : IValidatableObject
    {
        /// <summary>
        /// Area (m²), when an area figure was read.
        /// </summary>
        /// <value>
        /// Area (m²), when an area figure was read.
        /// </value>
        [JsonPropertyName("area")]
        public string Area { get; set; }

        [JsonConstructor]
        public WbsAreaDraft(string area = default)
        {
            Area = area;
        }
        /// <summary>Returns the string presentation of the object</summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WbsAreaDraft {\n");
            sb.Append("  Area: ").Append(Area).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        /// <summary>To validate all properties of the instance</summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Area (string) pattern
            if (this.Area != null)
            {
                // Area allows an optional decimal part, for example "42.5" or "-3" pass, while
                // ".5" and "42." fail because digits are needed on both sides of the point.
                Regex regexArea = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                // The second null test repeats the outer one and has no further effect.
                if (this.Area != null && !regexArea.Match(this.Area).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Area, must match a pattern of " + regexArea, new [] { "Area" });
                }
            }

            yield break;
        }
    }

    /// <summary>
    /// A Custom JSON converter for <see cref="WbsAreaDraft"/>
    /// </summary>
    public class WbsAreaDraftJsonConverter : JsonConverter<WbsAreaDraft>
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public WbsAreaDraftJsonConverter()
        {
        }

        /// <summary>
        /// Read the JSON and return the value.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override WbsAreaDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> area = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "area":
                            // A JSON null is kept as a set option holding null, which is allowed
                            // because area has no nullability check.
                            area = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Area may be null but the key itself must be present; an object without "area" throws
            // ArgumentException.
            if (!area.IsSet)
                throw new ArgumentException("Property is required for class WbsAreaDraft.", nameof(area));

            return new WbsAreaDraft(area.Value!);
        }

        /// <summary>
        /// Writes the JSON representation of the value.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="wbsAreaDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WbsAreaDraft wbsAreaDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, wbsAreaDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the JSON property names and values.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="wbsAreaDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WbsAreaDraft wbsAreaDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null area is written as an explicit JSON null instead of being omitted, so the key
            // is always present and a round trip through Read succeeds.
            if (wbsAreaDraft.Area != null)
                writer.WriteString("area", wbsAreaDraft.Area);
            else
                writer.WriteNull("area");
        }
    }
}
