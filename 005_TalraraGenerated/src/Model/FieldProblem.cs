/*
 * Converts a FieldProblem to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and collects the seven known members into Option holders. It then requires title, status,
 * detail and field to be present, and every present member to be non-null, before it builds the
 * instance. Write opens an object and hands off to WriteProperties, which checks the required
 * strings and then emits the four required members, followed by type, instance and limit only when
 * their Options are set.
 */
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public class FieldProblemJsonConverter : System.Text.Json.Serialization.JsonConverter<FieldProblem>
{
    public FieldProblemJsonConverter() { }

    public override FieldProblem Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token: member names of this object sit one level deeper, and the
        // closing token comes back to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // A bare string, number or null is rejected here, before any token is consumed.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each holder keeps its default unless the matching member is read, so IsSet after the
        // loop tells a present member from an absent one.
        Talrara.Generated.Client.Option<string?> title = default;
        Talrara.Generated.Client.Option<int?> status = default;
        Talrara.Generated.Client.Option<string?> detail = default;
        Talrara.Generated.Client.Option<string?> field = default;
        Talrara.Generated.Client.Option<string?> type = default;
        Talrara.Generated.Client.Option<string?> instance = default;
        Talrara.Generated.Client.Option<int?> limit = default;

        while (utf8JsonReader.Read())
        {
            // Only the end token that closes the starting object or array stops the loop; end
            // tokens of nested values are deeper and are passed over.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start are handled. For
            // {"title":"x","extra":{"title":"y"}} the inner title is at depth 2 and is skipped, so
            // title stays "x".
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token. For an unknown member holding an object or array,
                // later passes of the loop walk through its tokens without acting on them.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "title":
                        // GetString gives null for a JSON null, which is kept as set-but-null and
                        // rejected below with ArgumentNullException. A number or boolean here
                        // makes GetString throw.
                        title = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "status":
                        // A JSON null is kept so the nullability check can report it. A string, or
                        // a number outside int range such as 3000000000, makes GetInt32 throw.
                        status = new Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "detail":
                        detail = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "field":
                        field = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "type":
                        type = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "instance":
                        instance = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "limit":
                        limit = new Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing member raises ArgumentException, not JsonException. Members are checked in the
        // order title, status, detail, field, so a body lacking both status and field reports
        // status.
        if (!title.IsSet)
            throw new System.ArgumentException("Property is required for class FieldProblem.", nameof(title));

        if (!status.IsSet)
            throw new System.ArgumentException("Property is required for class FieldProblem.", nameof(status));

        if (!detail.IsSet)
            throw new System.ArgumentException("Property is required for class FieldProblem.", nameof(detail));

        if (!field.IsSet)
            throw new System.ArgumentException("Property is required for class FieldProblem.", nameof(field));

        // These checks run only once all four required members are known to be present. The
        // optional type, instance and limit may be absent, but not present as null.
        if (title.IsSet && title.Value == null)
            throw new System.ArgumentNullException(nameof(title), "Property is not nullable for class FieldProblem.");

        if (status.IsSet && status.Value == null)
            throw new System.ArgumentNullException(nameof(status), "Property is not nullable for class FieldProblem.");

        if (detail.IsSet && detail.Value == null)
            throw new System.ArgumentNullException(nameof(detail), "Property is not nullable for class FieldProblem.");

        if (field.IsSet && field.Value == null)
            throw new System.ArgumentNullException(nameof(field), "Property is not nullable for class FieldProblem.");

        if (type.IsSet && type.Value == null)
            throw new System.ArgumentNullException(nameof(type), "Property is not nullable for class FieldProblem.");

        if (instance.IsSet && instance.Value == null)
            throw new System.ArgumentNullException(nameof(instance), "Property is not nullable for class FieldProblem.");

        if (limit.IsSet && limit.Value == null)
            throw new System.ArgumentNullException(nameof(limit), "Property is not nullable for class FieldProblem.");

        // status is unwrapped from int? to int here, while type, instance and limit are passed as
        // whole Options rather than bare values.
        return new FieldProblem(title.Value!, status.Value!.Value!, detail.Value!, field.Value!, type, instance, limit);
    }

    /// <summary>
    /// Serializes a <see cref="FieldProblem"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="fieldProblem"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, FieldProblem fieldProblem, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        
        // Write owns the braces. WriteProperties emits members only, so it can also fill an object
        // opened by another writer.
        writer.WriteStartObject();
        
        WriteProperties(writer, fieldProblem, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="FieldProblem"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="fieldProblem"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, FieldProblem fieldProblem, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // All checks run before any member is written, so a null Title, Detail or Field throws
        // after Write has emitted only the opening brace.
        if (fieldProblem.Title == null)
            throw new System.ArgumentNullException(nameof(fieldProblem.Title), "Property is required for class FieldProblem.");

        if (fieldProblem.Detail == null)
            throw new System.ArgumentNullException(nameof(fieldProblem.Detail), "Property is required for class FieldProblem.");

        if (fieldProblem.Field == null)
            throw new System.ArgumentNullException(nameof(fieldProblem.Field), "Property is required for class FieldProblem.");

        // type and instance may be left unset, but once their Option is set a null value is
        // refused.
        if (fieldProblem.TypeOption.IsSet && fieldProblem.Type == null)
            throw new System.ArgumentNullException(nameof(fieldProblem.Type), "Property is required for class FieldProblem.");

        if (fieldProblem.InstanceOption.IsSet && fieldProblem.Instance == null)
            throw new System.ArgumentNullException(nameof(fieldProblem.Instance), "Property is required for class FieldProblem.");

        writer.WriteString("title", fieldProblem.Title);

        writer.WriteNumber("status", fieldProblem.Status);

        writer.WriteString("detail", fieldProblem.Detail);

        writer.WriteString("field", fieldProblem.Field);

        // When an Option is unset, its member is left out of the output entirely instead of being
        // written as null.
        if (fieldProblem.TypeOption.IsSet)
            writer.WriteString("type", fieldProblem.Type);

        if (fieldProblem.InstanceOption.IsSet)
            writer.WriteString("instance", fieldProblem.Instance);

        if (fieldProblem.LimitOption.IsSet)
            writer.WriteNumber("limit", fieldProblem.LimitOption.Value!.Value);
    }
}
