/*
 * Converts a StudioDashboard, the top-level object holding the nested dashboard parts, to and from
 * JSON. Read scans only the object's own properties. It hands each nested object, and asOf, to the
 * serializer with the caller's options, and reads the two counts directly. Every field is
 * collected in an Option, then checked for presence and for null before the constructor runs.
 * Write checks the object-valued properties, writes asOf with AsOfFormat, and serializes the
 * nested parts through the same options.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="StudioDashboard" />
/// </summary>
public class StudioDashboardJsonConverter : JsonConverter<StudioDashboard>
{
    /// <summary>
    /// The format to use to serialize AsOf
    /// </summary>
    public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns a StudioDashboard from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override StudioDashboard Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. Only property names exactly one level deeper belong to this
        // object; names inside offices, mrr and the other nested values are never matched here.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already sit on the opening token; a bare value or null throws before
        // anything is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field starts unset. The value-typed fields are nullable, so a JSON null can be
        // recorded and reported instead of being lost.
        Option<DateTimeOffset?> asOf = default;
        Option<StudioDashboardOffices> offices = default;
        Option<StudioDashboardSubscriptions> subscriptions = default;
        Option<StudioDashboardMrr> mrr = default;
        Option<StudioDashboardRevenueThisMonth> revenueThisMonth = default;
        Option<StudioDashboardAddons> addons = default;
        Option<int?> renewalsDue14 = default;
        Option<int?> trialsEndingWeek = default;
        Option<StudioDashboardWaiting> waiting = default;

        while (utf8JsonReader.Read())
        {
            // A nested object's closing brace is deeper than currentDepth, so only the matching
            // close at the starting depth ends the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the property name onto its value token, which is what each case below
                // reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "asOf":
                        // The serializer parses asOf with the passed options, not with AsOfFormat.
                        // Because DateTimeOffset is not nullable, a JSON null fails inside the
                        // serializer as a JsonException.
                        asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "offices":
                        // Each nested object goes through whatever converter the options resolve
                        // for its type. The reader is left on that value's closing token, so the
                        // outer loop resumes after it. A JSON null still yields a null Value,
                        // which the check below rejects.
                        offices = new Option<StudioDashboardOffices>(JsonSerializer.Deserialize<StudioDashboardOffices>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "subscriptions":
                        subscriptions = new Option<StudioDashboardSubscriptions>(JsonSerializer.Deserialize<StudioDashboardSubscriptions>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "mrr":
                        mrr = new Option<StudioDashboardMrr>(JsonSerializer.Deserialize<StudioDashboardMrr>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "revenueThisMonth":
                        revenueThisMonth = new Option<StudioDashboardRevenueThisMonth>(JsonSerializer.Deserialize<StudioDashboardRevenueThisMonth>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "addons":
                        addons = new Option<StudioDashboardAddons>(JsonSerializer.Deserialize<StudioDashboardAddons>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "renewalsDue14":
                        // The counts are read directly: a null becomes an explicit null, and a
                        // number like 2.5 or one beyond the Int32 range makes GetInt32 throw.
                        renewalsDue14 = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "trialsEndingWeek":
                        trialsEndingWeek = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "waiting":
                        waiting = new Option<StudioDashboardWaiting>(JsonSerializer.Deserialize<StudioDashboardWaiting>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    // Unknown properties are ignored. If their value is an object or array, the
                    // loop reads through it, because its inner names are too deep to match.
                    default:
                        break;
                }
            }
        }

        // Missing properties are reported before null ones. Input lacking waiting and carrying mrr
        // as null fails with an ArgumentException for waiting.
        if (asOf.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(asOf));

        if (offices.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(offices));

        if (subscriptions.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(subscriptions));

        if (mrr.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(mrr));

        if (revenueThisMonth.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(revenueThisMonth));

        if (addons.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(addons));

        if (renewalsDue14.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(renewalsDue14));

        if (trialsEndingWeek.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(trialsEndingWeek));

        if (waiting.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboard.", nameof(waiting));

        if (asOf.IsSet && asOf.Value == null)
            throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class StudioDashboard.");

        if (offices.IsSet && offices.Value == null)
            throw new ArgumentNullException(nameof(offices), "Property is not nullable for class StudioDashboard.");

        if (subscriptions.IsSet && subscriptions.Value == null)
            throw new ArgumentNullException(nameof(subscriptions), "Property is not nullable for class StudioDashboard.");

        if (mrr.IsSet && mrr.Value == null)
            throw new ArgumentNullException(nameof(mrr), "Property is not nullable for class StudioDashboard.");

        if (revenueThisMonth.IsSet && revenueThisMonth.Value == null)
            throw new ArgumentNullException(nameof(revenueThisMonth), "Property is not nullable for class StudioDashboard.");

        if (addons.IsSet && addons.Value == null)
            throw new ArgumentNullException(nameof(addons), "Property is not nullable for class StudioDashboard.");

        // The count checks are what turn a JSON null into an ArgumentNullException, since the
        // reads above store null rather than throwing.
        if (renewalsDue14.IsSet && renewalsDue14.Value == null)
            throw new ArgumentNullException(nameof(renewalsDue14), "Property is not nullable for class StudioDashboard.");

        if (trialsEndingWeek.IsSet && trialsEndingWeek.Value == null)
            throw new ArgumentNullException(nameof(trialsEndingWeek), "Property is not nullable for class StudioDashboard.");

        if (waiting.IsSet && waiting.Value == null)
            throw new ArgumentNullException(nameof(waiting), "Property is not nullable for class StudioDashboard.");

        // Every Option is set and non-null by now, so unwrapping the nullable DateTimeOffset and
        // ints cannot fail.
        return new StudioDashboard(asOf.Value!.Value!, offices.Value!, subscriptions.Value!, mrr.Value!, revenueThisMonth.Value!, addons.Value!, renewalsDue14.Value!.Value!, trialsEndingWeek.Value!.Value!, waiting.Value!);
    }

    /// <summary>
    /// Serializes a StudioDashboard
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioDashboard"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, StudioDashboard studioDashboard, JsonSerializerOptions jsonSerializerOptions)
    {
        // The opening brace is written before WriteProperties validates, so a failed check leaves
        // a started object in the writer.
        writer.WriteStartObject();

        WriteProperties(writer, studioDashboard, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of StudioDashboard
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioDashboard"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, StudioDashboard studioDashboard, JsonSerializerOptions jsonSerializerOptions)
    {
        // Only the six object-valued properties can be null; AsOf and the two counts are value
        // types. All checks finish before any property is written.
        if (studioDashboard.Offices == null)
            throw new ArgumentNullException(nameof(studioDashboard.Offices), "Property is required for class StudioDashboard.");

        if (studioDashboard.Subscriptions == null)
            throw new ArgumentNullException(nameof(studioDashboard.Subscriptions), "Property is required for class StudioDashboard.");

        if (studioDashboard.Mrr == null)
            throw new ArgumentNullException(nameof(studioDashboard.Mrr), "Property is required for class StudioDashboard.");

        if (studioDashboard.RevenueThisMonth == null)
            throw new ArgumentNullException(nameof(studioDashboard.RevenueThisMonth), "Property is required for class StudioDashboard.");

        if (studioDashboard.Addons == null)
            throw new ArgumentNullException(nameof(studioDashboard.Addons), "Property is required for class StudioDashboard.");

        if (studioDashboard.Waiting == null)
            throw new ArgumentNullException(nameof(studioDashboard.Waiting), "Property is required for class StudioDashboard.");

        // AsOfFormat with the invariant culture gives seven fractional digits, which is full tick
        // precision. Through K it also gives the offset, such as +02:00, so the written value
        // keeps both.
        writer.WriteString("asOf", studioDashboard.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

        writer.WritePropertyName("offices");
        // The nested parts are written through the serializer with the same options, so their
        // shape depends on the converter those options choose.
        JsonSerializer.Serialize(writer, studioDashboard.Offices, jsonSerializerOptions);
        writer.WritePropertyName("subscriptions");
        JsonSerializer.Serialize(writer, studioDashboard.Subscriptions, jsonSerializerOptions);
        writer.WritePropertyName("mrr");
        JsonSerializer.Serialize(writer, studioDashboard.Mrr, jsonSerializerOptions);
        writer.WritePropertyName("revenueThisMonth");
        JsonSerializer.Serialize(writer, studioDashboard.RevenueThisMonth, jsonSerializerOptions);
        writer.WritePropertyName("addons");
        JsonSerializer.Serialize(writer, studioDashboard.Addons, jsonSerializerOptions);
        // The counts go out as plain JSON numbers, matching the GetInt32 reads in Read.
        writer.WriteNumber("renewalsDue14", studioDashboard.RenewalsDue14);
        writer.WriteNumber("trialsEndingWeek", studioDashboard.TrialsEndingWeek);
        writer.WritePropertyName("waiting");
        JsonSerializer.Serialize(writer, studioDashboard.Waiting, jsonSerializerOptions);
    }
}
