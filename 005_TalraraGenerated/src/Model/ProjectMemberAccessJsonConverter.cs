using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json Converter for type <see cref="ProjectMemberAccess"/>
/// </summary>
public class ProjectMemberAccessJsonConverter : JsonConverter<ProjectMemberAccess>
{
    /// <summary>
    /// Returns a <see cref="ProjectMemberAccess"/> from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override ProjectMemberAccess Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Assumes a string token; a number or other token makes GetString throw.
        string rawValue = reader.GetString()!;
        ProjectMemberAccess? result = rawValue == null
            ? null
            : ProjectMemberAccessValueConverter.FromStringOrDefault(rawValue);

        // Unknown text and a JSON null both end up as null and raise a JsonException.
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
    public override void Write(Utf8JsonWriter writer, ProjectMemberAccess projectMemberAccess, JsonSerializerOptions options)
    {
        writer.WriteStringValue(ProjectMemberAccessValueConverter.ToJsonValue(projectMemberAccess).ToString());
    }
}
