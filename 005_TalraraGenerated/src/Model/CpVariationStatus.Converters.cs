#pragma warning disable CS8618
#pragma warning disable CS0612

namespace Talrara.Generated.Model;

using Talrara.Generated.Client;
using SystemTextJson = global::System.Text.Json;
using Date = System.DateOnly;
using Time = System.TimeOnly;
using SystemDateTime = global::System.DateTime;
using SystemFile = global::System.IO.File;

/// <summary>
/// A value_type of type string.
/// </summary>
public static class CpVariationStatusValueConverter
{
  /// <summary>
  /// Parses a string to a <see cref="CpVariationStatus" />
  /// </summary>
  /// <param name="value"></param>
  /// <returns><see cref="CpVariationStatus" /></returns>
  public static CpVariationStatus FromString(string value)
  {
    // Matching is ordinal and case-sensitive, so "Pending" or " pending" is not recognised and
    // throws.
    if (value.Equals("pending"))
      return CpVariationStatus.CpVariationStatusPending;

    if (value.Equals("approved"))
      return CpVariationStatus.CpVariationStatusApproved;

    if (value.Equals("rejected"))
      return CpVariationStatus.CpVariationStatusRejected;

    if (value.Equals("withdrawn"))
      return CpVariationStatus.CpVariationStatusWithdrawn;

    // An unknown status throws NotImplementedException rather than a format error; use
    // FromStringOrDefault where unknown values must not throw.
    throw new NotImplementedException($"Could not convert value to type CpVariationStatus: \u0027{value}\u0027");
  }

  /// <summary>
  /// Parses a string to a <see cref="CpVariationStatus" />?
  /// </summary>
  /// <param name="value"></param>
  /// <returns><see cref="CpVariationStatus" />?</returns>
  public static CpVariationStatus? FromStringOrDefault(string value)
  {
    if (value.Equals("pending"))
      return CpVariationStatus.CpVariationStatusPending;

    if (value.Equals("approved"))
      return CpVariationStatus.CpVariationStatusApproved;

    if (value.Equals("rejected"))
      return CpVariationStatus.CpVariationStatusRejected;

    if (value.Equals("withdrawn"))
      return CpVariationStatus.CpVariationStatusWithdrawn;

    // A null result means the string is unrecognised, which lets the JSON converters turn it into
    // a JsonException.
    return null;
  }

  /// <summary>
  /// Converts a <see cref="CpVariationStatus" /> to the string equivalent
  /// </summary>
  /// <param name="value"></param>
  /// <returns>Enum as a <see cref="string" /></returns>
  /// <exception cref="NotImplementedException"></exception>
  public static string ToJsonValue(CpVariationStatus value)
  {
    if (value == CpVariationStatus.CpVariationStatusPending)
      return "pending";

    if (value == CpVariationStatus.CpVariationStatusApproved)
      return "approved";

    if (value == CpVariationStatus.CpVariationStatusRejected)
      return "rejected";

    if (value == CpVariationStatus.CpVariationStatusWithdrawn)
      return "withdrawn";

    // This is reached only for a value outside the four named statuses, such as a number cast to
    // the enum type.
    throw new NotImplementedException($"Value could not be handled: \u0027{value}\u0027");
  }
}

/// <summary>
/// A Json converter for type <see cref="CpVariationStatus" />
/// </summary>
public class CpVariationStatusJsonConverter : SystemTextJson.Serialization.JsonConverter<CpVariationStatus>
{
  /// <summary>
  /// Parses a <see cref="CpVariationStatus" />
  /// </summary>
  /// <param name="reader"></param>
  /// <param name="typeToConvert"></param>
  /// <param name="options"></param>
  /// <returns></returns>
  /// <exception cref="SystemTextJson.JsonException"></exception>
  public override CpVariationStatus Read(ref SystemTextJson.Utf8JsonReader reader, global::System.Type typeToConvert, SystemTextJson.JsonSerializerOptions options)
  {
    // For a non-string token GetString itself throws InvalidOperationException, not JsonException.
    string? rawValue = reader.GetString();

    // A JSON null is mapped to the empty string, which matches no status and ends in
    // JsonException; the nullable converter handles null first.
    if (CpVariationStatusValueConverter.FromStringOrDefault(rawValue ?? "") is CpVariationStatus result)
      return result;

    throw new SystemTextJson.JsonException();
  }

  /// <summary>
  /// Writes a <see cref="CpVariationStatus" />
  /// </summary>
  /// <param name="writer"></param>
  /// <param name="cpVariationStatus"></param>
  /// <param name="options"></param>
  public override void Write(SystemTextJson.Utf8JsonWriter writer, CpVariationStatus cpVariationStatus, SystemTextJson.JsonSerializerOptions options)
  {
    writer.WriteStringValue(CpVariationStatusValueConverter.ToJsonValue(cpVariationStatus).ToString());
  }
}

/// <summary>
/// A Json null converter for type <see cref="CpVariationStatus" />?
/// </summary>
public class CpVariationStatusNullableJsonConverter : SystemTextJson.Serialization.JsonConverter<CpVariationStatus?>
{
  /// <summary>
  /// Parses a <see cref="CpVariationStatus" />?
  /// </summary>
  /// <param name="reader"></param>
  /// <param name="typeToConvert"></param>
  /// <param name="options"></param>
  /// <returns></returns>
  /// <exception cref="SystemTextJson.JsonException"></exception>
  public override CpVariationStatus? Read(ref SystemTextJson.Utf8JsonReader reader, global::System.Type typeToConvert, SystemTextJson.JsonSerializerOptions options)
  {
    // The null check must come before GetString so that JSON null reads as no status instead of an
    // error.
    if (reader.TokenType == SystemTextJson.JsonTokenType.Null)
      return null;

    string? rawValue = reader.GetString();

    if (CpVariationStatusValueConverter.FromStringOrDefault(rawValue ?? "") is CpVariationStatus result)
      return result;

    throw new SystemTextJson.JsonException();
  }

  /// <summary>
  /// Writes a <see cref="CpVariationStatus" />?
  /// </summary>
  /// <param name="writer"></param>
  /// <param name="cpVariationStatus"></param>
  /// <param name="options"></param>
  public override void Write(SystemTextJson.Utf8JsonWriter writer, CpVariationStatus? cpVariationStatus, SystemTextJson.JsonSerializerOptions options)
  {
    if (cpVariationStatus is CpVariationStatus cpVariationStatusNonNull)
    {
      writer.WriteStringValue(CpVariationStatusValueConverter.ToJsonValue(cpVariationStatusNonNull).ToString());
      return;
    }

    // A missing status is written as an explicit JSON null, not left out.
    writer.WriteNullValue();
  }
}
