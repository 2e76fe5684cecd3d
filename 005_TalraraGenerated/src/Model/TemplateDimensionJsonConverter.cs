/*
 * Converts TemplateDimension to and from JSON with five required members: the strings key and
 * label, and the integers value, min and max. Read walks the reader token by token and records
 * each top-level member in an Option, so a member that is absent can be told apart from one sent
 * as null. It then checks presence, then nullness, and only after that calls the constructor.
 * Write emits the braces and hands the members to WriteProperties, which can also be called alone
 * to add these members to an object another writer has opened.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Talrara.Generated.Client;
using Polly;
using Polly.Extensions.Http;
using System;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A TemplateDimensionJsonConverter for the TemplateDimension model.
    /// </summary>
    public class TemplateDimensionJsonConverter : JsonConverter<TemplateDimension>
    {
        /// <summary>
        /// Returns the TemplateDimension from the Json object.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override TemplateDimension Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can find its own closing token
            // and can tell this object's members, one level deeper, from the members of nested
            // objects.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            // Read must be entered positioned on the opening token; a string, number or null token
            // here ends in JsonException before anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // Each Option starts as default and is replaced only when its member is read, so IsSet
            // stays false for a member the payload never names; a member named twice keeps the
            // last value read.
            Option<string?> key = default;
            Option<string?> label = default;
            Option<int?> value = default;
            Option<int?> min = default;
            Option<int?> max = default;
            
            while (utf8JsonReader.Read())
            {
                // Only an EndObject at the starting depth ends the loop; the EndObject of a nested
                // value sits deeper and is read past.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                
                // A property name counts only one level below the start, so for
                // {"key":"a","extra":{"min":1}} the inner min at depth start+2 is ignored and min
                // stays unset.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value, which the switch
                    // then reads in place.
                    utf8JsonReader.Read();
                    
                    switch (propertyName)
                    {
                        case "key":
                            // GetString throws InvalidOperationException when the value is neither
                            // a string nor a null token, for example "key": 5.
                            key = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "value":
                            // A JSON null is kept as a set Option holding null, so it fails the
                            // not-nullable check below rather than the required check; 2.5, or a
                            // number beyond Int32 range, makes GetInt32 throw FormatException.
                            value = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "min":
                            min = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "max":
                            max = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Unknown members are skipped; an object or array under them is walked by
                        // the loop, and its tokens fall below the depth filter.
                        default:
                            break;
                    }
                }
            }
            
            // All presence checks run before any null check, so a payload with "key": null and no
            // max fails here on max, not on key.
            if (!key.IsSet)
                throw new ArgumentException("Property is required for class TemplateDimension.", nameof(key));
            
            if (!label.IsSet)
                throw new ArgumentException("Property is required for class TemplateDimension.", nameof(label));
            
            if (!value.IsSet)
                throw new ArgumentException("Property is required for class TemplateDimension.", nameof(value));
            
            if (!min.IsSet)
                throw new ArgumentException("Property is required for class TemplateDimension.", nameof(min));
            
            if (!max.IsSet)
                throw new ArgumentException("Property is required for class TemplateDimension.", nameof(max));
            
            if (key.IsSet && key.Value == null)
                throw new ArgumentNullException(nameof(key), "Property is not nullable for class TemplateDimension.");
            
            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class TemplateDimension.");
            
            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class TemplateDimension.");
            
            if (min.IsSet && min.Value == null)
                throw new ArgumentNullException(nameof(min), "Property is not nullable for class TemplateDimension.");
            
            if (max.IsSet && max.Value == null)
                throw new ArgumentNullException(nameof(max), "Property is not nullable for class TemplateDimension.");
            
            // Each integer is unwrapped twice, first from the Option and then from int?; the
            // checks above guarantee that both layers hold a value.
            return new TemplateDimension(key.Value!, label.Value!, value.Value!.Value!, min.Value!.Value!, max.Value!.Value!);
        }

        /// <summary>
        /// Writes the TemplateDimension to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="templateDimension"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, TemplateDimension templateDimension, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties adds no braces, so this start and end pair is what makes the output
            // a standalone object.
            writer.WriteStartObject();
            
            WriteProperties(writer, templateDimension, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Writes the TemplateDimension properties to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="templateDimension"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, TemplateDimension templateDimension, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the two strings are checked because the three integers are value types that
            // cannot be null; a null Key throws before any member is written by this method.
            if (templateDimension.Key == null)
                throw new ArgumentNullException(nameof(templateDimension.Key), "Property is required for class TemplateDimension.");
            
            if (templateDimension.Label == null)
                throw new ArgumentNullException(nameof(templateDimension.Label), "Property is required for class TemplateDimension.");
            
            writer.WriteString("key", templateDimension.Key);
            writer.WriteString("label", templateDimension.Label);
            // value, min and max are written as given, with no check that value lies between min
            // and max.
            writer.WriteNumber("value", templateDimension.Value);
            writer.WriteNumber("min", templateDimension.Min);
            writer.WriteNumber("max", templateDimension.Max);
        }
    }
}
