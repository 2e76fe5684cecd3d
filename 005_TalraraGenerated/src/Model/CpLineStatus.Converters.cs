/*
 * Maps CpLineStatus to and from the JSON strings submitted, questioned, approved, in-statement and
 * locked. The JSON converters read through FromStringOrDefault, so an unknown string surfaces as
 * JsonException, and write through ToJsonValue. Only the nullable converter accepts and writes
 * JSON null. FromString is the strict variant and throws NotImplementedException for an unknown
 * string.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpLineStatus"/>
    /// </summary>
    public class CpLineStatusJsonConverter : JsonConverter<CpLineStatus>
    {
        ///<inheritdoc/>
        public override CpLineStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null or a string that does not match ends in JsonException. For example,
            // "in-statement" gives CpLineStatusInStatement, but "InStatement" does not match.
            string? rawValue = reader.GetString();
            CpLineStatus? result = rawValue == null ? null : CpLineStatusValueConverter.FromStringOrDefault(rawValue);
            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        ///<inheritdoc/>
        public override void Write(Utf8JsonWriter writer, CpLineStatus cpLineStatus, JsonSerializerOptions options)
        {
            // ToJsonValue throws NotImplementedException for any number outside 1 to 5, such as
            // default(CpLineStatus), which is 0, so such a value cannot be written.
            writer.WriteStringValue(CpLineStatusValueConverter.ToJsonValue(cpLineStatus).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Nullable{CpLineStatus}"/>
    /// </summary>
    public class CpLineStatusNullableJsonConverter : JsonConverter<CpLineStatus?>
    {
        ///<inheritdoc/>
        public override CpLineStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null is accepted only by this nullable converter.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            string? rawValue = reader.GetString();
            CpLineStatus? result = rawValue == null ? null : CpLineStatusValueConverter.FromStringOrDefault(rawValue);
            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        ///<inheritdoc/>
        public override void Write(Utf8JsonWriter writer, CpLineStatus? cpLineStatus, JsonSerializerOptions options)
        {
            // A null writes a JSON null; a value goes through the same mapping as in the plain
            // converter.
            if (cpLineStatus != null)
                writer.WriteStringValue(CpLineStatusValueConverter.ToJsonValue(cpLineStatus.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }

    /// <summary>
    /// Defines CpLineStatus values
    /// </summary>
    public static class CpLineStatusValueConverter
    {
        ///<inheritdoc/>
        public static CpLineStatus FromString(string value)
        {
            // Exact ordinal comparisons, checked in enum order. An unmatched string throws
            // NotImplementedException.
            if (value.Equals("submitted")) 
                return CpLineStatus.CpLineStatusSubmitted;
            
            if (value.Equals("questioned")) 
                return CpLineStatus.CpLineStatusQuestioned;
            
            if (value.Equals("approved")) 
                return CpLineStatus.CpLineStatusApproved;
            
            if (value.Equals("in-statement")) 
                return CpLineStatus.CpLineStatusInStatement;
            
            if (value.Equals("locked")) 
                return CpLineStatus.CpLineStatusLocked;
            
            throw new NotImplementedException($"Could not convert value to type CpLineStatus: '{value}'");        
        }

        ///<inheritdoc/>
        public static CpLineStatus? FromStringOrDefault(string value)
        {
            // Returns null instead of throwing, which lets the JSON converters raise JsonException
            // for unknown strings.
            if (value.Equals("submitted")) 
                return CpLineStatus.CpLineStatusSubmitted;
            
            if (value.Equals("questioned")) 
                return CpLineStatus.CpLineStatusQuestioned;
            
            if (value.Equals("approved")) 
                return CpLineStatus.CpLineStatusApproved;
            
            if (value.Equals("in-statement")) 
                return CpLineStatus.CpLineStatusInStatement;
            
            if (value.Equals("locked")) 
                return CpLineStatus.CpLineStatusLocked;
            
            return null;
        }

        ///<inheritdoc/>
        public static string ToJsonValue(CpLineStatus value)
        {
            // Inverse of FromString: each of the five members maps back to the string that
            // FromString accepts for it, so writing a value and reading it back yields the same
            // member.
            if (value == CpLineStatus.CpLineStatusSubmitted) 
                return "submitted";
            
            if (value == CpLineStatus.CpLineStatusQuestioned) 
                return "questioned";
            
            if (value == CpLineStatus.CpLineStatusApproved) 
                return "approved";
            
            if (value == CpLineStatus.CpLineStatusInStatement) 
                return "in-statement";
            
            if (value == CpLineStatus.CpLineStatusLocked) 
                return "locked";
            
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
