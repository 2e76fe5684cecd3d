using System;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// NavTargetPrice
/// </summary>

public class NavTargetPrice : IValidatableObject
{
    /// <summary>
    /// Defines Screen
    /// </summary>
    public enum ScreenEnum
    {
        /// <summary>
        /// Enum Price for value: price
        /// </summary>
        Price = 1
    }

    /// <summary>
    /// Returns a <see cref="ScreenEnum"/>
    /// </summary>
    public static ScreenEnum ScreenEnumFromString(string value)
    {
        // Ordinal, case-sensitive: only the exact string "price" converts; anything else throws.
        if (value.Equals("price"))
            return ScreenEnum.Price;

        throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="ScreenEnum"/>
    /// </summary>
    public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
    {
        // Same match as ScreenEnumFromString, but returns null instead of throwing so the caller
        // chooses the error.
        if (value.Equals("price"))
            return ScreenEnum.Price;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="ScreenEnum"/> to the json value
    /// </summary>
    public static string ScreenEnumToJsonValue(ScreenEnum value)
    {
        // Any value other than Price, for example (ScreenEnum)0, throws here.
        if (value == ScreenEnum.Price)
            return "price";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NavTargetPrice" /> class.
    /// </summary>
    /// <param name="screen">screen (required).</param>
    /// <param name="priceId">priceId (required).</param>
    [JsonConstructor]
    public NavTargetPrice(ScreenEnum screen, string priceId)
    {
        // No checks at construction; an empty PriceId is reported by Validate, and a null one only
        // when it is serialized.
        Screen = screen;
        PriceId = priceId;
    }

    /// <summary>
    /// Gets or Sets Screen
    /// </summary>
    [JsonPropertyName("screen")]
    public ScreenEnum Screen { get; set; }

    /// <summary>
    /// Gets or Sets PriceId
    /// </summary>
    [JsonPropertyName("priceId")]
    public string PriceId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class NavTargetPrice {\n");
        sb.Append("  Screen: ").Append(Screen).Append("\n");
        sb.Append("  PriceId: ").Append(PriceId).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // to validate PriceId (string) minLength
        if (PriceId != null && PriceId.Length < 1)
            yield return new ValidationResult("Invalid value for PriceId, length must be greater than 1.", new [] { "PriceId" });
    }
}
