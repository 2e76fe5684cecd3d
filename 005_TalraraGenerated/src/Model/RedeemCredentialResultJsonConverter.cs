/*
 * Converts RedeemCredentialResult to and from JSON with System.Text.Json. Read walks the tokens of
 * one object and collects each known top-level property into an Option, so an absent property and
 * one given as null stay distinct. It then checks presence and nullability before calling the
 * constructor. purpose and passwordSet must be present and non-null, while seat, seatText and org
 * may be absent but not null, and their Options reach the constructor unchanged. Write opens an
 * object, lets WriteProperties emit the members and closes it, so WriteProperties alone writes
 * into an object the caller has already started.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="RedeemCredentialResult" />
/// </summary>
public class RedeemCredentialResultJsonConverter : JsonConverter<RedeemCredentialResult>
{
    /// <summary>
    /// Returns a new instance of <see cref="RedeemCredentialResult">.
    /// </summary>
    public RedeemCredentialResultJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="RedeemCredentialResult" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    public override RedeemCredentialResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token serves two purposes. The loop ends at the closing token
        // found at this same depth, and only property names one level deeper belong to this
        // object, so names inside nested values are skipped.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must sit on the value's opening token when Read is called. Any other token,
        // such as a bare string or a null, fails at once with JsonException.
        if (utf8JsonReader.TokenType is not JsonTokenType.StartObject and not JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option stays unset until its property is met, which later lets a missing property
        // be told apart from one written as JSON null.
        Option<RedeemCredentialResult.PurposeEnum?> purpose = default;
        Option<bool?> passwordSet = default;
        Option<string?> seat = default;
        Option<string?> seatText = default;
        Option<string?> org = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // After a name is matched, the extra Read moves the reader onto that property's value,
            // which the switch then consumes. A repeated name overwrites the earlier value, and
            // unknown names fall through to default and are ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "purpose":
                        // A JSON null gives a null raw value and leaves purpose unset. So
                        // {"purpose": null} ends in the "required" ArgumentException below, not
                        // the not-nullable ArgumentNullException.
                        string? purposeRawValue = utf8JsonReader.GetString();
                        if (purposeRawValue != null) {
                            // A string that maps to no enum member comes back null and is rejected
                            // with JsonException.
                            RedeemCredentialResult.PurposeEnum? __purposeParsedValue = RedeemCredentialResult.PurposeEnumFromStringOrDefault(purposeRawValue);
                            if (__purposeParsedValue == null)
                                throw new JsonException();

                            purpose = new Option<RedeemCredentialResult.PurposeEnum?>(__purposeParsedValue.Value);
                        }
                        break;
                    case "passwordSet":
                        // A JSON null is stored as a set Option holding null, which the
                        // not-nullable check below turns into ArgumentNullException. Any other
                        // non-boolean token makes GetBoolean throw.
                        bool? __passwordSetParsedValue = utf8JsonReader.TokenType == JsonTokenType.Null
                            ? null
                            : utf8JsonReader.GetBoolean();

                        passwordSet = new Option<bool?>(__passwordSetParsedValue);
                        break;
                    case "seat":
                        // GetString returns null for a JSON null, and the ! only silences the
                        // compiler. So a null seat is still recorded as set and is rejected after
                        // the loop; the same holds for seatText and org.
                        seat = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "seatText":
                        seatText = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "org":
                        org = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence checks all run before nullability checks. A missing property therefore reports
        // ArgumentException, while an explicit null reports ArgumentNullException.
        if (purpose.IsSet == false)
            throw new ArgumentException("Property is required for class RedeemCredentialResult.", nameof(purpose));

        if (passwordSet.IsSet == false)
            throw new ArgumentException("Property is required for class RedeemCredentialResult.", nameof(passwordSet));

        if (purpose.IsSet && purpose.Value == null)
            throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class RedeemCredentialResult.");

        if (passwordSet.IsSet && passwordSet.Value == null)
            throw new ArgumentNullException(nameof(passwordSet), "Property is not nullable for class RedeemCredentialResult.");

        // seat, seatText and org are optional, but once present they may not be null.
        if (seat.IsSet && seat.Value == null)
            throw new ArgumentNullException(nameof(seat), "Property is not nullable for class RedeemCredentialResult.");

        if (seatText.IsSet && seatText.Value == null)
            throw new ArgumentNullException(nameof(seatText), "Property is not nullable for class RedeemCredentialResult.");

        if (org.IsSet && org.Value == null)
            throw new ArgumentNullException(nameof(org), "Property is not nullable for class RedeemCredentialResult.");

        // Both required values are known to be non-null here, so their nullable wrappers are
        // unwrapped. The three optional Options are passed whole, so the object keeps track of
        // which of them were present.
        return new RedeemCredentialResult(purpose.Value!.Value, passwordSet.Value!.Value, seat, seatText, org);
    }

    /// <summary>
    /// Serializes a <see cref="RedeemCredentialResult" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="redeemCredentialResult"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, RedeemCredentialResult redeemCredentialResult, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, redeemCredentialResult, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="RedeemCredentialResult" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="redeemCredentialResult"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, RedeemCredentialResult redeemCredentialResult, JsonSerializerOptions jsonSerializerOptions)
    {
        // All checks run before anything is written, so a set-but-null optional string throws
        // without adding any property to the writer.
        if (redeemCredentialResult.SeatOption.IsSet && redeemCredentialResult.Seat == null)
            throw new ArgumentNullException(nameof(redeemCredentialResult.Seat), "Property is required for class RedeemCredentialResult.");

        if (redeemCredentialResult.SeatTextOption.IsSet && redeemCredentialResult.SeatText == null)
            throw new ArgumentNullException(nameof(redeemCredentialResult.SeatText), "Property is required for class RedeemCredentialResult.");

        if (redeemCredentialResult.OrgOption.IsSet && redeemCredentialResult.Org == null)
            throw new ArgumentNullException(nameof(redeemCredentialResult.Org), "Property is required for class RedeemCredentialResult.");

        // The enum is turned back into its JSON string by the model's own mapping, the counterpart
        // of the parse done in Read.
        var purposeRawValue = RedeemCredentialResult.PurposeEnumToJsonValue(redeemCredentialResult.Purpose);
        writer.WriteString("purpose", purposeRawValue);
        // passwordSet is a plain bool on the model, so it is always written.
        writer.WriteBoolean("passwordSet", redeemCredentialResult.PasswordSet);

        // An unset optional property is left out of the output entirely rather than written as
        // null.
        if (redeemCredentialResult.SeatOption.IsSet)
            writer.WriteString("seat", redeemCredentialResult.Seat);

        if (redeemCredentialResult.SeatTextOption.IsSet)
            writer.WriteString("seatText", redeemCredentialResult.SeatText);

        if (redeemCredentialResult.OrgOption.IsSet)
            writer.WriteString("org", redeemCredentialResult.Org);
    }
}
