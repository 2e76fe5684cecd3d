/*
 * Converts StudioPayment to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and stores each known property in an Option, which lets it tell a property that never
 * appeared apart from one that appeared with a null value. It then rejects any missing property
 * and any null in a property that may not be null, and only then calls the StudioPayment
 * constructor. Write opens and closes the object and leaves the body to WriteProperties.
 * WriteProperties checks the string properties for null and then writes all nineteen properties,
 * so its output always has every key that Read requires.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="StudioPayment" />
/// </summary>
public class StudioPaymentJsonConverter : JsonConverter<StudioPayment>
{
    /// <summary>
    /// The format to use to serialize ReceivedOn
    /// </summary>
    public string ReceivedOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// The format to use to serialize CreatedAt
    /// </summary>
    public string CreatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns a StudioPayment from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override StudioPayment Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token is kept so the loop can find the matching end token and
        // tell this object's own property names apart from names inside nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;
        // Only a start-of-object or start-of-array token is accepted here; any other token type
        // throws before anything is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }
        // Keeping the opening token type means the loop stops only on the end token of the same
        // kind, at the same depth, as the one it started on.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // A default Option here stands for a property not yet seen; the required checks after the
        // loop depend on that.
        Option<Guid?> id = default;
        Option<Guid?> orgId = default;
        Option<string?> orgName = default;
        Option<string?> kind = default;
        Option<string?> method = default;
        Option<string?> methodLabel = default;
        Option<string?> amount = default;
        Option<string?> reference = default;
        Option<string?> receiptNo = default;
        Option<Guid?> receivedBy = default;
        Option<string?> receivedByName = default;
        Option<DateOnly?> receivedOn = default;
        Option<string?> note = default;
        Option<DateTimeOffset?> createdAt = default;
        Option<string?> offset = default;
        Option<Guid?> codeId = default;
        Option<Guid?> orderId = default;
        Option<Guid?> refundOf = default;
        Option<string?> refundOfNo = default;

        // Each pass takes one token. Tokens that are neither the closing token nor a top-level
        // property name go through without effect.
        while (utf8JsonReader.Read())
        {
            // Example: if the object opens at depth 0, its closing brace is also at depth 0 and
            // ends the loop, while the brace that closes a nested object at depth 1 does not.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Top-level names sit one level below the opening token, such as depth 1 for an object
            // that opened at depth 0. Names inside nested values are deeper and are ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This moves the reader from the name to its value, so the switch below reads the
                // value token and not the name.
                utf8JsonReader.Read();

                // Names not in this switch reach the default branch, and their value is skipped.
                // If that value is an object or array, the outer loop reads through its tokens,
                // and the depth test keeps their inner names from being read as top-level names.
                switch (propertyName)
                {
                    case "id":
                        // The Guid properties map a JSON null to a null Guid? themselves, because
                        // GetGuid cannot read a null token. A non-null value still has to be a
                        // valid GUID string.
                        id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?) null : utf8JsonReader.GetGuid());
                        break;
                    case "orgId":
                        orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?) null : utf8JsonReader.GetGuid());
                        break;
                    case "orgName":
                        // For a JSON null, GetString returns null. The option is then set with a
                        // null value, and the nullability checks below catch it; the "!" only
                        // silences the compiler.
                        orgName = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "kind":
                        kind = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "method":
                        method = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "methodLabel":
                        methodLabel = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "amount":
                        amount = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "reference":
                        reference = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "receiptNo":
                        receiptNo = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "receivedBy":
                        receivedBy = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?) null : utf8JsonReader.GetGuid());
                        break;
                    case "receivedByName":
                        receivedByName = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "receivedOn":
                        // The date goes through the serializer with the caller's options, so
                        // reading uses whatever DateOnly handling those options give.
                        // ReceivedOnFormat is used only when writing.
                        receivedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "note":
                        note = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "createdAt":
                        // As with receivedOn, the timestamp is parsed through the serializer and
                        // the caller's options; CreatedAtFormat plays no part in reading.
                        createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "offset":
                        offset = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "codeId":
                        codeId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?) null : utf8JsonReader.GetGuid());
                        break;
                    case "orderId":
                        orderId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?) null : utf8JsonReader.GetGuid());
                        break;
                    case "refundOf":
                        refundOf = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?) null : utf8JsonReader.GetGuid());
                        break;
                    case "refundOfNo":
                        refundOfNo = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unrecognised properties are dropped without error, so extra fields sent by a
                    // server do not break reading.
                    default:
                        break;
                }
            }
        }

        // All nineteen properties must be present, even the four that may hold null. The checks
        // run in declaration order, so only the first missing name is reported, and it is reported
        // as an ArgumentException rather than a JsonException.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(id));

        if (!orgId.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(orgId));

        if (!orgName.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(orgName));

        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(kind));

        if (!method.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(method));

        if (!methodLabel.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(methodLabel));

        if (!amount.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(amount));

        if (!reference.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(reference));

        if (!receiptNo.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(receiptNo));

        if (!receivedBy.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(receivedBy));

        if (!receivedByName.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(receivedByName));

        if (!receivedOn.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(receivedOn));

        if (!note.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(note));

        if (!createdAt.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(createdAt));

        if (!offset.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(offset));

        // codeId, orderId, refundOf and refundOfNo must appear as keys, but unlike the earlier
        // properties they may carry a null value.
        if (!codeId.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(codeId));

        if (!orderId.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(orderId));

        if (!refundOf.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(refundOf));

        if (!refundOfNo.IsSet)
            throw new ArgumentException("Property is required for class StudioPayment.", nameof(refundOfNo));

        // Nullability is checked only for the first fifteen properties. The last four have no
        // check here, so an explicit null in any of them reaches the constructor as null.
        if (id.IsSet)
            if (id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioPayment.");

        if (orgId.IsSet)
            if (orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class StudioPayment.");

        if (orgName.IsSet && orgName.Value == null)
            throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class StudioPayment.");

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class StudioPayment.");

        if (method.IsSet && method.Value == null)
            throw new ArgumentNullException(nameof(method), "Property is not nullable for class StudioPayment.");

        if (methodLabel.IsSet && methodLabel.Value == null)
            throw new ArgumentNullException(nameof(methodLabel), "Property is not nullable for class StudioPayment.");

        if (amount.IsSet && amount.Value == null)
            throw new ArgumentNullException(nameof(amount), "Property is not nullable for class StudioPayment.");

        if (reference.IsSet && reference.Value == null)
            throw new ArgumentNullException(nameof(reference), "Property is not nullable for class StudioPayment.");

        if (receiptNo.IsSet && receiptNo.Value == null)
            throw new ArgumentNullException(nameof(receiptNo), "Property is not nullable for class StudioPayment.");

        // receivedBy is a Guid like id and orgId, so its null case comes from the explicit null
        // branch in the switch above.
        if (receivedBy.IsSet)
            if (receivedBy.Value == null)
                throw new ArgumentNullException(nameof(receivedBy), "Property is not nullable for class StudioPayment.");

        if (receivedByName.IsSet && receivedByName.Value == null)
            throw new ArgumentNullException(nameof(receivedByName), "Property is not nullable for class StudioPayment.");

        if (receivedOn.IsSet && receivedOn.Value == null)
            throw new ArgumentNullException(nameof(receivedOn), "Property is not nullable for class StudioPayment.");

        if (note.IsSet && note.Value == null)
            throw new ArgumentNullException(nameof(note), "Property is not nullable for class StudioPayment.");

        if (createdAt.IsSet && createdAt.Value == null)
            throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class StudioPayment.");

        if (offset.IsSet && offset.Value == null)
            throw new ArgumentNullException(nameof(offset), "Property is not nullable for class StudioPayment.");

        // Each required value is unwrapped twice: first from the Option and then, for Guid and
        // date types, from the Nullable. The checks above guarantee both layers hold a value. The
        // four trailing properties are passed still nullable.
        return new StudioPayment(id.Value.Value!, orgId.Value.Value!, orgName.Value!, kind.Value!, method.Value!, methodLabel.Value!, amount.Value!, reference.Value!, receiptNo.Value!, receivedBy.Value.Value!, receivedByName.Value!, receivedOn.Value!.Value!, note.Value!, createdAt.Value!.Value!, offset.Value!, codeId.Value, orderId.Value, refundOf.Value, refundOfNo.Value);
    }

    /// <summary>
    /// Serializes a <see cref="StudioPayment" />.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioPayment"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, StudioPayment studioPayment, JsonSerializerOptions jsonSerializerOptions)
    {
        // The object braces are written here and not in WriteProperties. This means
        // WriteProperties writes only a list of properties and needs an object already open on the
        // writer.
        writer.WriteStartObject();

        // The body is delegated, so the same property-writing code can serve any caller that
        // already has an object open.
        WriteProperties(writer, studioPayment, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="StudioPayment" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioPayment"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, StudioPayment studioPayment, JsonSerializerOptions jsonSerializerOptions)
    {
        // Only the ten string properties are checked for null before writing. The Guid and date
        // properties go straight to the writer, and a failed check throws after Write has already
        // opened the object.
        if (studioPayment.OrgName == null)
            throw new ArgumentNullException(nameof(studioPayment.OrgName), "Property is required for class StudioPayment.");

        if (studioPayment.Kind == null)
            throw new ArgumentNullException(nameof(studioPayment.Kind), "Property is required for class StudioPayment.");

        if (studioPayment.Method == null)
            throw new ArgumentNullException(nameof(studioPayment.Method), "Property is required for class StudioPayment.");

        if (studioPayment.MethodLabel == null)
            throw new ArgumentNullException(nameof(studioPayment.MethodLabel), "Property is required for class StudioPayment.");

        if (studioPayment.Amount == null)
            throw new ArgumentNullException(nameof(studioPayment.Amount), "Property is required for class StudioPayment.");

        if (studioPayment.Reference == null)
            throw new ArgumentNullException(nameof(studioPayment.Reference), "Property is required for class StudioPayment.");

        if (studioPayment.ReceiptNo == null)
            throw new ArgumentNullException(nameof(studioPayment.ReceiptNo), "Property is required for class StudioPayment.");

        if (studioPayment.ReceivedByName == null)
            throw new ArgumentNullException(nameof(studioPayment.ReceivedByName), "Property is required for class StudioPayment.");

        if (studioPayment.Note == null)
            throw new ArgumentNullException(nameof(studioPayment.Note), "Property is required for class StudioPayment.");

        if (studioPayment.Offset == null)
            throw new ArgumentNullException(nameof(studioPayment.Offset), "Property is required for class StudioPayment.");

        // Keys are written in a fixed order that matches the names the Read switch expects, so
        // Read can read this output back.
        writer.WriteString("id", studioPayment.Id);
        // The Guid values use the Guid overload of WriteString, which writes them as JSON strings
        // that GetGuid in Read can parse again.
        writer.WriteString("orgId", studioPayment.OrgId);
        writer.WriteString("orgName", studioPayment.OrgName);
        writer.WriteString("kind", studioPayment.Kind);
        writer.WriteString("method", studioPayment.Method);
        writer.WriteString("methodLabel", studioPayment.MethodLabel);
        writer.WriteString("amount", studioPayment.Amount);
        writer.WriteString("reference", studioPayment.Reference);
        writer.WriteString("receiptNo", studioPayment.ReceiptNo);
        writer.WriteString("receivedBy", studioPayment.ReceivedBy);
        writer.WriteString("receivedByName", studioPayment.ReceivedByName);
        // The pattern writes a four-digit year, a two-digit month and a two-digit day joined by
        // literal dashes. The invariant culture means the current culture cannot change the digits
        // or the calendar.
        writer.WriteString("receivedOn", studioPayment.ReceivedOn.ToString(ReceivedOnFormat, System.Globalization.CultureInfo.InvariantCulture));
        writer.WriteString("note", studioPayment.Note);
        // The pattern writes the date, a literal T, the time with seven fractional-second digits
        // and the offset from K. Since the private setter is never called in this class, the
        // pattern stays fixed for every converter instance.
        writer.WriteString("createdAt", studioPayment.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        writer.WriteString("offset", studioPayment.Offset);
        // Each of the four nullable properties is always written, using an explicit JSON null when
        // it has no value. Read's required checks depend on this, since they reject an object
        // where any of these keys is missing.
        if (studioPayment.CodeId != null)
            writer.WriteString("codeId", studioPayment.CodeId.Value);
        else
            writer.WriteNull("codeId");

        if (studioPayment.OrderId != null)
            writer.WriteString("orderId", studioPayment.OrderId.Value);
        else
            writer.WriteNull("orderId");

        if (studioPayment.RefundOf != null)
            writer.WriteString("refundOf", studioPayment.RefundOf.Value);
        else
            writer.WriteNull("refundOf");

        // refundOfNo is a string rather than a Guid, so it is written directly without taking
        // .Value.
        if (studioPayment.RefundOfNo != null)
            writer.WriteString("refundOfNo", studioPayment.RefundOfNo);
        else
            writer.WriteNull("refundOfNo");
    }
}
