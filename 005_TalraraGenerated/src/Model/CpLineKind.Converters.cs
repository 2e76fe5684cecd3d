/*
 * Maps CpLineKind to and from the JSON strings cost, credit and adjustment. Both JSON converters
 * read through FromStringOrDefault, so an unknown string becomes a JsonException rather than a
 * NotImplementedException, and both write through ToJsonValue. The nullable converter handles JSON
 * null in both directions, while the plain one treats null as invalid input. Matching is exact and
 * case-sensitive.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpLineKind"/>
    /// </summary>
    public class CpLineKindJsonConverter : JsonConverter<CpLineKind>
    {
        ///<inheritdoc/>
        public override CpLineKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString gives null for a JSON null token and throws on numbers and other
            // non-string tokens. So "cost" maps to CpLineKindCost, while null or "Cost" reach the
            // JsonException below.
            string? rawValue = reader.GetString();
            CpLineKind? result = rawValue == null ? null : CpLineKindValueConverter.FromStringOrDefault(rawValue);
            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        ///<inheritdoc/>
        public override void Write(Utf8JsonWriter writer, CpLineKind cpLineKind, JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpLineKindValueConverter.ToJsonValue(cpLineKind).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Nullable{CpLineKind}"/>
    /// </summary>
    public class CpLineKindNullableJsonConverter : JsonConverter<CpLineKind?>
    {
        ///<inheritdoc/>
        public override CpLineKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is handled before GetString, so this converter returns null where the plain
            // converter raises JsonException.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            string? rawValue = reader.GetString();
            CpLineKind? result = rawValue == null ? null : CpLineKindValueConverter.FromStringOrDefault(rawValue);
            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        ///<inheritdoc/>
        public override void Write(Utf8JsonWriter writer, CpLineKind? cpLineKind, JsonSerializerOptions options)
        {
            if (cpLineKind != null)
                writer.WriteStringValue(CpLineKindValueConverter.ToJsonValue(cpLineKind.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }

    /// <summary>
    /// Defines CpLineKind values
    /// </summary>
    public static class CpLineKindValueConverter
    {
        ///<inheritdoc/>
        public static CpLineKind FromString(string value)
        {
            // string.Equals here is an ordinal, case-sensitive comparison. An unmatched value
            // throws, unlike FromStringOrDefault, which returns null.
            if (value.Equals("cost")) 
                return CpLineKind.CpLineKindCost;
            
            if (value.Equals("credit")) 
                return CpLineKind.CpLineKindCredit;
            
            if (value.Equals("adjustment")) 
                return CpLineKind.CpLineKindAdjustment;
            
            throw new NotImplementedException($"Could not convert value to type CpLineKind: '{value}'");        
        }

        ///<inheritdoc/>
        public static CpLineKind? FromStringOrDefault(string value)
        {
            if (value.Equals("cost")) 
                return CpLineKind.CpLineKindCost;
            
            if (value.Equals("credit")) 
                return CpLineKind.CpLineKindCredit;
            
            if (value.Equals("adjustment")) 
                return CpLineKind.CpLineKindAdjustment;
            
            return null;
        }

        ///<inheritdoc/>
        public static string ToJsonValue(CpLineKind value)
        {
            // The enum starts at 1, so default(CpLineKind), whose value is 0, matches none of
            // these and throws below.
            if (value == CpLineKind.CpLineKindCost) 
                return "cost";
            
            if (value == CpLineKind.CpLineKindCredit) 
                return "credit";
            
            if (value == CpLineKind.CpLineKindAdjustment) 
                return "adjustment";
            
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
