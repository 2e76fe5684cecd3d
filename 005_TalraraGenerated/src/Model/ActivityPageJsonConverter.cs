/*
 * Reads and writes the ActivityPage JSON shape, an entries array plus a nextCursor string. Read
 * collects both top-level properties, requires both to be present, allows nextCursor to be null
 * but not entries, and builds the page. Write always emits both, writing nextCursor as JSON null
 * when it is empty.
 */
namespace Talrara.Generated.Model;

using System;

using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated.Client;
using Talrara.Generated.Model;


///<inheritdoc/>
public class ActivityPageJsonConverter: JsonConverter<ActivityPage>
{
    ///<inheritdoc/>
    public override ActivityPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Uses the same depth tracking as the entry converter: the loop stops at the token that
        // closes the starting object and reads only property names one level below it.
        var startingDepth = utf8JsonReader.CurrentDepth;
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        var originalTokenType = utf8JsonReader.TokenType;
        Option<List<ActivityEntry>?> entries = default;
        Option<string?> nextCursor = default;


        while (utf8JsonReader.Read())
        {
            if (originalTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth)
                break;

            if (originalTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
            {
                var propertyName = utf8JsonReader.GetString();
                // Moves onto the value; for entries that is the array's opening token, which the
                // serializer then consumes through its closing token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "entries":
                        // Each element is read by whatever converter the supplied options provide
                        // for ActivityEntry, so those options must be able to handle that type.
                        entries = new Option<List<ActivityEntry>?>(JsonSerializer.Deserialize<List<ActivityEntry>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "nextCursor":
                        nextCursor = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        if (!entries.IsSet)
            throw new ArgumentException("Property is required for class ActivityPage.", nameof(entries));

        // nextCursor has to be present even though its value may be null. For example, {"entries":
        // [], "nextCursor": null} is accepted, while {"entries": []} throws ArgumentException.
        if (!nextCursor.IsSet)
            throw new ArgumentException("Property is required for class ActivityPage.", nameof(nextCursor));

        if (entries.IsSet && entries.Value == null)
            throw new ArgumentNullException(nameof(entries), "Property is not nullable for class ActivityPage.");

        return new ActivityPage(entries.Value, nextCursor.Value);
    }

    ///<inheritdoc/>
    public override void Write(Utf8JsonWriter writer, ActivityPage activityPage, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, activityPage, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    ///<inheritdoc/>
    public void WriteProperties(Utf8JsonWriter writer, ActivityPage activityPage, JsonSerializerOptions jsonSerializerOptions)
    {
        // Entries is the only field checked before writing; an empty list passes the check and is
        // written as [].
        if (activityPage.Entries == null)
            throw new ArgumentNullException(nameof(activityPage.Entries), "Property is required for class ActivityPage.");

        writer.WritePropertyName("entries");
        JsonSerializer.Serialize(writer, activityPage.Entries, jsonSerializerOptions);
        if (activityPage.NextCursor != null)
            writer.WriteString("nextCursor", activityPage.NextCursor);
        else
            writer.WriteNull("nextCursor");
    }
}
