/*
 * Converts a nullable ActivityAction to and from JSON. A JSON null maps to null in both
 * directions, and any other value travels as the string that ActivityActionValueConverter produces
 * or recognises.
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
public class ActivityActionNullableJsonConverter: JsonConverter<Nullable<ActivityAction>>
{
    ///<inheritdoc/>
    public override Nullable<ActivityAction> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // The null token is checked before GetString, so a JSON null becomes null instead of going
        // through the string lookup.
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }

        var stringEnum = reader.GetString();
        var value = stringEnum != null
            ? ActivityActionValueConverter.FromStringOrDefault(stringEnum)
            : default;

        if (value != null)
        {
            return value.Value;
        }

        // Reached when the string is not one the lookup recognises, so unknown text fails the read
        // instead of quietly becoming null.
        throw new JsonException();
    }

    ///<inheritdoc/>
    public override void Write(Utf8JsonWriter writer, Nullable<ActivityAction> activityAction, JsonSerializerOptions options)
    {
        if (activityAction != null)
        {
            writer.WriteStringValue(ActivityActionValueConverter.ToJsonValue(activityAction.Value).ToString());
        }
        else
        {
            writer.WriteNullValue();
        }
    }
}
