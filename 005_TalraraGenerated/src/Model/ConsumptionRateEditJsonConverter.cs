/*
 * Converts ConsumptionRateEdit to and from JSON with System.Text.Json, token by token. Read walks
 * one object and records each known top-level property in an Option, so it can tell "absent" from
 * "present but null". It then requires the five mandatory fields to be present and every present
 * field to be non-null before calling the constructor. Write opens an object and delegates to
 * WriteProperties, which rejects null required values and set-but-null optional ones. Required
 * fields are always written; optional fields are written only when their Option is set. Neither
 * direction checks lengths or the Rate pattern.
 */
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ConsumptionRateEdit" />
/// </summary>
public class ConsumptionRateEditJsonConverter : System.Text.Json.Serialization.JsonConverter<ConsumptionRateEdit>
{
    public ConsumptionRateEditJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="ConsumptionRateEdit" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    /// <exception cref="System.ArgumentException"></exception>
    public override ConsumptionRateEdit Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token is the reference point both for ending the loop and for
        // picking out this object's own properties.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must sit on the value's first token; any other token, such as a string or a
        // number, raises JsonException.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        // An array start is accepted too, but an array's direct children are values, not
        // properties. Property names inside it therefore sit at least two levels deeper and are
        // never captured, so such input then fails the required checks below.
        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each local starts as default and becomes set only when its property is read, which is
        // what the IsSet checks below rely on.
        Talrara.Generated.Client.Option<string?> materialKey = default;
        Talrara.Generated.Client.Option<string?> label = default;
        Talrara.Generated.Client.Option<string?> perUnit = default;
        Talrara.Generated.Client.Option<string?> materialUnit = default;
        Talrara.Generated.Client.Option<string?> rate = default;
        Talrara.Generated.Client.Option<string?> id = default;
        Talrara.Generated.Client.Option<string?> sourceRef = default;
        Talrara.Generated.Client.Option<bool?> verified = default;
        Talrara.Generated.Client.Option<string?> boqLineId = default;
        Talrara.Generated.Client.Option<string?> itemCode = default;

        while (utf8JsonReader.Read())
        {
            // Stops at the closing brace at the starting depth. Closing braces of nested objects
            // have a greater depth and are passed over.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level deeper belong to this object. For {"x":{"label":"a"}}
            // read from depth 0, x is at depth 1 and the inner label at depth 2, so only x is
            // considered and the inner label is ignored.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances onto the value token so the cases below can read it directly.
                utf8JsonReader.Read();

                // A repeated property overwrites the earlier value, so the last occurrence wins.
                // Names are matched case-sensitively.
                switch (propertyName)
                {
                    case "materialKey":
                        // GetString returns null for a JSON null and throws
                        // InvalidOperationException for a number, a boolean or any other
                        // non-string token.
                        materialKey = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "label":
                        label = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "perUnit":
                        perUnit = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "materialUnit":
                        materialUnit = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "rate":
                        rate = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "id":
                        id = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "sourceRef":
                        sourceRef = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "verified":
                        // A JSON null becomes a set Option holding null, which the null check
                        // below then rejects. For other tokens, GetBoolean accepts true or false
                        // and throws InvalidOperationException for anything else.
                        verified = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "boqLineId":
                        boqLineId = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "itemCode":
                        itemCode = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    // Unknown properties are skipped. If their value is an object or an array, the
                    // loop walks its tokens, and the depth test keeps their inner names from
                    // matching.
                    default:
                        break;
                }
            }
        }

        // All presence checks run before any null check. For {"materialKey":null}, the error
        // reported is an ArgumentException for the missing label, not the null key.
        if (!materialKey.IsSet)
            throw new System.ArgumentException("Property is required for class ConsumptionRateEdit.", nameof(materialKey));

        if (!label.IsSet)
            throw new System.ArgumentException("Property is required for class ConsumptionRateEdit.", nameof(label));

        if (!perUnit.IsSet)
            throw new System.ArgumentException("Property is required for class ConsumptionRateEdit.", nameof(perUnit));

        if (!materialUnit.IsSet)
            throw new System.ArgumentException("Property is required for class ConsumptionRateEdit.", nameof(materialUnit));

        if (!rate.IsSet)
            throw new System.ArgumentException("Property is required for class ConsumptionRateEdit.", nameof(rate));

        // A property written as JSON null counts as present, so it passes the presence checks
        // above and fails here with ArgumentNullException.
        if (materialKey.IsSet && materialKey.Value == null)
            throw new System.ArgumentNullException(nameof(materialKey), "Property is not nullable for class ConsumptionRateEdit.");

        if (label.IsSet && label.Value == null)
            throw new System.ArgumentNullException(nameof(label), "Property is not nullable for class ConsumptionRateEdit.");

        if (perUnit.IsSet && perUnit.Value == null)
            throw new System.ArgumentNullException(nameof(perUnit), "Property is not nullable for class ConsumptionRateEdit.");

        if (materialUnit.IsSet && materialUnit.Value == null)
            throw new System.ArgumentNullException(nameof(materialUnit), "Property is not nullable for class ConsumptionRateEdit.");

        if (rate.IsSet && rate.Value == null)
            throw new System.ArgumentNullException(nameof(rate), "Property is not nullable for class ConsumptionRateEdit.");

        // Optional fields may be absent, but once present they must not be null: an omitted id is
        // accepted, while "id": null throws.
        if (id.IsSet && id.Value == null)
            throw new System.ArgumentNullException(nameof(id), "Property is not nullable for class ConsumptionRateEdit.");

        if (sourceRef.IsSet && sourceRef.Value == null)
            throw new System.ArgumentNullException(nameof(sourceRef), "Property is not nullable for class ConsumptionRateEdit.");

        if (verified.IsSet && verified.Value == null)
            throw new System.ArgumentNullException(nameof(verified), "Property is not nullable for class ConsumptionRateEdit.");

        if (boqLineId.IsSet && boqLineId.Value == null)
            throw new System.ArgumentNullException(nameof(boqLineId), "Property is not nullable for class ConsumptionRateEdit.");

        if (itemCode.IsSet && itemCode.Value == null)
            throw new System.ArgumentNullException(nameof(itemCode), "Property is not nullable for class ConsumptionRateEdit.");

        // Required values are unwrapped, and the checks above back the null-forgiving operators.
        // Optional values are passed as Option, so their set or unset state carries into the
        // object.
        return new ConsumptionRateEdit(materialKey.Value!, label.Value!, perUnit.Value!, materialUnit.Value!, rate.Value!, id, sourceRef, verified, boqLineId, itemCode);
    }

    /// <summary>
    /// Serializes a <see cref="ConsumptionRateEdit" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="consumptionRateEdit"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, ConsumptionRateEdit consumptionRateEdit, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Write frames the object. WriteProperties emits only the name/value pairs, so it expects
        // an object already open on the writer.
        writer.WriteStartObject();

        WriteProperties(writer, consumptionRateEdit, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="ConsumptionRateEdit" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="consumptionRateEdit"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ConsumptionRateEdit consumptionRateEdit, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // All guards run before the first WriteString, so a failure throws with no property
        // written, though Write has already opened the object.
        if (consumptionRateEdit.MaterialKey == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.MaterialKey), "Property is required for class ConsumptionRateEdit.");

        if (consumptionRateEdit.Label == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.Label), "Property is required for class ConsumptionRateEdit.");

        if (consumptionRateEdit.PerUnit == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.PerUnit), "Property is required for class ConsumptionRateEdit.");

        if (consumptionRateEdit.MaterialUnit == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.MaterialUnit), "Property is required for class ConsumptionRateEdit.");

        if (consumptionRateEdit.Rate == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.Rate), "Property is required for class ConsumptionRateEdit.");

        // An optional field assigned null through its property counts as set, so it throws here
        // instead of being dropped.
        if (consumptionRateEdit.IdOption.IsSet && consumptionRateEdit.Id == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.Id), "Property is required for class ConsumptionRateEdit.");

        if (consumptionRateEdit.SourceRefOption.IsSet && consumptionRateEdit.SourceRef == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.SourceRef), "Property is required for class ConsumptionRateEdit.");

        if (consumptionRateEdit.BoqLineIdOption.IsSet && consumptionRateEdit.BoqLineId == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.BoqLineId), "Property is required for class ConsumptionRateEdit.");

        if (consumptionRateEdit.ItemCodeOption.IsSet && consumptionRateEdit.ItemCode == null)
            throw new System.ArgumentNullException(nameof(consumptionRateEdit.ItemCode), "Property is required for class ConsumptionRateEdit.");

        // Required fields are always written, in this fixed order.
        writer.WriteString("materialKey", consumptionRateEdit.MaterialKey);

        writer.WriteString("label", consumptionRateEdit.Label);

        writer.WriteString("perUnit", consumptionRateEdit.PerUnit);

        writer.WriteString("materialUnit", consumptionRateEdit.MaterialUnit);

        writer.WriteString("rate", consumptionRateEdit.Rate);

        // Unset optional fields are left out of the JSON entirely rather than written as null.
        if (consumptionRateEdit.IdOption.IsSet)
            writer.WriteString("id", consumptionRateEdit.Id);

        if (consumptionRateEdit.SourceRefOption.IsSet)
            writer.WriteString("sourceRef", consumptionRateEdit.SourceRef);

        // Verified has no guard above. If it was set to null, reading Value of the empty bool?
        // throws InvalidOperationException, after the earlier properties have already been
        // written.
        if (consumptionRateEdit.VerifiedOption.IsSet)
            writer.WriteBoolean("verified", consumptionRateEdit.VerifiedOption.Value!.Value);

        if (consumptionRateEdit.BoqLineIdOption.IsSet)
            writer.WriteString("boqLineId", consumptionRateEdit.BoqLineId);

        if (consumptionRateEdit.ItemCodeOption.IsSet)
            writer.WriteString("itemCode", consumptionRateEdit.ItemCode);
    }
}
