/*
 * Converts StudioOrder to and from JSON with System.Text.Json. Read walks the tokens of one object
 * and records each known top-level key in an Option, so a missing key can be told apart from one
 * given as null. It then rejects any absent key and any null for a non-nullable field before
 * calling the StudioOrder constructor. Write opens an object and hands off to WriteProperties,
 * which null-checks the string fields and emits all thirteen keys, always including paidAt, so its
 * output carries every key that Read requires.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="StudioOrder" />
/// </summary>
public class StudioOrderJsonConverter : JsonConverter<StudioOrder>
{
    /// <summary>
    /// The format to use to serialize CreatedAt. Default value is "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK".
    /// </summary>
    public string CreatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// The format to use to serialize PaidAt. Default value is "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK".
    /// </summary>
    public string PaidAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns a StudioOrder from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override StudioOrder Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token is the reference point: the closing token at this same
        // depth ends the loop, and only property names one level deeper belong to this order. For
        // an order whose StartObject sits at depth 2, its keys are read at depth 3 and any deeper
        // tokens are passed over.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must be positioned on the value's first token, so a string or number in place
        // of an order raises JsonException here.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // An array start is accepted as well; the loop then ends at the matching EndArray instead
        // of EndObject.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field starts at default and a case below replaces it only when its key is read, so
        // the checks after the loop use IsSet to tell an absent key from one given as null.
        Option<Guid?> id = default;
        Option<Guid?> orgId = default;
        Option<string?> orgName = default;
        Option<string?> planType = default;
        Option<int?> seats = default;
        Option<int?> months = default;
        Option<string?> amount = default;
        Option<string?> provider = default;
        Option<string?> status = default;
        Option<string?> providerRef = default;
        Option<DateTimeOffset?> createdAt = default;
        Option<int?> payments = default;
        Option<DateTimeOffset?> paidAt = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Keys are taken only one level below the start, and the extra Read moves onto the
            // value token so each case below reads the value itself.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // A JSON null is kept as a null Guid so it is reported below as a
                        // non-nullable field; any other token goes to GetGuid, which throws on
                        // text that is not a GUID.
                        id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                        break;
                    case "orgId":
                        orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                        break;
                    case "orgName":
                        // GetString yields null for a JSON null, which the checks below catch, and
                        // throws InvalidOperationException for a number or other non-string token.
                        orgName = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "planType":
                        planType = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "seats":
                        // GetInt32 throws when the number has a fraction or lies outside the int
                        // range, for example 3000000000.
                        seats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "months":
                        months = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "amount":
                        // Amount is taken as text with no pattern check here; the whole-number
                        // rule is applied only by StudioOrder's Validate.
                        amount = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "provider":
                        provider = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "status":
                        status = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "providerRef":
                        providerRef = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "createdAt":
                        // Parsing the timestamp is left to the serializer with the caller's
                        // options, which leaves the reader on the value's last token so the loop
                        // resumes after it.
                        createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "payments":
                        payments = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "paidAt":
                        // paidAt is read as nullable, so a JSON null here gives a null PaidAt
                        // rather than an error.
                        paidAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unknown keys are ignored; if their value is an object or array, its tokens
                    // pass through the loop without effect because their depth no longer matches.
                    default:
                        break;
                }
            }
        }

        // Every key, paidAt included, must appear. These throw ArgumentException rather than
        // JsonException, so a caller that catches only JsonException will not catch them.
        if (id.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(id));

        if (orgId.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(orgId));

        if (orgName.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(orgName));

        if (planType.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(planType));

        if (seats.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(seats));

        if (months.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(months));

        if (amount.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(amount));

        if (provider.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(provider));

        if (status.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(status));

        if (providerRef.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(providerRef));

        if (createdAt.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(createdAt));

        if (payments.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(payments));

        // paidAt must be present but may be null, so it has no null check in the block below.
        if (paidAt.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrder.", nameof(paidAt));

        // A key that is present but given as JSON null is rejected for every field except paidAt.
        if (id.IsSet)
            if (id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioOrder.");

        if (orgId.IsSet)
            if (orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class StudioOrder.");

        if (orgName.IsSet && orgName.Value == null)
            throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class StudioOrder.");

        if (planType.IsSet && planType.Value == null)
            throw new ArgumentNullException(nameof(planType), "Property is not nullable for class StudioOrder.");

        if (seats.IsSet)
            if (seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class StudioOrder.");

        if (months.IsSet)
            if (months.Value == null)
                throw new ArgumentNullException(nameof(months), "Property is not nullable for class StudioOrder.");

        if (amount.IsSet && amount.Value == null)
            throw new ArgumentNullException(nameof(amount), "Property is not nullable for class StudioOrder.");

        if (provider.IsSet && provider.Value == null)
            throw new ArgumentNullException(nameof(provider), "Property is not nullable for class StudioOrder.");

        if (status.IsSet && status.Value == null)
            throw new ArgumentNullException(nameof(status), "Property is not nullable for class StudioOrder.");

        if (providerRef.IsSet && providerRef.Value == null)
            throw new ArgumentNullException(nameof(providerRef), "Property is not nullable for class StudioOrder.");

        if (createdAt.IsSet)
            if (createdAt.Value == null)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class StudioOrder.");

        if (payments.IsSet)
            if (payments.Value == null)
                throw new ArgumentNullException(nameof(payments), "Property is not nullable for class StudioOrder.");

        // By this point every Value except paidAt's is non-null, so the unwrapping cannot fail for
        // them; paidAt passes through as a nullable DateTimeOffset.
        return new StudioOrder(id.Value!.Value!, orgId.Value!.Value!, orgName.Value!, planType.Value!, seats.Value!.Value!, months.Value!.Value!, amount.Value!, provider.Value!, status.Value!, providerRef.Value!, createdAt.Value!.Value!, payments.Value!.Value!, paidAt.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="StudioOrder"/> as a JSON string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioOrder"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    public void WriteProperties(
        Utf8JsonWriter writer,
        StudioOrder studioOrder,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Only the string fields can be null on a StudioOrder; the Guid, int and DateTimeOffset
        // fields are value types and need no check.
        if (studioOrder.OrgName == null)
            throw new ArgumentNullException(nameof(studioOrder.OrgName), "Property is required for class StudioOrder.");

        if (studioOrder.PlanType == null)
            throw new ArgumentNullException(nameof(studioOrder.PlanType), "Property is required for class StudioOrder.");

        // Amount is written as given; it is not checked against the whole-number pattern here.
        if (studioOrder.Amount == null)
            throw new ArgumentNullException(nameof(studioOrder.Amount), "Property is required for class StudioOrder.");

        if (studioOrder.Provider == null)
            throw new ArgumentNullException(nameof(studioOrder.Provider), "Property is required for class StudioOrder.");

        if (studioOrder.Status == null)
            throw new ArgumentNullException(nameof(studioOrder.Status), "Property is required for class StudioOrder.");

        if (studioOrder.ProviderRef == null)
            throw new ArgumentNullException(nameof(studioOrder.ProviderRef), "Property is required for class StudioOrder.");

        writer.WriteString("id", studioOrder.Id);
        writer.WriteString("orgId", studioOrder.OrgId);
        writer.WriteString("orgName", studioOrder.OrgName);
        writer.WriteString("planType", studioOrder.PlanType);
        // Counts go out as JSON numbers, while amount below stays a JSON string.
        writer.WriteNumber("seats", studioOrder.Seats);
        writer.WriteNumber("months", studioOrder.Months);
        writer.WriteString("amount", studioOrder.Amount);
        writer.WriteString("provider", studioOrder.Provider);
        writer.WriteString("status", studioOrder.Status);
        writer.WriteString("providerRef", studioOrder.ProviderRef);
        // The format has a literal T, seven digits of fractional seconds and K for the offset,
        // applied with the invariant culture so local settings cannot change digits or separators.
        // The format property has a private setter and is not reassigned in this class, so this
        // default is what is written.
        writer.WriteString("createdAt", studioOrder.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        writer.WriteNumber("payments", studioOrder.Payments);
        // A missing PaidAt is written as an explicit null rather than left out, because Read
        // rejects an order whose paidAt key is absent.
        if (studioOrder.PaidAt == null)
        {
            writer.WriteNull("paidAt");
        }
        else
        {
            writer.WriteString("paidAt", studioOrder.PaidAt.Value.ToString(PaidAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Serializes a <see cref="StudioOrder"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioOrder"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        StudioOrder studioOrder,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties writes no braces, so this wrapper supplies them; WriteProperties can
        // also be called on its own to add these keys to an object the caller has already opened.
        writer.WriteStartObject();

        WriteProperties(writer, studioOrder, jsonSerializerOptions);
        writer.WriteEndObject();
    }
}
