/*
 * Carries a request to move a sheet through a given action, with an optional free-text reason, and
 * converts it to and from JSON. Read requires action and rejects it when null, but takes reason as
 * given, including a JSON null. WriteProperties always writes action, and writes reason only when
 * its Option is set, emitting JSON null when that value is null. Validate checks only the length
 * of the reason.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using System.Text.Json;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// SheetTransitionRequest
    /// </summary>
    public partial class SheetTransitionRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SheetTransitionRequest" /> class.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="reason"></param>
        [JsonConstructor]
        public SheetTransitionRequest(SheetAction action, Option<string> reason = default)
        {
            // Reason is kept in its Option so that an omitted reason stays distinct from one set
            // to null; the two serialise differently.
            Action = action;
            ReasonOption = reason;
        }

        /// <summary>
        /// Gets or Sets Action
        /// </summary>
        [JsonPropertyName("action")]
        public SheetAction Action { get; set; }

        /// <summary>
        /// Used to track the state of Reason
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ReasonOption { get; private set; }

        /// <summary>
        /// Required for a return.
        /// </summary>
        /// <value>Required for a return.</value>
        [JsonPropertyName("reason")]
        public string Reason { get { return this.ReasonOption; } set { this.ReasonOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SheetTransitionRequest {\n");
            sb.Append("  Action: ").Append(Action).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {

            // A null reason is skipped. A length of 501 or more characters yields one result
            // naming Reason, while exactly 500 passes.
            if (this.Reason != null && this.Reason.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            yield break;
        }
    }

  /// <summary>
  /// SheetTransitionRequestJsonConverter
  /// </summary>
  public class SheetTransitionRequestJsonConverter : JsonConverter<SheetTransitionRequest>
  {
    /// <summary>
    /// Read
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override SheetTransitionRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
      // Same depth and start-token handling as the other converters: an object or array start is
      // required, and the loop ends at its matching close.
      int currentDepth = utf8JsonReader.CurrentDepth;

      if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<SheetAction?> action = default;
            Option<string> reason = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are read; unknown names are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "action":
                            // action goes through the serializer with the caller's options, so the
                            // accepted text depends on the SheetAction converter they supply; a
                            // JSON null gives a null SheetAction?.
                            action = new Option<SheetAction?>(JsonSerializer.Deserialize<SheetAction?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reason":
                            // A JSON null reason is stored as a set Option holding null. No check
                            // below rejects it, so it reaches the model as a set null.
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Only action is required: a missing one throws ArgumentException and a null one
            // throws ArgumentNullException.
            if (action.IsUnset)
                throw new ArgumentException("Property is required for class SheetTransitionRequest.", nameof(action));

            if (action.IsSet && action.Value == null)
                throw new ArgumentNullException(nameof(action), "Property is not nullable for class SheetTransitionRequest.");

            // The reason Option is passed on whole, and stays unset if the property never
            // appeared.
            return new SheetTransitionRequest(action.Value!.Value!, reason);
        }

    /// <summary>
    /// Write
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sheetTransitionRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, SheetTransitionRequest sheetTransitionRequest, JsonSerializerOptions jsonSerializerOptions)
    {
      // The braces are written here; WriteProperties writes only the members.
      writer.WriteStartObject();

      WriteProperties(writer, sheetTransitionRequest, jsonSerializerOptions);
      writer.WriteEndObject();
    }

    /// <summary>
    /// WriteProperties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sheetTransitionRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, SheetTransitionRequest sheetTransitionRequest, JsonSerializerOptions jsonSerializerOptions)
    {
      // Action is written as a string from SheetActionValueConverter without a null check, since
      // it is a value type.
      var actionRawValue = SheetActionValueConverter.ToJsonValue(sheetTransitionRequest.Action);
      writer.WriteString("action", actionRawValue);
      if (sheetTransitionRequest.ReasonOption.IsSet)
      {
        // Unlike SheetSummary, a set but null optional value is written here as JSON null rather
        // than rejected; an unset reason is omitted.
        if (sheetTransitionRequest.ReasonOption.Value != null)
          writer.WriteString("reason", sheetTransitionRequest.Reason);
        else
          writer.WriteNull("reason");
      }
    }
  }
}
