/*
 * Converts AccountDeleted to and from JSON. Read scans the top level of one object for the two
 * booleans deleted and orgArchived and holds each in an Option. It builds the instance only once
 * both are present and non-null. Write emits an object with both flags. Key order in the input
 * does not matter, and unknown keys are skipped.
 */
namespace Talrara.Generated.Model;

#pragma warning disable CS8618, CS0618

/// <summary>
/// A Json converter for type <see cref="AccountDeleted" />
/// </summary>
public class AccountDeletedJsonConverter : System.Text.Json.Serialization.JsonConverter<AccountDeleted>
{
    /// <summary>
    /// Deserializes json to <see cref="AccountDeleted" />
    /// </summary>
    public override AccountDeleted Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or an array may start the value; a bare true or a string throws
        // JsonException before anything else is read.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<bool?> deleted = default;
        Talrara.Generated.Client.Option<bool?> orgArchived = default;

        // The first end token back at the starting depth stops the loop, so tokens after this
        // value are left on the caller's reader.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only keys one level below the start count; in
            // {"deleted":true,"x":{"orgArchived":true}} the inner orgArchived sits two levels down
            // and is ignored, so orgArchived stays unset.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                // A key repeated in the input overwrites the earlier value, so the last occurrence
                // wins.
                switch (propertyName)
                {
                    case "deleted":
                        deleted = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "orgArchived":
                        orgArchived = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    default:
                        break;
                }
            }
        }

        // Both presence checks run before either null check, so input lacking deleted reports that
        // even when orgArchived is null.
        if (!deleted.IsSet)
            throw new System.ArgumentException("Property is required for class AccountDeleted.", nameof(deleted));

        if (!orgArchived.IsSet)
            throw new System.ArgumentException("Property is required for class AccountDeleted.", nameof(orgArchived));

        if (deleted.IsSet && deleted.Value is null)
            throw new System.ArgumentNullException(nameof(deleted), "Property is not nullable for class AccountDeleted.");

        if (orgArchived.IsSet && orgArchived.Value is null)
            throw new System.ArgumentNullException(nameof(orgArchived), "Property is not nullable for class AccountDeleted.");

        // Both Options are now set and hold non-null values, so unwrapping the nullable booleans
        // cannot fail.
        return new AccountDeleted(deleted.Value.Value, orgArchived.Value.Value);
    }

    /// <summary>
    /// Serializes a <see cref="AccountDeleted" />
    /// </summary>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, AccountDeleted accountDeleted, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, accountDeleted, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AccountDeleted" />
    /// </summary>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, AccountDeleted accountDeleted, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
            // Both flags are always written, in this order, whatever their values.
            writer.WriteBoolean("deleted", accountDeleted.Deleted);
            writer.WriteBoolean("orgArchived", accountDeleted.OrgArchived);
    }
}
