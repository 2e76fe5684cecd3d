/*
 * Converts LinkInfo to and from JSON with System.Text.Json. Read walks the tokens of one object
 * and keeps each known top-level property in an Option, so it can tell a missing property from a
 * present one. It then rejects missing required properties with ArgumentException and null values
 * with ArgumentNullException before calling the LinkInfo constructor. Write opens the object and
 * hands off to WriteProperties, which checks the required values first, then writes them and
 * leaves out inviter, role and roleText unless their Option is set.
 */
namespace Talrara.Generated.Model;

/// <summary>
/// A custom JsonConverter for the <see cref="LinkInfo"/> class
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
public class LinkInfoJsonConverter : global::System.Text.Json.Serialization.JsonConverter<LinkInfo>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LinkInfoJsonConverter"/> class.
    /// </summary>
    public LinkInfoJsonConverter()
    {
    }

    /// <summary>
    /// Deserializes json to <see cref="LinkInfo"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="global::System.Text.Json.JsonException"></exception>
    /// <exception cref="global::System.ArgumentException"></exception>
    /// <exception cref="global::System.ArgumentNullException"></exception>
    public override LinkInfo Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The object's own property names sit one level deeper, and
        // its closing token comes back to this depth: a root object at depth 0 has its properties
        // at depth 1.
        int currentDepth = utf8JsonReader.CurrentDepth;


        // Read must be entered on the opening token. Anything else, such as a bare string or null,
        // throws JsonException before any field is read.
        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        // Remembered so the loop stops only at a closing token of the same kind. An array input
        // ends at its matching EndArray, but an array holds no property names one level down, so
        // the required checks below then throw.
        global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field stays at its default Option until its property is seen. The checks after the
        // loop read IsSet to tell an absent property from a present one.
        global::Talrara.Generated.Client.Option<string> purpose = default;
        global::Talrara.Generated.Client.Option<string> name = default;
        global::Talrara.Generated.Client.Option<string> org = default;
        global::Talrara.Generated.Client.Option<global::System.Collections.Generic.List<string>> projects = default;
        global::Talrara.Generated.Client.Option<string> seat = default;
        global::Talrara.Generated.Client.Option<string> seatText = default;
        global::Talrara.Generated.Client.Option<string> welcomeText = default;
        // Nullable so that a JSON null can reach the not-nullable check after the loop.
        global::Talrara.Generated.Client.Option<bool?> hasPassword = default;
        global::Talrara.Generated.Client.Option<string?> inviter = default;
        global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.TenantRole?> role = default;
        global::Talrara.Generated.Client.Option<string?> roleText = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names directly inside this object are taken. Names inside nested
            // values, such as an unknown object, are deeper still and are skipped, so unknown
            // properties never change a field.
            if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name to its value, so each case below reads the value token.
                utf8JsonReader.Read();

                // Matching is exact and case-sensitive, and unrecognized names fall to default and
                // are ignored. A repeated name overwrites the earlier value, so the last
                // occurrence wins.
                switch (propertyName)
                {
                    case "purpose":
                        // GetString returns null for a JSON null, which the not-nullable checks
                        // catch. A number or other non-string token makes GetString throw
                        // InvalidOperationException.
                        purpose = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "name":
                        name = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "org":
                        org = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "projects":
                        // JsonSerializer consumes the whole array and leaves the reader on its
                        // EndArray, which the next loop Read steps past.
                        projects = new global::Talrara.Generated.Client.Option<global::System.Collections.Generic.List<string>>(global::System.Text.Json.JsonSerializer.Deserialize<global::System.Collections.Generic.List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "seat":
                        seat = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "seatText":
                        seatText = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "welcomeText":
                        welcomeText = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "hasPassword":
                        // A JSON null becomes a null bool? here and is rejected after the loop;
                        // true and false are read directly.
                        hasPassword = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "inviter":
                        inviter = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "role":
                        // The enum is read through JsonSerializer with the caller's options, so
                        // how a role value maps to TenantRole depends on the converters registered
                        // there.
                        role = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.TenantRole?>(global::System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.TenantRole?>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "roleText":
                        roleText = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence checks come first: the first missing required property, in this order, throws
        // ArgumentException naming it. Inviter, role and roleText have no presence check.
        if (purpose.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfo.", nameof(purpose));

        if (name.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfo.", nameof(name));

        if (org.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfo.", nameof(org));

        if (projects.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfo.", nameof(projects));

        if (seat.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfo.", nameof(seat));

        if (seatText.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfo.", nameof(seatText));

        if (welcomeText.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfo.", nameof(welcomeText));

        if (hasPassword.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfo.", nameof(hasPassword));

        // A required property that was present but given as JSON null throws ArgumentNullException
        // instead.
        if (purpose.IsSet && purpose.Value == null)
            throw new global::System.ArgumentNullException(nameof(purpose), "Property is not nullable for class LinkInfo.");

        if (name.IsSet && name.Value == null)
            throw new global::System.ArgumentNullException(nameof(name), "Property is not nullable for class LinkInfo.");

        if (org.IsSet && org.Value == null)
            throw new global::System.ArgumentNullException(nameof(org), "Property is not nullable for class LinkInfo.");

        if (projects.IsSet && projects.Value == null)
            throw new global::System.ArgumentNullException(nameof(projects), "Property is not nullable for class LinkInfo.");

        if (seat.IsSet && seat.Value == null)
            throw new global::System.ArgumentNullException(nameof(seat), "Property is not nullable for class LinkInfo.");

        if (seatText.IsSet && seatText.Value == null)
            throw new global::System.ArgumentNullException(nameof(seatText), "Property is not nullable for class LinkInfo.");

        if (welcomeText.IsSet && welcomeText.Value == null)
            throw new global::System.ArgumentNullException(nameof(welcomeText), "Property is not nullable for class LinkInfo.");

        if (hasPassword.IsSet && hasPassword.Value == null)
            throw new global::System.ArgumentNullException(nameof(hasPassword), "Property is not nullable for class LinkInfo.");

        // Optional properties may be absent, but if present they must not be null.
        if (inviter.IsSet && inviter.Value == null)
            throw new global::System.ArgumentNullException(nameof(inviter), "Property is not nullable for class LinkInfo.");

        if (role.IsSet)
            if (role.Value == null)
                throw new global::System.ArgumentNullException(nameof(role), "Property is not nullable for class LinkInfo.");

        if (roleText.IsSet && roleText.Value == null)
            throw new global::System.ArgumentNullException(nameof(roleText), "Property is not nullable for class LinkInfo.");

        // hasPassword is unwrapped from Option and then from bool?, both proven non-null above.
        // The optional fields are passed as Options so LinkInfo keeps whether each was present,
        // which WriteProperties later reads.
        return new LinkInfo(purpose.Value!, name.Value!, org.Value!, projects.Value!, seat.Value!, seatText.Value!, welcomeText.Value!, hasPassword.Value!.Value!, inviter, role, roleText);
    }

    /// <summary>
    /// Serializes a <see cref="LinkInfo"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="linkInfo"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, LinkInfo linkInfo, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, linkInfo, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="LinkInfo"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="linkInfo"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="global::System.ArgumentNullException"></exception>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, LinkInfo linkInfo, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // All checks run before the first property is written, so a missing required value throws
        // before any of linkInfo's content is written.
        if (linkInfo.Purpose == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.Purpose), "Property is required for class LinkInfo.");

        if (linkInfo.Name == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.Name), "Property is required for class LinkInfo.");

        if (linkInfo.Org == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.Org), "Property is required for class LinkInfo.");

        if (linkInfo.Projects == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.Projects), "Property is required for class LinkInfo.");

        if (linkInfo.Seat == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.Seat), "Property is required for class LinkInfo.");

        if (linkInfo.SeatText == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.SeatText), "Property is required for class LinkInfo.");

        if (linkInfo.WelcomeText == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.WelcomeText), "Property is required for class LinkInfo.");

        // Inviter and roleText are checked for null only when their Option is set; an unset one is
        // simply left out below.
        if (linkInfo.InviterOption.IsSet && linkInfo.Inviter == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.Inviter), "Property is required for class LinkInfo.");

        if (linkInfo.RoleTextOption.IsSet && linkInfo.RoleText == null)
            throw new global::System.ArgumentNullException(nameof(linkInfo.RoleText), "Property is required for class LinkInfo.");

        writer.WriteString("purpose", linkInfo.Purpose);

        writer.WriteString("name", linkInfo.Name);

        writer.WriteString("org", linkInfo.Org);

        // The list is written through JsonSerializer with the same options, as the value of the
        // name written just before.
        writer.WritePropertyName("projects");
        global::System.Text.Json.JsonSerializer.Serialize(writer, linkInfo.Projects, jsonSerializerOptions);

        writer.WriteString("seat", linkInfo.Seat);

        writer.WriteString("seatText", linkInfo.SeatText);

        writer.WriteString("welcomeText", linkInfo.WelcomeText);

        // HasPassword is a plain bool, so it has no null check above and is always written.
        writer.WriteBoolean("hasPassword", linkInfo.HasPassword);

        // Optional members are written only when their Option is set, so an object read without
        // inviter is written back without it.
        if (linkInfo.InviterOption.IsSet)
            writer.WriteString("inviter", linkInfo.Inviter);

        if (linkInfo.RoleOption.IsSet)
        {
            // Role is written as the string from TenantRoleValueConverter.ToJsonValue, not through
            // JsonSerializer, which reading uses.
            var roleRawValue = global::Talrara.Generated.Model.TenantRoleValueConverter.ToJsonValue(linkInfo.Role!.Value);
            writer.WriteString("role", roleRawValue);
        }

        if (linkInfo.RoleTextOption.IsSet)
            writer.WriteString("roleText", linkInfo.RoleText);
    }
}
