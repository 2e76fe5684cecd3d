/*
 * Converts FormulaRequest to and from a JSON object with a required "formula" enum and an optional
 * "formulaKey" string. Read collects both direct members as Option values and requires formula to
 * be present and non-null. It passes formulaKey on as an Option, so an absent key stays unset in
 * the model. WriteProperties mirrors this: formula is always written through
 * FormulaKeyValueConverter, and formulaKey only when its option is set.
 */
using System;
using System.Buffers;
using System.Buffers.Text;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;

#nullable enable

namespace Talrara.Generated.Model
{
    public class FormulaRequestJsonConverter : JsonConverter<FormulaRequest>
    {
        public FormulaRequestJsonConverter() { }
        public override FormulaRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<FormulaKey?> formula = default;
        Option<string?> formulaKey = default;
        while (utf8JsonReader.Read())
        {
          if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
            break;

          if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth) 
            break;

          if (utf8JsonReader.TokenType != JsonTokenType.PropertyName)
              continue;

          if (currentDepth != (utf8JsonReader.CurrentDepth - 1))
              continue;

          string? localVarJsonPropertyName = utf8JsonReader.GetString();
          utf8JsonReader.Read();

          switch (localVarJsonPropertyName)
          {
            default:
              break;
            case "formula":
              // The value is parsed by the converter the options supply for FormulaKey?, and a
              // null result is rejected after the loop.
              formula = new Option<FormulaKey?>(JsonSerializer.Deserialize<FormulaKey?>(ref utf8JsonReader, jsonSerializerOptions));
              break;
            case "formulaKey":
              formulaKey = new Option<string?>(utf8JsonReader.GetString()!);
              break;
          }
        }

        // A missing formula fails with ArgumentException and a present but null one with
        // ArgumentNullException; the second check is reached only when the first passes.
        if (!formula.IsSet)
            throw new ArgumentException("Property is required for class FormulaRequest.", nameof(formula));

        if (formula.IsSet)
        {
            if (formula.Value == null)
                throw new ArgumentNullException(nameof(formula), "Property is not nullable for class FormulaRequest.");
        }

        if (formulaKey.IsSet && formulaKey.Value == null)
            throw new ArgumentNullException(nameof(formulaKey), "Property is not nullable for class FormulaRequest.");

        // formula.Value is a FormulaKey?, so the second .Value unwraps the enum. formulaKey is
        // passed as the Option itself to keep its set-or-unset state.
        return new FormulaRequest(formula.Value!.Value!, formulaKey);
        }

        public override void Write(Utf8JsonWriter writer, FormulaRequest formulaRequest, JsonSerializerOptions jsonSerializerOptions)
        {
          writer.WriteStartObject();

          WriteProperties(writer, formulaRequest, jsonSerializerOptions);
          writer.WriteEndObject();
        }

        public void WriteProperties(Utf8JsonWriter writer, FormulaRequest formulaRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Assigning null through the FormulaKey setter marks the option as set, so such a
            // request fails here instead of writing "formulaKey": null.
            if (formulaRequest.FormulaKeyOption.IsSet && formulaRequest.FormulaKey == null)
                throw new ArgumentNullException(nameof(formulaRequest.FormulaKey), "Property is required for class FormulaRequest.");

          string? formulaRawValue = FormulaKeyValueConverter.ToJsonValue(formulaRequest.Formula);
          writer.WriteString("formula", formulaRawValue);
            // An unset formulaKey is left out of the output entirely; a request read from
            // {"formula":"area"} writes back only the formula member.
            if (formulaRequest.FormulaKeyOption.IsSet)
                writer.WriteString("formulaKey", formulaRequest.FormulaKey);
        }
    }
}
