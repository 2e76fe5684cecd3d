/*
 * Holds one milestone record and converts it to and from JSON by hand.
 * CpMilestoneJsonConverter.Read walks the reader token by token and records each known top-level
 * property in an Option, so a missing property can be told apart from an explicit null. It then
 * rejects any missing field, and any null id, label, weight or seq, before calling the
 * constructor; only reachedAt may hold null. Write and WriteProperties go the other way: they
 * refuse null strings and write reachedAt with ReachedAtFormat or as JSON null. Validate is
 * separate from both paths and checks only the decimal shape of Weight.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
	
namespace Talrara.Generated.Model;

    /// <summary>
    /// CpMilestone
    /// </summary>
    public class CpMilestone : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpMilestone" /> class.
        /// </summary>
        /// <param name="id">id (required)</param>
        /// <param name="label">label (required)</param>
        /// <param name="weight">weight (required)</param>
        /// <param name="seq">seq (required)</param>
        /// <param name="reachedAt">reachedAt (required)</param>
        [JsonConstructor]
        public CpMilestone(string id, string label, string weight, int seq, DateTimeOffset? reachedAt = default)
        {
            // Values are assigned as given with no checks, so nulls are caught only by the
            // converter and a malformed Weight only by Validate.
            Id = id;
            Label = label;
            Weight = weight;
            Seq = seq;
            ReachedAt = reachedAt;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Weight
        /// </summary>
        [JsonPropertyName("weight")]
        public string Weight { get; set; }

        /// <summary>
        /// Gets or Sets Seq
        /// </summary>
        [JsonPropertyName("seq")]
        public int Seq { get; set; }

        /// <summary>
        /// Gets or Sets ReachedAt
        /// </summary>
        [JsonPropertyName("reachedAt")]
        public DateTimeOffset? ReachedAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpMilestone {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Weight: ").Append(Weight).Append("\n");
            sb.Append("  Seq: ").Append(Seq).Append("\n");
            // A null ReachedAt appends nothing, so the line ends right after the label.
            sb.Append("  ReachedAt: ").Append(ReachedAt).Append("\n");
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
            // A null Weight yields no result here; only the converter rejects null.
            if (Weight != null)
            {
                // The pattern takes an optional minus, one or more digits, and an optional dot
                // followed by at least one digit. For example, "12", "-0.75" and "3.0" pass, while
                // ".5", "1." and "1e3" fail.
                Regex RegexWeight = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!RegexWeight.Match(Weight).Success)
                {
                    // Concatenating the Regex uses its ToString, which returns the pattern text,
                    // so the message quotes the pattern itself.
                    yield return new ValidationResult("Invalid value for Weight, must match a pattern of " + RegexWeight, new [] { "Weight" });
                }
            }
        }
    }

/// <summary>
/// A Json converter for type <see cref="CpMilestone" />
/// </summary>
public class CpMilestoneJsonConverter : JsonConverter<CpMilestone>
{
    /// <summary>
    /// A format provider for serializing and deserializing ReachedAt. /// </summary>
    public string ReachedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns a CpMilestone from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override CpMilestone Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // This is the depth of the opening token; this object's own property names sit one level
        // deeper, which is how top-level properties are told apart from nested ones below.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start token is accepted here; any other token throws at once.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field starts unset, and any later assignment marks it as seen even when the JSON
        // value was null. This lets the checks after the loop report a missing property separately
        // from an explicit null.
        Option<string?> id = default;
        Option<string?> label = default;
        Option<string?> weight = default;
        Option<int?> seq = default;
        Option<DateTimeOffset?> reachedAt = default;

        // The loop stops at the end token that matches the start at the same depth, or when input
        // runs out.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test skips property names inside nested values. For example, starting at
            // depth 0, "id" at depth 1 is taken, while a name inside an object under an unknown
            // key, at depth 2, is ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This advances onto the value token so the cases below read the value, not the
                // name.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // GetString returns null for a JSON null, which the null checks below
                        // reject; for a number or any other non-string token, GetString throws.
                        id = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "label":
                        label = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "weight":
                        weight = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "seq":
                        // A JSON null is kept as an explicit null so the check after the loop can
                        // report it; GetInt32 throws for a non-number or for a value outside the
                        // int range.
                        seq = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "reachedAt":
                        // This delegates to the serializer with the caller's options, so
                        // ReachedAtFormat plays no part in reading. A JSON null becomes a set
                        // Option holding null, which the checks below allow.
                        reachedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    // Unknown properties are ignored; if their value is an object or array, the
                    // loop steps through it and the depth test keeps its inner names out.
                    default:
                        break;
                }
            }
        }

        // All five properties must appear, reachedAt included, even though reachedAt may hold
        // null.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class CpMilestone.", nameof(id));

        if (!label.IsSet)
            throw new ArgumentException("Property is required for class CpMilestone.", nameof(label));

        if (!weight.IsSet)
            throw new ArgumentException("Property is required for class CpMilestone.", nameof(weight));

        if (!seq.IsSet)
            throw new ArgumentException("Property is required for class CpMilestone.", nameof(seq));

        if (!reachedAt.IsSet)
            throw new ArgumentException("Property is required for class CpMilestone.", nameof(reachedAt));

        // Null is refused for every field except reachedAt; IsSet is already true for each one
        // after the checks above.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class CpMilestone.");

        if (label.IsSet && label.Value == null)
            throw new ArgumentNullException(nameof(label), "Property is not nullable for class CpMilestone.");

        if (weight.IsSet && weight.Value == null)
            throw new ArgumentNullException(nameof(weight), "Property is not nullable for class CpMilestone.");

        if (seq.IsSet && seq.Value == null)
            throw new ArgumentNullException(nameof(seq), "Property is not nullable for class CpMilestone.");

        // seq.Value is known to be non-null here, so .Value unwraps it to the int the constructor
        // needs.
        return new CpMilestone(id.Value!, label.Value!, weight.Value!, seq.Value!.Value, reachedAt.Value!);
    }

    /// <summary>
    /// Serializes a CpMilestone
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpMilestone"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, CpMilestone cpMilestone, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        // The braces are written here and the fields by WriteProperties, which can also be called
        // on its own to add these fields to an object opened elsewhere.
        WriteProperties(writer, cpMilestone, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a CpMilestone
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpMilestone"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, CpMilestone cpMilestone, JsonSerializerOptions jsonSerializerOptions)
    {
        // The three string checks all run before any field is written.
        if (cpMilestone.Id == null)
            throw new ArgumentNullException(nameof(cpMilestone.Id), "Property is required for class CpMilestone.");

        if (cpMilestone.Label == null)
            throw new ArgumentNullException(nameof(cpMilestone.Label), "Property is required for class CpMilestone.");

        if (cpMilestone.Weight == null)
            throw new ArgumentNullException(nameof(cpMilestone.Weight), "Property is required for class CpMilestone.");

        writer.WriteString("id", cpMilestone.Id);
        writer.WriteString("label", cpMilestone.Label);
        writer.WriteString("weight", cpMilestone.Weight);
        // Seq goes out as a JSON number, unlike Weight, which stays a string.
        writer.WriteNumber("seq", (int)cpMilestone.Seq);
        if (cpMilestone.ReachedAt != null)
        {
            // The fixed invariant-culture format gives seven fractional-second digits followed by
            // the offset, so the output does not depend on the current culture.
            writer.WriteString("reachedAt", cpMilestone.ReachedAt.Value.ToString(ReachedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
        else
        {
            // reachedAt always appears in the output; a null value is written as JSON null rather
            // than left out, which fits Read's demand that the property be present.
            writer.WriteNull("reachedAt");
        }
    }
}
