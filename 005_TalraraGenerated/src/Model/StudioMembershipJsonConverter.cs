/*
 * Converts StudioMembership to and from JSON with System.Text.Json. Read walks the tokens of one
 * object, keeps each known top-level property in an Option, then checks first that all six are
 * present and then that none is null before building the model. Write opens an object and hands
 * the members to WriteProperties, which can also be called on its own to add the same members to
 * an object the caller has already opened.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="StudioMembership" />
/// </summary>
public class StudioMembershipJsonConverter : JsonConverter<StudioMembership>
{
    /// <summary>
    /// Deserializes json to <see cref="StudioMembership" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="JsonException"></exception>
    public override StudioMembership Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth tells this object's own properties and closing token apart from
        // tokens inside nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Either an object or an array start is accepted, but only property names are ever read,
        // so an array yields no properties and then fails the required checks below.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // Kept so the loop ends only on the end token that matches how the value began.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // All six start unset so the checks after the loop can tell an absent property from one
        // given as null. If a property appears twice, the later value overwrites the earlier one.
        Option<Guid?> orgId = default;
        Option<string?> orgName = default;
        Option<TenantRole?> role = default;
        Option<bool?> hasSeat = default;
        Option<bool?> billingAdmin = default;
        Option<bool?> archived = default;

        while (utf8JsonReader.Read())
        {
            // Nested objects close at a deeper depth, so only this object's own EndObject stops
            // the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level below the start count. Properties inside nested values,
            // including those of unknown members, are skipped this way.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? jsonPropertyName = utf8JsonReader.GetString();
                // Moves from the property name onto its value, so each case below reads the value
                // token.
                utf8JsonReader.Read();

                switch (jsonPropertyName)
                {
                    case "orgId":
                        orgId = new Option<Guid?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetGuid() : null);
                        break;
                    case "orgName":
                        // A JSON null gives a null string here, which is rejected with the other
                        // nulls after the loop.
                        orgName = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "role":
                        // Passing the options lets any TenantRole converter registered there parse
                        // the value.
                        role = new Option<TenantRole?>(JsonSerializer.Deserialize<TenantRole?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "hasSeat":
                        hasSeat = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                        break;
                    case "billingAdmin":
                        billingAdmin = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                        break;
                    case "archived":
                        archived = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                        break;
                    // Unknown names are ignored. Their value tokens are passed over by later loop
                    // turns.
                    default:
                        break;
                }
            }
        }

        // Presence is checked for every property before nullness. For example, a missing "role"
        // raises ArgumentException, while "role": null raises ArgumentNullException further down.
        if (!orgId.IsSet)
            throw new ArgumentException("Property is required for class StudioMembership.", nameof(orgId));

        if (!orgName.IsSet)
            throw new ArgumentException("Property is required for class StudioMembership.", nameof(orgName));

        if (!role.IsSet)
            throw new ArgumentException("Property is required for class StudioMembership.", nameof(role));

        if (!hasSeat.IsSet)
            throw new ArgumentException("Property is required for class StudioMembership.", nameof(hasSeat));

        if (!billingAdmin.IsSet)
            throw new ArgumentException("Property is required for class StudioMembership.", nameof(billingAdmin));

        if (!archived.IsSet)
            throw new ArgumentException("Property is required for class StudioMembership.", nameof(archived));

        if (orgId.IsSet && orgId.Value == null)
            throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class StudioMembership.");

        if (orgName.IsSet && orgName.Value is null)
            throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class StudioMembership.");

        if (role.IsSet && role.Value == null)
            throw new ArgumentNullException(nameof(role), "Property is not nullable for class StudioMembership.");

        if (hasSeat.IsSet && hasSeat.Value == null)
            throw new ArgumentNullException(nameof(hasSeat), "Property is not nullable for class StudioMembership.");

        if (billingAdmin.IsSet && billingAdmin.Value == null)
            throw new ArgumentNullException(nameof(billingAdmin), "Property is not nullable for class StudioMembership.");

        if (archived.IsSet && archived.Value == null)
            throw new ArgumentNullException(nameof(archived), "Property is not nullable for class StudioMembership.");

        // The null-forgiving unwraps are covered by the checks above, which leave no unset or null
        // value by this point.
        return new StudioMembership(orgId.Value!.Value!, orgName.Value!, role.Value!.Value!, hasSeat.Value!.Value!, billingAdmin.Value!.Value!, archived.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="StudioMembership" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioMembership"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, StudioMembership studioMembership, JsonSerializerOptions jsonSerializerOptions)
    {
        // Always writes an object, even when Read was given an array.
        writer.WriteStartObject();

        WriteProperties(writer, studioMembership, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="StudioMembership" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioMembership"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, StudioMembership studioMembership, JsonSerializerOptions jsonSerializerOptions)
    {
        // Checked before anything is written, so a null OrgName throws with no members written for
        // this model.
        if (studioMembership.OrgName == null)
            throw new ArgumentNullException(nameof(studioMembership.OrgName), "Property is required for class StudioMembership.");

        writer.WriteString("orgId", studioMembership.OrgId);
        writer.WriteString("orgName", studioMembership.OrgName);

        // The enum is turned into its JSON string by TenantRoleValueConverter rather than by the
        // serializer options.
        var roleRawValue = TenantRoleValueConverter.ToJsonValue(studioMembership.Role);
        writer.WriteString("role", roleRawValue);
        // Since Read requires all three flags, each is always written, including when its value is
        // false.
        writer.WriteBoolean("hasSeat", studioMembership.HasSeat);
        writer.WriteBoolean("billingAdmin", studioMembership.BillingAdmin);
        writer.WriteBoolean("archived", studioMembership.Archived);
    }
}
