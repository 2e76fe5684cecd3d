/*
 * Converts a non-nullable ActivityEntity to and from its JSON string, handing the work in both
 * directions to ActivityEntityValueConverter.
 */
namespace Talrara.Generated.Model;

using System;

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
public class ActivityEntityJsonConverter: JsonConverter<ActivityEntity>
{
    ///<inheritdoc/>
    public override ActivityEntity Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null gives a null string here, which leaves value null and ends in the
        // JsonException below. An unrecognised string ends the same way, for example "Project",
        // because the lookup is case-sensitive.
        var stringEnum = reader.GetString();
        var value = stringEnum != null
            ? ActivityEntityValueConverter.FromStringOrDefault(stringEnum)
            : default;

        if (value != null)
        {
            return value.Value;
        }

        throw new JsonException();
    }

    ///<inheritdoc/>
    public override void Write(Utf8JsonWriter writer, ActivityEntity activityEntity, JsonSerializerOptions options)
    {
        // An enum value outside the named members throws from ToJsonValue instead of being
        // written.
        writer.WriteStringValue(ActivityEntityValueConverter.ToJsonValue(activityEntity).ToString());
    }
}
