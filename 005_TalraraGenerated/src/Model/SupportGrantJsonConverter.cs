/*
 * Converts SupportGrant to and from JSON for System.Text.Json. Read walks the reader token by
 * token and keeps only this object's direct properties. It records each known key in an Option, so
 * a missing key can be told apart from an explicit null, then checks required and non-nullable
 * keys before calling the SupportGrant constructor. Write opens an object and hands off to
 * WriteProperties, which rejects null required strings, writes the always-present fields, and
 * writes each optional field only when its Option is set.
 */
using Talrara.Generated.Client;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model;

/// <summary>
/// The five *AtFormat strings set how WriteProperties turns each timestamp into text: full date and
/// time with seven fractional-second digits and the offset designator K, always with the invariant
/// culture. Read does not use them; it hands timestamps to JsonSerializer with the caller's
/// options.
/// </summary>
public class SupportGrantJsonConverter : JsonConverter<SupportGrant>
{
    /// <summary>
    /// The format to use to serialize RequestedAt
    /// </summary>
    public string RequestedAtFormat { get; private set; } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    /// <summary>
    /// The format to use to serialize DecidedAt
    /// </summary>
    public string DecidedAtFormat { get; private set; } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    /// <summary>
    /// The format to use to serialize StartsAt
    /// </summary>
    public string StartsAtFormat { get; private set; } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    /// <summary>
    /// The format to use to serialize ExpiresAt
    /// </summary>
    public string ExpiresAtFormat { get; private set; } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    /// <summary>
    /// The format to use to serialize RevokedAt
    /// </summary>
    public string RevokedAtFormat { get; private set; } = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns a SupportGrant from the Json object
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override SupportGrant Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; the loop below uses it to find this object's own closing
        // token and to pick out only its direct property names.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted, so the reader must already be on the value's
        // first token when the converter is called; anything else, including a JSON null, throws
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field starts as a default Option, which the IsSet checks after the loop treat as a
        // key that never appeared; a key present with null yields a set Option holding null.
        Option<Guid?> id = default;
        Option<Guid?> orgId = default;
        Option<string?> orgName = default;
        Option<string?> status = default;
        Option<string?> scope = default;
        Option<string?> origin = default;
        Option<bool?> breakGlass = default;
        Option<string?> reason = default;
        Option<DateTimeOffset?> requestedAt = default;
        Option<Guid?> ticketId = default;
        Option<string?> requestedBy = default;
        Option<DateTimeOffset?> decidedAt = default;
        Option<DateTimeOffset?> startsAt = default;
        Option<DateTimeOffset?> expiresAt = default;
        Option<DateTimeOffset?> revokedAt = default;
        
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // A property belongs to this object only when it sits one level deeper than the start
            // token. Example: with the start at depth 0, "status" is at depth 1 and is read, while
            // a name inside a nested object under an unknown key is at depth 2 and is passed over
            // as the loop reads on.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // GetGuid throws on a Null token, so null is mapped by hand; a string that
                        // is not a valid Guid still throws.
                        id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                        break;
                    case "orgId":
                        orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                        break;
                    case "orgName":
                        // GetString returns null for a JSON null, so string fields need no guard
                        // here; for the required strings, the checks after the loop reject that
                        // null.
                        orgName = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "status":
                        status = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "scope":
                        scope = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "origin":
                        origin = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "breakGlass":
                        breakGlass = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "reason":
                        reason = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "requestedAt":
                        // requestedAt is read as a non-nullable DateTimeOffset through the
                        // caller's options, unlike the four timestamps below, which accept a JSON
                        // null and store it as a set Option holding null.
                        requestedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "ticketId":
                        ticketId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                        break;
                    case "requestedBy":
                        requestedBy = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "decidedAt":
                        decidedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "startsAt":
                        startsAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "expiresAt":
                        expiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "revokedAt":
                        revokedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unknown keys are not skipped here; the loop reads on through their values,
                    // and the depth test keeps any nested names from being matched.
                    default:
                        break;
                }
            }
        }

        // Ten keys must be present. All presence checks run before the null checks, so a body that
        // lacks a key reports ArgumentException for that key even if another key is null;
        // ticketId, requestedBy, decidedAt, startsAt and revokedAt may be absent.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(id));

        if (!orgId.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(orgId));

        if (!orgName.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(orgName));

        if (!status.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(status));

        if (!scope.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(scope));

        if (!origin.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(origin));

        if (!breakGlass.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(breakGlass));

        if (!reason.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(reason));

        if (!requestedAt.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(requestedAt));

        // expiresAt must appear but has no non-null check below, so an explicit null is accepted
        // and passed on.
        if (!expiresAt.IsSet)
            throw new ArgumentException("Property is required for class SupportGrant.", nameof(expiresAt));

        // Non-null rule for the nine required keys other than expiresAt; each failure throws
        // ArgumentNullException rather than JsonException.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class SupportGrant.");

        if (orgId.IsSet && orgId.Value == null)
            throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class SupportGrant.");

        if (orgName.IsSet && orgName.Value is null)
            throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class SupportGrant.");

        if (status.IsSet && status.Value is null)
            throw new ArgumentNullException(nameof(status), "Property is not nullable for class SupportGrant.");

        if (scope.IsSet && scope.Value is null)
            throw new ArgumentNullException(nameof(scope), "Property is not nullable for class SupportGrant.");

        if (origin.IsSet && origin.Value is null)
            throw new ArgumentNullException(nameof(origin), "Property is not nullable for class SupportGrant.");

        if (breakGlass.IsSet && breakGlass.Value == null)
            throw new ArgumentNullException(nameof(breakGlass), "Property is not nullable for class SupportGrant.");

        if (reason.IsSet && reason.Value is null)
            throw new ArgumentNullException(nameof(reason), "Property is not nullable for class SupportGrant.");

        if (requestedAt.IsSet && requestedAt.Value == null)
            throw new ArgumentNullException(nameof(requestedAt), "Property is not nullable for class SupportGrant.");

        // Required values are unwrapped after the checks above have made sure they are non-null.
        // The five optional fields are passed as their Options, so the object keeps whether each
        // key was present, and expiresAt is passed as its nullable value.
        return new SupportGrant(id.Value!.Value!, orgId.Value!.Value!, orgName.Value!, status.Value!, scope.Value!, origin.Value!, breakGlass.Value!.Value!, reason.Value!, requestedAt.Value!.Value!, ticketId, requestedBy, decidedAt, startsAt, expiresAt.Value!, revokedAt);
    }

    /// <summary>
    /// Serializes a SupportGrant
    /// </summary>
    public override void Write(Utf8JsonWriter writer, SupportGrant supportGrant, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write only adds the surrounding braces; WriteProperties is public, so the same fields
        // can be written into an object that another writer has already opened.
        writer.WriteStartObject();

        WriteProperties(writer, supportGrant, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of SupportGrant
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, SupportGrant supportGrant, JsonSerializerOptions jsonSerializerOptions)
    {
        // All null checks on required strings run before any property is written, so a failure
        // leaves no properties from this call in the writer.
        if (supportGrant.OrgName is null)
            throw new ArgumentNullException(nameof(supportGrant.OrgName), "Property is required for class SupportGrant.");

        if (supportGrant.Status is null)
            throw new ArgumentNullException(nameof(supportGrant.Status), "Property is required for class SupportGrant.");

        if (supportGrant.Scope is null)
            throw new ArgumentNullException(nameof(supportGrant.Scope), "Property is required for class SupportGrant.");

        if (supportGrant.Origin is null)
            throw new ArgumentNullException(nameof(supportGrant.Origin), "Property is required for class SupportGrant.");

        if (supportGrant.Reason is null)
            throw new ArgumentNullException(nameof(supportGrant.Reason), "Property is required for class SupportGrant.");

        // Id and OrgId are Guids and BreakGlass is a bool, so they need no null check and are
        // always written.
        writer.WriteString("id", supportGrant.Id);
        writer.WriteString("orgId", supportGrant.OrgId);
        writer.WriteString("orgName", supportGrant.OrgName);
        writer.WriteString("status", supportGrant.Status);
        writer.WriteString("scope", supportGrant.Scope);
        writer.WriteString("origin", supportGrant.Origin);
        writer.WriteBoolean("breakGlass", supportGrant.BreakGlass);
        writer.WriteString("reason", supportGrant.Reason);
        // RequestedAt is always written, using RequestedAtFormat and the invariant culture so the
        // output does not depend on the thread's culture.
        writer.WriteString("requestedAt", supportGrant.RequestedAt.ToString(RequestedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

        // Optional fields have three states: an unset Option writes nothing, a set Option holding
        // null writes JSON null, and a set value writes the value, matching how Read records them.
        if (supportGrant.TicketIdOption.IsSet)
            if (supportGrant.TicketIdOption.Value != null)
                writer.WriteString("ticketId", supportGrant.TicketIdOption.Value!.Value);
            else 
                writer.WriteNull("ticketId");

        if (supportGrant.RequestedByOption.IsSet)
            if (supportGrant.RequestedByOption.Value != null)
                writer.WriteString("requestedBy", supportGrant.RequestedBy);
            else 
                writer.WriteNull("requestedBy");

        if (supportGrant.DecidedAtOption.IsSet)
            if (supportGrant.DecidedAtOption.Value != null)
                writer.WriteString("decidedAt", supportGrant.DecidedAtOption.Value.Value.ToString(DecidedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else 
                writer.WriteNull("decidedAt");

        if (supportGrant.StartsAtOption.IsSet)
            if (supportGrant.StartsAtOption.Value != null)
                writer.WriteString("startsAt", supportGrant.StartsAtOption.Value.Value.ToString(StartsAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else 
                writer.WriteNull("startsAt");

        // ExpiresAt has no Option here, so the key is always written, as JSON null when the value
        // is null, which matches Read's rule that the key must be present.
        if (supportGrant.ExpiresAt != null)
            writer.WriteString("expiresAt", supportGrant.ExpiresAt.Value.ToString(ExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        else
            writer.WriteNull("expiresAt");

        if (supportGrant.RevokedAtOption.IsSet)
            if (supportGrant.RevokedAtOption.Value != null)
                writer.WriteString("revokedAt", supportGrant.RevokedAtOption.Value.Value.ToString(RevokedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else 
                writer.WriteNull("revokedAt");
    }
}
