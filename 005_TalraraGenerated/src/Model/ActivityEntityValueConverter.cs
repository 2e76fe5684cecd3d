/*
 * Maps ActivityEntity members to their lowercase JSON strings and back. It offers a strict parse
 * that throws, a lenient parse that returns null and a writer; the converters shown here use the
 * lenient parse so they can raise their own JsonException. The same six pairs are spelled out in
 * all three methods, so adding a member means updating each of them.
 */
namespace Talrara.Generated.Model;

using System;

using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated.Client;
using Talrara.Generated.Model;


///<summary>
/// ActivityEntityValueConverter
///</summary>
public static class ActivityEntityValueConverter
{
    /// <summary>
    /// Casts from a string, throwing if unsuccessful.
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="ActivityEntity"></returns>
    public static ActivityEntity FromString(string value)
    {
        // string.Equals(string) is an ordinal, case-sensitive match, so "Project" or " project"
        // fall through to the exception. The value must not be null, because Equals is called on
        // it.
        if (value.Equals("project"))
            return ActivityEntity.Project;
        if (value.Equals("sheet"))
            return ActivityEntity.Sheet;
        if (value.Equals("ipc"))
            return ActivityEntity.Ipc;
        if (value.Equals("variation"))
            return ActivityEntity.Variation;
        if (value.Equals("item"))
            return ActivityEntity.Item;
        if (value.Equals("price"))
            return ActivityEntity.Price;

        throw new NotImplementedException($"Could not convert value to type ActivityEntity: '{value}'");
    }

    /// <summary>
    /// Casts from a string, returning null if unsuccessful.
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="ActivityEntity"></returns>
    public static ActivityEntity? FromStringOrDefault(string value)
    {
        if (value.Equals("project"))
            return ActivityEntity.Project;
        if (value.Equals("sheet"))
            return ActivityEntity.Sheet;
        if (value.Equals("ipc"))
            return ActivityEntity.Ipc;
        if (value.Equals("variation"))
            return ActivityEntity.Variation;
        if (value.Equals("item"))
            return ActivityEntity.Item;
        if (value.Equals("price"))
            return ActivityEntity.Price;

        // Returning null instead of throwing lets callers decide how an unknown string is
        // reported.
        return null;
    }

    /// <summary>
    /// Converts the <see cref="ActivityEntity"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>String json value</returns>
    public static string ToJsonValue(ActivityEntity value)
    {
        // The discard arm catches numeric values outside the six named members, such as a value
        // cast from an unlisted integer.
        return value switch 
        {
            ActivityEntity.Project => "project",
            ActivityEntity.Sheet => "sheet",
            ActivityEntity.Ipc => "ipc",
            ActivityEntity.Variation => "variation",
            ActivityEntity.Item => "item",
            ActivityEntity.Price => "price",
            _ => throw new NotImplementedException($"Value could not be handled: '{value}'")
        };
    }
}
