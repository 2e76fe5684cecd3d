#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Talrara.Generated.Model.Problem
/// </summary>
public class Problem : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Problem" />.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonConstructor]
    public Problem(string title, int status, global::Talrara.Generated.Client.Option<string?> type = default, global::Talrara.Generated.Client.Option<string?> detail = default, global::Talrara.Generated.Client.Option<string?> instance = default)
    {
        Title = title;
        Status = status;
        TypeOption = type;
        DetailOption = detail;
        InstanceOption = instance;
    }

    /// <summary>
    /// Gets or Sets Title
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("title")]
    public string Title { get; set; }

    /// <summary>
    /// Gets or Sets Status
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("status")]
    public int Status { get; set; }

    /// <summary>
    /// Used to track the state of Type
    /// </summary>
    [global::System.Text.Json.Serialization.JsonIgnore]
#if NETSTANDARD
#else
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#endif
    public global::Talrara.Generated.Client.Option<string?> TypeOption { get; private set; }

    /// <summary>
    /// Gets or Sets Type
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("type")]
    public string? Type { get { return this.TypeOption.Value; } set { this.TypeOption = new(value); } }

    /// <summary>
    /// Used to track the state of Detail
    /// </summary>
    [global::System.Text.Json.Serialization.JsonIgnore]
#if NETSTANDARD
#else
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#endif
    public global::Talrara.Generated.Client.Option<string?> DetailOption { get; private set; }

    /// <summary>
    /// Gets or Sets Detail
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("detail")]
    public string? Detail { get { return this.DetailOption.Value; } set { this.DetailOption = new(value); } }

    /// <summary>
    /// Used to track the state of Instance
    /// </summary>
    [global::System.Text.Json.Serialization.JsonIgnore]
#if NETSTANDARD
#else
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#endif
    public global::Talrara.Generated.Client.Option<string?> InstanceOption { get; private set; }

    /// <summary>
    /// Gets or Sets Instance
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("instance")]
    public string? Instance { get { return this.InstanceOption.Value; } set { this.InstanceOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append("class Problem {\n");
        sb.Append("  Title: ").Append(Title).Append("\n");
        sb.Append("  Status: ").Append(Status).Append("\n");
        sb.Append("  Type: ").Append(Type).Append("\n");
        sb.Append("  Detail: ").Append(Detail).Append("\n");
        sb.Append("  Instance: ").Append(Instance).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="Problem" />
/// </summary>
public class ProblemJsonConverter : global::System.Text.Json.Serialization.JsonConverter<Problem>
{
    /// <summary>
    /// Deserializes json to <see cref="Problem" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="global::System.Text.Json.JsonException"></exception>
    public override Problem Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        var currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        var startingTokenType = utf8JsonReader.TokenType;

        global::Talrara.Generated.Client.Option<string?> title = default;
        global::Talrara.Generated.Client.Option<int?> status = default;
        global::Talrara.Generated.Client.Option<string?> type = default;
        global::Talrara.Generated.Client.Option<string?> detail = default;
        global::Talrara.Generated.Client.Option<string?> instance = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                var propertyName = utf8JsonReader.GetString();

                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "title":
                        title = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "status":
                        status = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "type":
                        type = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "detail":
                        detail = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "instance":
                        instance = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        if (!title.IsSet)
            throw new ArgumentException("Property is required for class Problem.", nameof(title));

        if (!status.IsSet)
            throw new ArgumentException("Property is required for class Problem.", nameof(status));

        if (title.IsSet && title.Value == null)
            throw new ArgumentNullException(nameof(title), "Property is not nullable for class Problem.");

        if (status.IsSet && status.Value == null)
            throw new ArgumentNullException(nameof(status), "Property is not nullable for class Problem.");

        if (type.IsSet && type.Value == null)
            throw new ArgumentNullException(nameof(type), "Property is not nullable for class Problem.");

        if (detail.IsSet && detail.Value == null)
            throw new ArgumentNullException(nameof(detail), "Property is not nullable for class Problem.");

        if (instance.IsSet && instance.Value == null)
            throw new ArgumentNullException(nameof(instance), "Property is not nullable for class Problem.");

        return new Problem(title.Value!, status.Value!.Value, type, detail, instance);
    }

    /// <summary>
    /// Serializes a <see cref="Problem" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="problem"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, Problem problem, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, problem, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="Problem" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="problem"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, Problem problem, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        if (problem.Title == null)
            throw new ArgumentNullException(nameof(problem.Title), "Property is required for class Problem.");

        if (problem.TypeOption.IsSet && problem.Type == null)
            throw new ArgumentNullException(nameof(problem.Type), "Property is required for class Problem.");

        if (problem.DetailOption.IsSet && problem.Detail == null)
            throw new ArgumentNullException(nameof(problem.Detail), "Property is required for class Problem.");

        if (problem.InstanceOption.IsSet && problem.Instance == null)
            throw new ArgumentNullException(nameof(problem.Instance), "Property is required for class Problem.");

        writer.WriteString("title", problem.Title);

        writer.WriteNumber("status", problem.Status);

        if (problem.TypeOption.IsSet)
            writer.WriteString("type", problem.Type);

        if (problem.DetailOption.IsSet)
            writer.WriteString("detail", problem.Detail);

        if (problem.InstanceOption.IsSet)
            writer.WriteString("instance", problem.Instance);
    }
}
