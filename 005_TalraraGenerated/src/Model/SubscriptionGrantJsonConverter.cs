/*
 * Turns a JSON object into a SubscriptionGrant and back, requiring all five fields when reading.
 * Read walks the reader token by token and keeps only properties one level below its starting
 * token. It stores each value in an Option, so a missing field can be told apart from a null one,
 * then checks presence before nullability and calls the constructor. Write opens an object and
 * hands off to WriteProperties, which emits only the fields and so needs an object already open.
 * GrantedAtFormat is used only when writing; reading goes through JsonSerializer with the supplied
 * options.
 */
#pragma warning disable CS8618
#pragma warning disable CS8601

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JsonConverter for the <see cref="SubscriptionGrant" /> type.
    /// </summary>
    public class SubscriptionGrantJsonConverter : JsonConverter<SubscriptionGrant>
    {
        /// <summary>
        /// Gets the date format string for the <see cref="SubscriptionGrant.GrantedAt"/> datetime property.
        /// </summary>
        /// <remarks>
        /// Defaults to <c>"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK"</c>
        /// </remarks>
        /// <value>
        /// The date format string for the <see cref="DateTimeOffset"/> datetime property.
        /// </value>
        public string GrantedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    
        /// <summary>
        /// Deserializes json to <see cref="SubscriptionGrant"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SubscriptionGrant Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the starting token; the loop's end tests and the property filter below are
            // measured against it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a scalar or null token here throws
            // JsonException before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unassigned; the IsSet checks after the loop report a field that
            // never appeared, while a field present with JSON null is set but has a null Value.
            Option<Guid?> grantedBy = default;
            Option<string?> grantedByName = default;
            Option<DateTimeOffset?> grantedAt = default;
            Option<string?> reason = default;
            Option<bool?> openEnded = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the closing token of the starting object, not at an earlier closing
                // brace of a nested value, since those sit deeper than currentDepth.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start count: for a top-level grant the
                // start depth is 0 and its own names are at 1, while names inside an object under
                // an unknown key are at 2 and fall through.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the value token so each case reads the value, not the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "grantedBy":
                            grantedBy = utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid();
                            break;
                        case "grantedByName":
                            // GetString returns null for a JSON null, which the later nullability
                            // check turns into ArgumentNullException; a non-string token throws
                            // InvalidOperationException here instead.
                            grantedByName = utf8JsonReader.GetString()!;
                            break;
                        case "grantedAt":
                            // Deserializing to non-nullable DateTimeOffset means a JSON null fails
                            // here with JsonException rather than reaching the null check.
                            grantedAt = JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions);
                            break;
                        case "reason":
                            reason = utf8JsonReader.GetString()!;
                            break;
                        case "openEnded":
                            openEnded = utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean();
                            break;
                        // Unknown names are ignored without skipping their value; any nested
                        // tokens are passed over by the depth filter on later iterations.
                        default:
                            break;
                    }
                }
            }

            // Every presence check runs before any null check, so a body missing grantedBy and
            // holding a null reason reports grantedBy.
            if (!grantedBy.IsSet)
                throw new ArgumentException("Property is required for class SubscriptionGrant.", nameof(grantedBy));

            if (!grantedByName.IsSet)
                throw new ArgumentException("Property is required for class SubscriptionGrant.", nameof(grantedByName));

            if (!grantedAt.IsSet)
                throw new ArgumentException("Property is required for class SubscriptionGrant.", nameof(grantedAt));

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class SubscriptionGrant.", nameof(reason));

            if (!openEnded.IsSet)
                throw new ArgumentException("Property is required for class SubscriptionGrant.", nameof(openEnded));

            if (grantedBy.IsSet && grantedBy.Value == null)
                throw new ArgumentNullException(nameof(grantedBy), "Property is not nullable for class SubscriptionGrant.");

            if (grantedByName.IsSet && grantedByName.Value == null)
                throw new ArgumentNullException(nameof(grantedByName), "Property is not nullable for class SubscriptionGrant.");

            if (grantedAt.IsSet && grantedAt.Value == null)
                throw new ArgumentNullException(nameof(grantedAt), "Property is not nullable for class SubscriptionGrant.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class SubscriptionGrant.");

            if (openEnded.IsSet && openEnded.Value == null)
                throw new ArgumentNullException(nameof(openEnded), "Property is not nullable for class SubscriptionGrant.");

            // Each .Value! is covered by the checks above; the second .Value unwraps the nullable
            // struct to the plain type the constructor takes.
            return new SubscriptionGrant(grantedBy.Value!.Value, grantedByName.Value!, grantedAt.Value!.Value!, reason.Value!, openEnded.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SubscriptionGrant"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="subscriptionGrant"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SubscriptionGrant subscriptionGrant, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, subscriptionGrant, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SubscriptionGrant"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="subscriptionGrant"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SubscriptionGrant subscriptionGrant, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any property is written, but Write has already opened the
            // object when they throw.
            if (subscriptionGrant.GrantedByName == null)
                throw new ArgumentNullException(nameof(subscriptionGrant.GrantedByName), "Property is required for class SubscriptionGrant.");

            if (subscriptionGrant.Reason == null)
                throw new ArgumentNullException(nameof(subscriptionGrant.Reason), "Property is required for class SubscriptionGrant.");

            writer.WriteString("grantedBy", subscriptionGrant.GrantedBy);
            writer.WriteString("grantedByName", subscriptionGrant.GrantedByName);
            // The invariant culture keeps digits and calendar independent of the current culture;
            // fffffff writes seven fractional-second digits and K writes the offset.
            writer.WriteString("grantedAt", subscriptionGrant.GrantedAt.ToString(GrantedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("reason", subscriptionGrant.Reason);
            writer.WriteBoolean("openEnded", subscriptionGrant.OpenEnded);
        }
    }
}
