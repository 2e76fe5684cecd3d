/*
 * Converts Report to and from JSON, handing dates, lists and nested Lock and Breach values to the
 * serializer with the same options. Read records each top-level property in an Option and requires
 * eight of them to be present. All but lock and breach must also be non-null, and issued is
 * optional but not nullable. Write emits each required property, always writes lock and breach (as
 * JSON null when they are null), and writes issued only when its Option is set. The day field is
 * written with DayFormat but read through the serializer's own DateOnly handling.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="Report" />
/// </summary>
public class ReportJsonConverter : JsonConverter<Report>
{
    /// <summary>
    /// The format to use to serialize Day.
    /// </summary>
    public string DayFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// Returns a new instance of <see cref="Report">.
    /// </summary>
    public ReportJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="Report" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    public override Report Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The loop ends at the closing token at this depth, and only names one level deeper are
        // Report properties.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Read must start on the value's opening token; any other token gives JsonException.
        if (utf8JsonReader.TokenType is not JsonTokenType.StartObject and not JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // The Options tell a property never seen apart from one given as null; varLock holds the
        // JSON property named lock.
        Option<string?> projectId = default;
        Option<DateOnly?> day = default;
        Option<string?> preparedBy = default;
        Option<List<ReportBlock>?> blocks = default;
        Option<List<ReportField>?> fields = default;
        Option<List<string>?> templates = default;
        Option<Lock?> varLock = default;
        Option<Breach?> breach = default;
        Option<bool?> issued = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only this object's own names are matched. Values under blocks, fields, lock and
            // breach are read whole by the nested Deserialize calls, which leave the reader on the
            // value's last token, so the loop's next Read moves past it.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "projectId":
                        projectId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "day":
                        // The DateOnly is parsed by the serializer with the passed options, not
                        // with DayFormat. Since the target is a non-nullable value type, a JSON
                        // null fails inside the serializer with JsonException.
                        day = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "preparedBy":
                        preparedBy = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "blocks":
                        // A JSON null gives a null list, stored as set so the not-nullable check
                        // below rejects it. An empty array gives an empty list, which is accepted.
                        blocks = new Option<List<ReportBlock>?>(JsonSerializer.Deserialize<List<ReportBlock>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "fields":
                        fields = new Option<List<ReportField>?>(JsonSerializer.Deserialize<List<ReportField>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "templates":
                        templates = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "lock":
                        // Lock and breach are deserialized as nullable types, and a JSON null here
                        // is allowed: the Option counts as set and no null check follows.
                        varLock = new Option<Lock?>(JsonSerializer.Deserialize<Lock?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "breach":
                        breach = new Option<Breach?>(JsonSerializer.Deserialize<Breach?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "issued":
                        // A JSON null is kept as a set Option holding null, so the check below
                        // throws ArgumentNullException; a non-boolean token makes GetBoolean
                        // throw.
                        bool? __issuedParsedValue = utf8JsonReader.TokenType == JsonTokenType.Null
                            ? null
                            : utf8JsonReader.GetBoolean();

                        issued = new Option<bool?>(__issuedParsedValue);
                        break;
                    default:
                        break;
                }
            }
        }

        // Eight properties must be present; issued is the only one that may be left out.
        if (projectId.IsSet == false)
            throw new ArgumentException("Property is required for class Report.", nameof(projectId));

        if (day.IsSet == false)
            throw new ArgumentException("Property is required for class Report.", nameof(day));

        if (preparedBy.IsSet == false)
            throw new ArgumentException("Property is required for class Report.", nameof(preparedBy));

        if (blocks.IsSet == false)
            throw new ArgumentException("Property is required for class Report.", nameof(blocks));

        if (fields.IsSet == false)
            throw new ArgumentException("Property is required for class Report.", nameof(fields));

        if (templates.IsSet == false)
            throw new ArgumentException("Property is required for class Report.", nameof(templates));

        // lock and breach must appear in the JSON, even if only as null.
        if (varLock.IsSet == false)
            throw new ArgumentException("Property is required for class Report.", nameof(varLock));

        if (breach.IsSet == false)
            throw new ArgumentException("Property is required for class Report.", nameof(breach));

        if (projectId.IsSet && projectId.Value == null)
            throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class Report.");

        if (day.IsSet && day.Value == null)
            throw new ArgumentNullException(nameof(day), "Property is not nullable for class Report.");

        if (preparedBy.IsSet && preparedBy.Value == null)
            throw new ArgumentNullException(nameof(preparedBy), "Property is not nullable for class Report.");

        if (blocks.IsSet && blocks.Value == null)
            throw new ArgumentNullException(nameof(blocks), "Property is not nullable for class Report.");

        if (fields.IsSet && fields.Value == null)
            throw new ArgumentNullException(nameof(fields), "Property is not nullable for class Report.");

        if (templates.IsSet && templates.Value == null)
            throw new ArgumentNullException(nameof(templates), "Property is not nullable for class Report.");

        // issued may be absent but not null. lock and breach get no null check, so a null passes
        // through to the Report.
        if (issued.IsSet && issued.Value == null)
            throw new ArgumentNullException(nameof(issued), "Property is not nullable for class Report.");

        // Here varLock.Value! and breach.Value! may still pass null. issued goes in as an Option,
        // so the Report keeps track of whether it was present.
        return new Report(projectId.Value!, day.Value!.Value, preparedBy.Value!, blocks.Value!, fields.Value!, templates.Value!, varLock.Value!, breach.Value!, issued);
    }

    /// <summary>
    /// Serializes a <see cref="Report" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="report"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, Report report, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, report, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="Report" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="report"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, Report report, JsonSerializerOptions jsonSerializerOptions)
    {
        // Required references are checked before any property is written. Lock and Breach are not
        // checked, because a null is written for them instead.
        if (report.ProjectId == null)
            throw new ArgumentNullException(nameof(report.ProjectId), "Property is required for class Report.");

        if (report.PreparedBy == null)
            throw new ArgumentNullException(nameof(report.PreparedBy), "Property is required for class Report.");

        if (report.Blocks == null)
            throw new ArgumentNullException(nameof(report.Blocks), "Property is required for class Report.");

        if (report.Fields == null)
            throw new ArgumentNullException(nameof(report.Fields), "Property is required for class Report.");

        if (report.Templates == null)
            throw new ArgumentNullException(nameof(report.Templates), "Property is required for class Report.");

        writer.WriteString("projectId", report.ProjectId);
        // DayFormat with the invariant culture writes a four-digit year, a two-digit month and a
        // two-digit day joined by literal hyphens, whatever the current culture.
        writer.WriteString("day", report.Day.ToString(DayFormat, System.Globalization.CultureInfo.InvariantCulture));
        writer.WriteString("preparedBy", report.PreparedBy);

        // Each list is written by naming the property and then letting the serializer write the
        // array value, so element types use whatever converters the options hold.
        writer.WritePropertyName("blocks");
        JsonSerializer.Serialize(writer, report.Blocks, jsonSerializerOptions);
        writer.WritePropertyName("fields");
        JsonSerializer.Serialize(writer, report.Fields, jsonSerializerOptions);
        writer.WritePropertyName("templates");
        JsonSerializer.Serialize(writer, report.Templates, jsonSerializerOptions);

        // A null Lock or Breach is written as an explicit JSON null rather than omitted, which
        // keeps the output readable by Read, where both keys are required.
        if (report.Lock != null)
        {
            writer.WritePropertyName("lock");
            JsonSerializer.Serialize(writer, report.Lock, jsonSerializerOptions);
        }
        else
        {
            writer.WriteNull("lock");
        }
        if (report.Breach != null)
        {
            writer.WritePropertyName("breach");
            JsonSerializer.Serialize(writer, report.Breach, jsonSerializerOptions);
        }
        else
        {
            writer.WriteNull("breach");
        }

        // issued is emitted only when its Option is set, matching Read, where it is optional.
        if (report.IssuedOption.IsSet)
            writer.WriteBoolean("issued", report.IssuedOption.Value!.Value);
    }
}
