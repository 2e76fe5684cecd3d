/*
 * Models a pair of required boolean flags, billing and native, together with a System.Text.Json
 * converter that reads and writes them as a JSON object. Read walks the tokens of one object and
 * records each flag in a Client.Option, so that a missing key can be told apart from an explicit
 * null. It rejects both cases before building the instance. Write wraps WriteProperties in object
 * start and end tokens, and WriteProperties always emits both keys, so its output carries
 * everything Read demands.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

public class BillingPriceVisibility : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BillingPriceVisibility" /> class.
    /// </summary>
    /// <param name="billing">billing (required).</param>
    /// <param name="native">native (required).</param>
    [JsonConstructor]
    public BillingPriceVisibility(bool billing, bool native)
    {
        Billing = billing;
        Native = native;
    }
    
    /// <summary>
    /// Gets or Sets Billing
    /// </summary>
    [JsonPropertyName("billing")]
    public bool Billing { get; set; }

    /// <summary>
    /// Gets or Sets Native
    /// </summary>
    [JsonPropertyName("native")]
    public bool Native { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Builds a multi-line debug text with one indented line per flag; bool formats as "True"
        // or "False", so a default instance renders "  Billing: False".
        StringBuilder sb = new StringBuilder();
        sb.Append("class BillingPriceVisibility {\n");
        sb.Append("  Billing: ").Append(Billing).Append("\n");
        sb.Append("  Native: ").Append(Native).Append("\n");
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
        // Yields no results: neither bool has a pattern or range to check, so any instance passes
        // validation.
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="BillingPriceVisibility" />
/// </summary>
public class BillingPriceVisibilityJsonConverter : JsonConverter<BillingPriceVisibility>
{
    /// <summary>
    /// Deserializes json to <see cref="BillingPriceVisibility" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override BillingPriceVisibility Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The opening token's depth is kept so the loop can find its own closing token and tell
        // this object's keys from keys inside nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Read must start with the reader on the opening token; any other token, such as a bare
        // true, fails at once with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Both flags start unassigned, and the checks after the loop treat a flag that was never
        // assigned as missing from the JSON.
        Client.Option<bool?> billing = default;
        Client.Option<bool?> native = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names one level below the starting token belong to this object; with
            // the object opened at depth 0, a "billing" key inside an unknown nested object sits
            // at depth 2 and is skipped, so it cannot overwrite the real flag.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "billing":
                        // A JSON null is kept as a set-but-null value so the nullness check below
                        // rejects it with its own message; a string or number here makes
                        // GetBoolean throw.
                        billing = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?) null : utf8JsonReader.GetBoolean());
                        break;
                    case "native":
                        native = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?) null : utf8JsonReader.GetBoolean());
                        break;
                    // Unknown keys are ignored; if their value is an object or array, the loop
                    // steps through its tokens and the depth test keeps them from matching.
                    default:
                        break;
                }
            }
        }

        // Presence is checked for both flags before nullness, so {"native": null} fails on the
        // missing billing key first.
        if (!billing.IsSet)
            throw new ArgumentException("Property is required for class BillingPriceVisibility.", nameof(billing));

        if (!native.IsSet)
            throw new ArgumentException("Property is required for class BillingPriceVisibility.", nameof(native));

        if (billing.IsSet && billing.Value == null)
            throw new ArgumentNullException(nameof(billing), "Property is not nullable for class BillingPriceVisibility.");

        if (native.IsSet && native.Value == null)
            throw new ArgumentNullException(nameof(native), "Property is not nullable for class BillingPriceVisibility.");

        // The outer Value unwraps the Option and the inner Value unwraps the nullable bool; the
        // checks above guarantee both exist.
        return new BillingPriceVisibility(billing.Value.Value!, native.Value.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="BillingPriceVisibility" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="billingPriceVisibility"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, BillingPriceVisibility billingPriceVisibility, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        WriteProperties(writer, billingPriceVisibility, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="BillingPriceVisibility" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="billingPriceVisibility"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, BillingPriceVisibility billingPriceVisibility, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both flags are written unconditionally, which satisfies Read's presence and non-null
        // checks on the way back.
        writer.WriteBoolean("billing", billingPriceVisibility.Billing);

        writer.WriteBoolean("native", billingPriceVisibility.Native);
    }
}
