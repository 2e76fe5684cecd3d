/*
 * Converts a nullable ActivityEntity for JSON. Null is read and written as JSON null, and every
 * other value goes through the string mapping in ActivityEntityValueConverter.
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
public class ActivityEntityNullableJsonConverter: JsonConverter<Nullable<ActivityEntity>>
{
    ///<inheritdoc/>
    public override Nullable<ActivityEntity> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Checking for a null token first keeps JSON null apart from an unknown string, since the
        // lookup would also yield null for an unknown string.
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }

        var stringEnum = reader.GetString();
        var value = stringEnum != null
            ? ActivityEntityValueConverter.FromStringOrDefault(stringEnum)
            : default;

        if (value != null)
        {
            return value.Value;
        }

        // Any string the lookup rejects, for example "Sheet" instead of "sheet", fails the read
        // here.
        throw new JsonException();
    }

    ///<inheritdoc/>
    public override void Write(Utf8JsonWriter writer, Nullable<ActivityEntity> activityEntity, JsonSerializerOptions options)
    {
        if (activityEntity != null)
        {
            writer.WriteStringValue(ActivityEntityValueConverter.ToJsonValue(activityEntity.Value).ToString());
        }
        else
        {
            writer.WriteNullValue();
        }
    }
}
