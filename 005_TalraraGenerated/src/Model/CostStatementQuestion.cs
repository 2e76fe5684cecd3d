/*
 * Holds the comment text of a question on a cost statement and converts it to and from JSON. Read
 * collects the single comment property, ignores any other names, and throws if the comment is
 * missing or null. Write checks for null and emits one string property. Length limits are enforced
 * only by Validate, not by the converter.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A question raised on a cost statement.
    /// </summary>
    public class CostStatementQuestion : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostStatementQuestion" /> class.
        /// </summary>
        [JsonConstructor]
        public CostStatementQuestion(string comment)
        {
            // The text is stored as given; an empty or over-long comment is caught only by
            // Validate.
            Comment = comment;
        }

        /// <summary>
        /// Gets or Sets Comment.
        /// 
        /// Minimum length: 1
        /// </summary>
        [JsonPropertyName("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Produces a short debug text with the class name and one indented Comment line. A
            // null Comment prints nothing after its label.
            var sb = new StringBuilder();
            sb.Append("class CostStatementQuestion {\n");
            sb.Append("  Comment: ").Append(Comment).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Comment (string) maxLength
            if (Comment != null && Comment.Length > 2000)
            {
                // The test is greater-than, so exactly 2000 characters passes and 2001 fails.
                // Length counts UTF-16 code units, so a character outside the Basic Multilingual
                // Plane counts as two.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Comment, length must be less than 2000.", new [] { "Comment" });
            }

            // Comment (string) minLength
            if (Comment != null && Comment.Length < 1)
            {
                // Only the empty string fails here, since any non-null string of length one or
                // more passes. A null Comment skips both checks and yields nothing.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Comment, length must be greater than 1.", new [] { "Comment" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A JsonConverter&lt;CostStatementQuestion&gt; for the CostStatementQuestion schema.
    /// </summary>
    public class CostStatementQuestionJsonConverter : JsonConverter<CostStatementQuestion>
    {
        /// <summary>
        /// Returns a CostStatementQuestion from the Json object.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override CostStatementQuestion Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Uses the same depth-tracking walk as CostStatementLineJsonConverter.Read: only the
            // closing token and the property names at the starting level are acted on.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> comment = default;

            while (utf8JsonReader.Read())
            {
                // The loop ends at the EndObject at the starting depth; closing braces of nested
                // values in unknown properties do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names inside nested objects sit deeper than this and are skipped, so a
                // nested "comment" cannot set the field.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "comment":
                            // A number or other non-string value makes GetString throw. A JSON
                            // null is stored as set-but-null, so the later check reports it as not
                            // nullable rather than missing.
                            comment = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Any other property is ignored, so extra fields in the payload do not
                        // make the read fail.
                        default:
                            break;
                    }
                }
            }

            // For {} the ArgumentException names comment; for {"comment": null} the
            // ArgumentNullException below does.
            if (!comment.IsSet)
                throw new ArgumentException("Property is required for class CostStatementQuestion.", nameof(comment));

            if (comment.IsSet && comment.Value is null)
                throw new ArgumentNullException(nameof(comment), "Property is not nullable for class CostStatementQuestion.");

            // An empty string passes both checks and is accepted; length is not checked while
            // reading.
            return new CostStatementQuestion(comment.Value!);
        }

        /// <summary>
        /// Serializes a CostStatementQuestion.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costStatementQuestion"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(
            Utf8JsonWriter writer,
            CostStatementQuestion costStatementQuestion,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, costStatementQuestion, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of a CostStatementQuestion.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costStatementQuestion"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CostStatementQuestion costStatementQuestion,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Only null is rejected before writing; an empty or over-long comment is written
            // unchanged.
            if (costStatementQuestion.Comment == null)
                throw new ArgumentNullException(nameof(costStatementQuestion.Comment), "Property is required for class CostStatementQuestion.");

            writer.WriteString("comment", costStatementQuestion.Comment);
        }
    }
}
