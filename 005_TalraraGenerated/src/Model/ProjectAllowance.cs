#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Talrara.Generated.Model.ProjectAllowance
/// </summary>
public class ProjectAllowance : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectAllowance" />.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonConstructor]
    public ProjectAllowance(int used, int included, int pack, int singles, int packSize, int @override, bool unlimited, bool metered, int? allowed = default, global::Talrara.Generated.Client.Option<string?> text = default)
    {
        Used = used;
        Included = included;
        Pack = pack;
        Singles = singles;
        PackSize = packSize;
        Override = @override;
        Unlimited = unlimited;
        Metered = metered;
        Allowed = allowed;
        TextOption = text;
    }

    /// <summary>
    /// Gets or Sets Used
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("used")]
    public int Used { get; set; }

    /// <summary>
    /// Gets or Sets Included
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("included")]
    public int Included { get; set; }

    /// <summary>
    /// Gets or Sets Pack
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("pack")]
    public int Pack { get; set; }

    /// <summary>
    /// Gets or Sets Singles
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("singles")]
    public int Singles { get; set; }

    /// <summary>
    /// Gets or Sets PackSize
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("packSize")]
    public int PackSize { get; set; }

    /// <summary>
    /// Gets or Sets Override
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("override")]
    public int Override { get; set; }

    /// <summary>
    /// Gets or Sets Unlimited
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("unlimited")]
    public bool Unlimited { get; set; }

    /// <summary>
    /// Gets or Sets Metered
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("metered")]
    public bool Metered { get; set; }

    /// <summary>
    /// Gets or Sets Allowed
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("allowed")]
    public int? Allowed { get; set; }

    /// <summary>
    /// Used to track the state of Text
    /// </summary>
    [global::System.Text.Json.Serialization.JsonIgnore]
#if NETSTANDARD
#else
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#endif
    public global::Talrara.Generated.Client.Option<string?> TextOption { get; private set; }

    /// <summary>
    /// Gets or Sets Text
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("text")]
    public string? Text { get { return this.TextOption.Value; } set { this.TextOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append("class ProjectAllowance {\n");
        sb.Append("  Used: ").Append(Used).Append("\n");
        sb.Append("  Included: ").Append(Included).Append("\n");
        sb.Append("  Pack: ").Append(Pack).Append("\n");
        sb.Append("  Singles: ").Append(Singles).Append("\n");
        sb.Append("  PackSize: ").Append(PackSize).Append("\n");
        sb.Append("  Override: ").Append(Override).Append("\n");
        sb.Append("  Unlimited: ").Append(Unlimited).Append("\n");
        sb.Append("  Metered: ").Append(Metered).Append("\n");
        sb.Append("  Allowed: ").Append(Allowed).Append("\n");
        sb.Append("  Text: ").Append(Text).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // Used (int) minimum
        if (this.Used < (int)0)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Used, must be a value greater than or equal to 0.", new[] { "Used" });
        }

        // Included (int) minimum
        if (this.Included < (int)0)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Included, must be a value greater than or equal to 0.", new[] { "Included" });
        }

        // Pack (int) minimum
        if (this.Pack < (int)0)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Pack, must be a value greater than or equal to 0.", new[] { "Pack" });
        }

        // Singles (int) minimum
        if (this.Singles < (int)0)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Singles, must be a value greater than or equal to 0.", new[] { "Singles" });
        }

        // PackSize (int) minimum
        if (this.PackSize < (int)1)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PackSize, must be a value greater than or equal to 1.", new[] { "PackSize" });
        }

        // Override (int) minimum
        if (this.Override < (int)0)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Override, must be a value greater than or equal to 0.", new[] { "Override" });
        }

        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="ProjectAllowance" />
/// </summary>
public class ProjectAllowanceJsonConverter : global::System.Text.Json.Serialization.JsonConverter<ProjectAllowance>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectAllowance" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="global::System.Text.Json.JsonException"></exception>
    public override ProjectAllowance Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        var currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        var startingTokenType = utf8JsonReader.TokenType;

        global::Talrara.Generated.Client.Option<int?> used = default;
        global::Talrara.Generated.Client.Option<int?> included = default;
        global::Talrara.Generated.Client.Option<int?> pack = default;
        global::Talrara.Generated.Client.Option<int?> singles = default;
        global::Talrara.Generated.Client.Option<int?> packSize = default;
        global::Talrara.Generated.Client.Option<int?> varOverride = default;
        global::Talrara.Generated.Client.Option<bool?> unlimited = default;
        global::Talrara.Generated.Client.Option<bool?> metered = default;
        global::Talrara.Generated.Client.Option<int?> allowed = default;
        global::Talrara.Generated.Client.Option<string?> text = default;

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
                    case "used":
                        used = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "included":
                        included = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "pack":
                        pack = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "singles":
                        singles = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "packSize":
                        packSize = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "override":
                        varOverride = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "unlimited":
                        unlimited = new Option<bool?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "metered":
                        metered = new Option<bool?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "allowed":
                        allowed = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "text":
                        text = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        if (!used.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(used));

        if (!included.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(included));

        if (!pack.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(pack));

        if (!singles.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(singles));

        if (!packSize.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(packSize));

        if (!varOverride.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(varOverride));

        if (!unlimited.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(unlimited));

        if (!metered.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(metered));

        if (!allowed.IsSet)
            throw new ArgumentException("Property is required for class ProjectAllowance.", nameof(allowed));

        if (used.IsSet && used.Value == null)
            throw new ArgumentNullException(nameof(used), "Property is not nullable for class ProjectAllowance.");

        if (included.IsSet && included.Value == null)
            throw new ArgumentNullException(nameof(included), "Property is not nullable for class ProjectAllowance.");

        if (pack.IsSet && pack.Value == null)
            throw new ArgumentNullException(nameof(pack), "Property is not nullable for class ProjectAllowance.");

        if (singles.IsSet && singles.Value == null)
            throw new ArgumentNullException(nameof(singles), "Property is not nullable for class ProjectAllowance.");

        if (packSize.IsSet && packSize.Value == null)
            throw new ArgumentNullException(nameof(packSize), "Property is not nullable for class ProjectAllowance.");

        if (varOverride.IsSet && varOverride.Value == null)
            throw new ArgumentNullException(nameof(varOverride), "Property is not nullable for class ProjectAllowance.");

        if (unlimited.IsSet && unlimited.Value == null)
            throw new ArgumentNullException(nameof(unlimited), "Property is not nullable for class ProjectAllowance.");

        if (metered.IsSet && metered.Value == null)
            throw new ArgumentNullException(nameof(metered), "Property is not nullable for class ProjectAllowance.");

        if (text.IsSet && text.Value == null)
            throw new ArgumentNullException(nameof(text), "Property is not nullable for class ProjectAllowance.");

        return new ProjectAllowance(used.Value!.Value, included.Value!.Value, pack.Value!.Value, singles.Value!.Value, packSize.Value!.Value, varOverride.Value!.Value, unlimited.Value!.Value, metered.Value!.Value, allowed.Value, text);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectAllowance" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectAllowance"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, ProjectAllowance projectAllowance, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, projectAllowance, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="ProjectAllowance" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectAllowance"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, ProjectAllowance projectAllowance, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        if (projectAllowance.TextOption.IsSet && projectAllowance.Text == null)
            throw new ArgumentNullException(nameof(projectAllowance.Text), "Property is required for class ProjectAllowance.");

        writer.WriteNumber("used", projectAllowance.Used);

        writer.WriteNumber("included", projectAllowance.Included);

        writer.WriteNumber("pack", projectAllowance.Pack);

        writer.WriteNumber("singles", projectAllowance.Singles);

        writer.WriteNumber("packSize", projectAllowance.PackSize);

        writer.WriteNumber("override", projectAllowance.Override);

        writer.WriteBoolean("unlimited", projectAllowance.Unlimited);

        writer.WriteBoolean("metered", projectAllowance.Metered);

        if (projectAllowance.Allowed != null)
            writer.WriteNumber("allowed", projectAllowance.Allowed.Value);
        else
            writer.WriteNull("allowed");

        if (projectAllowance.TextOption.IsSet)
            writer.WriteString("text", projectAllowance.Text);
    }
}
