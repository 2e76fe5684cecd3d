using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// Model for a response holding a list of plans. Validation adds no checks, so a null or empty
/// Plans passes Validate; only the JSON converter enforces presence and non-null.
/// </summary>
public class BillingPlanList : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BillingPlanList" /> class.
    /// </summary>
    /// <param name="plans">plans (required).</param>
    [JsonConstructor]
    public BillingPlanList(List<BillingPlan> plans)
    {
        Plans = plans;
    }
    
    /// <summary>
    /// Gets or Sets Plans
    /// </summary>
    [JsonPropertyName("plans")]
    public List<BillingPlan> Plans { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class BillingPlanList {\n");
        // StringBuilder.Append(object) calls List.ToString(), so this prints the list's type name
        // rather than its plans.
        sb.Append("  Plans: ").Append(Plans).Append("\n");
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
        // No rules are declared for this model, so validation always succeeds.
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="BillingPlanList" />
/// </summary>
public class BillingPlanListJsonConverter : JsonConverter<BillingPlanList>
{
    /// <summary>
    /// Deserializes json to <see cref="BillingPlanList" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override BillingPlanList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks where this object ends, so nested objects inside
        // plans are not mistaken for its close.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Input is accepted only when it starts at an object or array; a scalar or null token
        // fails here with a JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Client.Option<List<BillingPlan>> plans = default;

        while (utf8JsonReader.Read())
        {
            // An end token closes the loop only at the starting depth; end tokens from nested plan
            // objects are deeper and are skipped.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start belong to this object; names inside nested
            // plans have a greater depth and are ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value, so the deserializer below starts at the array token
                // instead of the name.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "plans":
                        // The deserializer reads the whole array and leaves the reader on its last
                        // token, so the outer loop continues after it.
                        plans = new Client.Option<List<BillingPlan>>(JsonSerializer.Deserialize<List<BillingPlan>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        // Unknown properties are ignored, so extra fields from the server do not
                        // fail the read.
                        break;
                }
            }
        }

        // A missing "plans" key fails with ArgumentException, not JsonException, so callers
        // catching only JSON errors will miss it.
        if (!plans.IsSet)
            throw new ArgumentException("Property is required for class BillingPlanList.", nameof(plans));

        // An explicit "plans": null is told apart from a missing key and is rejected separately.
        if (plans.IsSet && plans.Value == null)
            throw new ArgumentNullException(nameof(plans), "Property is not nullable for class BillingPlanList.");
        
        return new BillingPlanList(plans.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="BillingPlanList" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="billingPlanList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, BillingPlanList billingPlanList, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        WriteProperties(writer, billingPlanList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="BillingPlanList" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="billingPlanList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, BillingPlanList billingPlanList, JsonSerializerOptions jsonSerializerOptions)
    {
        // Writing refuses a null list, so a model built with null cannot round-trip; an empty list
        // is written as [].
        if (billingPlanList.Plans == null)
            throw new ArgumentNullException(nameof(billingPlanList.Plans), "Property is required for class BillingPlanList.");

        writer.WritePropertyName("plans");
        JsonSerializer.Serialize(writer, billingPlanList.Plans, jsonSerializerOptions);
    }
}
