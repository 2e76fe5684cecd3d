/*
 * Converts SupportGrantOffer to and from JSON. Read collects "scope", "hours" and "ticketId" from
 * this object's direct properties into Options. It requires scope and lets hours and ticketId be
 * absent but not null, then passes the Options to the constructor unchanged. WriteProperties
 * always writes scope and writes the other two only when their Options are set, so an offer read
 * without a key is written back without it.
 */
using Talrara.Generated.Client;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model;

public class SupportGrantOfferJsonConverter : JsonConverter<SupportGrantOffer>
{
    /// <summary>
    /// Returns a SupportGrantOffer from the Json object
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override SupportGrantOffer Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Start depth used to end the loop at this object's own closing token and to ignore names
        // inside nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> scope = default;
        Option<int?> hours = default;
        Option<Guid?> ticketId = default;
        
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "scope":
                        scope = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "hours":
                        // GetInt32 cannot read a Null token, so null is mapped by hand; a number
                        // that is not an integer or does not fit an int still throws.
                        hours = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "ticketId":
                        ticketId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                        break;
                    default:
                        break;
                }
            }
        }

        // Only scope is required. Read does not apply the 1 to 72 range for hours or the length
        // limit for scope that SupportGrantOffer's Validate checks.
        if (!scope.IsSet)
            throw new ArgumentException("Property is required for class SupportGrantOffer.", nameof(scope));

        if (scope.IsSet && scope.Value is null)
            throw new ArgumentNullException(nameof(scope), "Property is not nullable for class SupportGrantOffer.");

        // hours and ticketId may be missing but must not be null when present:
        // {"scope":"x","hours":null} throws ArgumentNullException naming hours.
        if (hours.IsSet && hours.Value == null)
            throw new ArgumentNullException(nameof(hours), "Property is not nullable for class SupportGrantOffer.");

        if (ticketId.IsSet && ticketId.Value == null)
            throw new ArgumentNullException(nameof(ticketId), "Property is not nullable for class SupportGrantOffer.");

        // hours and ticketId are passed as Options, so the object keeps whether each key appeared.
        return new SupportGrantOffer(scope.Value!, hours, ticketId);
    }

    /// <summary>
    /// Serializes a SupportGrantOffer
    /// </summary>
    public override void Write(Utf8JsonWriter writer, SupportGrantOffer supportGrantOffer, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, supportGrantOffer, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of SupportGrantOffer
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, SupportGrantOffer supportGrantOffer, JsonSerializerOptions jsonSerializerOptions)
    {
        if (supportGrantOffer.Scope is null)
            throw new ArgumentNullException(nameof(supportGrantOffer.Scope), "Property is required for class SupportGrantOffer.");

        writer.WriteString("scope", supportGrantOffer.Scope);

        // Hours is written as a JSON number and ticketId as a Guid string, each only when set;
        // unlike SupportGrant's writer, there is no branch here that writes JSON null.
        if (supportGrantOffer.HoursOption.IsSet)
            writer.WriteNumber("hours", supportGrantOffer.HoursOption.Value!.Value);

        if (supportGrantOffer.TicketIdOption.IsSet)
            writer.WriteString("ticketId", supportGrantOffer.TicketIdOption.Value!.Value);
    }
}
