/*
 * Converts a CheckoutRequest to and from JSON with System.Text.Json by walking the reader token by
 * token. Read keeps each known property in an Option, so it can tell a missing property from one
 * sent as null. After reading, it enforces which properties are required and which may not be
 * null, then calls the constructor. Write opens an object and hands the body to WriteProperties,
 * which always writes seats and months but writes projects only when its Option is set, so an
 * absent projects stays absent on the way out.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// Custom JSON converter for <see cref="CheckoutRequest"/>
    /// </summary>
    public class CheckoutRequestJsonConverter : JsonConverter<CheckoutRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="CheckoutRequest"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CheckoutRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks this value's own level: the matching end token
            // comes back at the same depth, and this object's property names sit exactly one level
            // deeper.
            var currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the value's first token; a scalar or a JSON null here
            // is rejected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<int?> seats = default;
            Option<CheckoutRequest.MonthsEnum?> months = default;
            Option<int?> projects = default;
            
            // Every token up to the matching end is consumed, including the contents of unknown or
            // nested values, so the reader finishes on the closing token of this value.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test skips names inside nested values: with the start at depth 0, only
                // names at depth 1 are read, while a name inside an object under an unknown
                // property, at depth 2, is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which the cases below
                    // read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "seats":
                            // A JSON null is kept as a set Option holding null so the checks after
                            // the loop can report it; a non-number token, or a number outside the
                            // Int32 range, makes GetInt32 throw.
                            seats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?) null : utf8JsonReader.GetInt32());
                            break;
                        case "months":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                months = new Option<CheckoutRequest.MonthsEnum?>(null);
                            else 
                            {
                                // The months value arrives as a JSON number, is turned into its
                                // invariant-culture digits and looked up through
                                // MonthsEnumFromStringOrDefault; a number with no matching member
                                // gives null and is rejected just below.
                                CheckoutRequest.MonthsEnum? tmpMonths = CheckoutRequest.MonthsEnumFromStringOrDefault(utf8JsonReader.GetInt32().ToString(System.Globalization.CultureInfo.InvariantCulture));

                                if (tmpMonths == null)
                                    throw new JsonException();

                                months = new Option<CheckoutRequest.MonthsEnum?>(tmpMonths);
                                
                            }

                            break;
                        case "projects":
                            projects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?) null : utf8JsonReader.GetInt32());
                            break;
                        // Unknown properties are ignored, and their value tokens are consumed by
                        // later passes of the loop.
                        default:
                            break;
                    }
                }
            }

            // seats and months must be present, while projects may be left out.
            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class CheckoutRequest.", nameof(seats));

            if (!months.IsSet)
                throw new ArgumentException("Property is required for class CheckoutRequest.", nameof(months));

            // A property that is present but null is rejected for all three, so projects may be
            // absent but never null.
            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class CheckoutRequest.");

            if (months.IsSet && months.Value == null)
                throw new ArgumentNullException(nameof(months), "Property is not nullable for class CheckoutRequest.");

            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class CheckoutRequest.");

            // projects is passed as its Option so the instance still records whether it was sent.
            return new CheckoutRequest(seats.Value.Value!, months.Value.Value!, projects);
        }

        /// <summary>
        /// Serializes a <see cref="CheckoutRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="checkoutRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CheckoutRequest checkoutRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs, so this method supplies the enclosing
            // object around them.
            WriteProperties(writer, checkoutRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CheckoutRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="checkoutRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CheckoutRequest checkoutRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteNumber("seats", checkoutRequest.Seats);
        
            var monthsRawValue = CheckoutRequest.MonthsEnumToJsonValue(checkoutRequest.Months);
            // The value from MonthsEnumToJsonValue is written as a JSON number, the same form Read
            // parses back.
            writer.WriteNumber("months", monthsRawValue);

            // An unset projects is omitted, keeping an absent value absent after a round trip.
            if (checkoutRequest.ProjectsOption.IsSet)
                writer.WriteNumber("projects", checkoutRequest.ProjectsOption.Value!.Value);
        }
    }
}
