using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json Converter for type <see cref="ProjectMemberAccess"/>
/// </summary>
public class ProjectMemberAccessNullableJsonConverter : JsonConverter<ProjectMemberAccess?>
{
    /// <summary>
    /// Returns a <see cref="ProjectMemberAccess"/> from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override ProjectMemberAccess? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // JSON null is handled first because it is a valid value for the nullable type.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        string rawValue = reader.GetString()!;
        ProjectMemberAccess? result = rawValue == null
            ? null
            : ProjectMemberAccessValueConverter.FromStringOrDefault(rawValue);

        // Unknown text still fails, even though null itself is allowed.
        if (result == null)
            throw new JsonException();

        return result.Value;
    }

    /// <summary>
    /// Writes a <see cref="ProjectMemberAccess"/> as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectMemberAccess"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, ProjectMemberAccess? projectMemberAccess, JsonSerializerOptions options)
    {
        // Null writes JSON null; any other value writes its string form.
        if (projectMemberAccess == null)
            writer.WriteNullValue();
        else
            writer.WriteStringValue(ProjectMemberAccessValueConverter.ToJsonValue((ProjectMemberAccess)projectMemberAccess).ToString());
    }
}
