/*
 * Holds the "boq" variant of an alert target, which is a fixed screen tag plus a code, and
 * converts it to and from a JSON object. Read collects the top-level screen and code keys into
 * Options, accepts only "boq" as the screen, and requires both keys to be present and non-null.
 * WriteProperties emits the two fields without opening an object, which lets
 * AlertTargetJsonConverter put them into the object it opened; Write wraps them in an object of
 * their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// AlertTargetBoq
    /// </summary>
    public class AlertTargetBoq : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertTargetBoq" /> class.
        /// </summary>
        /// <param name="screen">screen</param>
        /// <param name="code">code</param>
        [JsonConstructor]
        public AlertTargetBoq(ScreenEnum screen, string code)
        {
            // Neither argument is checked here; the converter's Read and WriteProperties are what
            // require code to be present and non-null.
            Screen = screen;
            Code = code;
        }

        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Boq for value: boq
            /// </summary>
            Boq = 1
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive: "BOQ" fails and ends in
            // NotImplementedException, and a null value throws NullReferenceException.
            if (value.Equals("boq"))
                return ScreenEnum.Boq;

            throw new NotImplementedException($"Could not convert value to type ScreenEnum: \'{value}\'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum?"/>
        /// </summary>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            // Returns null for anything other than "boq", and the converter turns that null into a
            // JsonException.
            if (value.Equals("boq"))
                return ScreenEnum.Boq;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ScreenEnum"/> to the json value
        /// </summary>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            // Boq is numbered 1, so a Screen holding 0, the enum's default, has no JSON value and
            // throws here, which also stops WriteProperties.
            if (value == ScreenEnum.Boq)
                return "boq";

            throw new NotImplementedException($"Value could not be handled: \'{value}\'");
        }

        /// <summary>
        /// Gets or Sets Screen
        /// </summary>
        [JsonPropertyName("screen")]
        public ScreenEnum Screen { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class AlertTargetBoq {\n");
            sb.Append("  Screen: ").Append(Screen).Append("\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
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
            // Flags only an empty string: "" gives a result while "A" passes, and a null Code
            // yields nothing here, leaving that case to the converter.
            if ((Code != null) && (Code.Length < 1))
                yield return new ValidationResult("Invalid value for Code, length must be greater than 1.", [ "Code" ]);
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="AlertTargetBoq" />
    /// </summary>
    public class AlertTargetBoqJsonConverter : JsonConverter<AlertTargetBoq>
    {
        /// <summary>
        /// The JsonConverter for type AlertTargetBoq
        /// </summary>
        public AlertTargetBoqJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="AlertTargetBoq" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override AlertTargetBoq Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names at currentDepth + 1 belong to this object, and the loop stops at the
            // closing token at currentDepth, leaving the reader there.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<AlertTargetBoq.ScreenEnum?> screen = default;
            Client.Option<string?> code = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // A JSON null screen jumps to the next loop pass through continue, which
                        // leaves screen unset, so the required check below throws
                        // ArgumentException rather than the null check.
                        case "screen":
                            string? screenRawValue = utf8JsonReader.GetString();
                            if (screenRawValue == null)
                                continue;
                            
                            AlertTargetBoq.ScreenEnum? screenValue = AlertTargetBoq.ScreenEnumFromStringOrDefault(screenRawValue);
                            // Only "boq" is accepted; a value such as "ipc" fails the read with
                            // JsonException.
                            if (screenValue == null)
                                throw new JsonException();

                            screen = new Client.Option<AlertTargetBoq.ScreenEnum?>(screenValue);
                            break;
                        case "code":
                            // A JSON null is stored as a set Option holding null and is rejected
                            // by the null check below; a number makes GetString throw.
                            code = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing keys throw ArgumentException and null values throw ArgumentNullException,
            // neither of which is a JsonException.
            if (screen.IsSet == false)
                throw new ArgumentException("Property is required for class AlertTargetBoq.", nameof(screen));

            if (code.IsSet == false)
                throw new ArgumentException("Property is required for class AlertTargetBoq.", nameof(code));

            if (screen.IsSet && screen.Value is null)
                throw new ArgumentNullException(nameof(screen), "Property is not nullable for class AlertTargetBoq.");

            if (code.IsSet && code.Value is null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class AlertTargetBoq.");

            // Unwraps the Option and then the nullable enum, both of which are non-null after the
            // checks above.
            return new AlertTargetBoq(screen.Value!.Value!, code.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="AlertTargetBoq" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetBoq"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AlertTargetBoq alertTargetBoq, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Write wraps the fields in their own object, while AlertTargetJsonConverter calls
            // WriteProperties directly to avoid that nesting.
            WriteProperties(writer, alertTargetBoq, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="AlertTargetBoq" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTargetBoq"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AlertTargetBoq alertTargetBoq, JsonSerializerOptions jsonSerializerOptions)
        {
            // Code is checked before either field is written, so a null Code leaves nothing
            // half-written.
            if (alertTargetBoq.Code == null)
                throw new ArgumentNullException(nameof(alertTargetBoq.Code), "Property is required for class AlertTargetBoq.");

            // ScreenEnumToJsonValue turns Boq into "boq"; any other numeric value throws before
            // "screen" is written.
            string? screenRawValue = AlertTargetBoq.ScreenEnumToJsonValue(alertTargetBoq.Screen);
            writer.WriteString("screen", screenRawValue);

            writer.WriteString("code", alertTargetBoq.Code);
        }
    }
}
