/*
 * Models a receipt record whose amount and offset travel as strings made of an optional minus sign
 * and digits, with a System.Text.Json converter that enforces which keys must appear and which may
 * be null. Read collects every known key into a Client.Option. It then checks presence for every
 * key except lines, and nullness for every key except refundOf and refundOfNo, before calling the
 * constructor. Write delegates to WriteProperties, which rejects null non-nullable strings and
 * then writes each key, emitting explicit nulls for the two refund keys and omitting lines when it
 * was never set. Validate separately checks the digit pattern of Amount and Offset.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// Lines is the only member whose presence is tracked apart from its value, through LinesOption;
/// every other member is a plain property.
/// </summary>
public class BillingReceipt : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BillingReceipt" /> class.
    /// </summary>
    /// <param name="id">id (required).</param>
    /// <param name="kind">kind (required).</param>
    /// <param name="kindLabel">kindLabel (required).</param>
    /// <param name="method">method (required).</param>
    /// <param name="methodLabel">methodLabel (required).</param>
    /// <param name="amount">amount (required).</param>
    /// <param name="reference">reference (required).</param>
    /// <param name="receiptNo">receiptNo (required).</param>
    /// <param name="receivedOn">receivedOn (required).</param>
    /// <param name="createdAt">createdAt (required).</param>
    /// <param name="offset">offset (required).</param>
    /// <param name="refundOf">refundOf (required).</param>
    /// <param name="refundOfNo">refundOfNo (required).</param>
    /// <param name="lines">lines.</param>
    [JsonConstructor]
    public BillingReceipt(Guid id, string kind, string kindLabel, string method, string methodLabel, string amount, string reference, string receiptNo, DateOnly receivedOn, DateTimeOffset createdAt, string offset, Guid? refundOf = default, string refundOfNo = default, Client.Option<List<BillingLine>> lines = default)
    {
        Id = id;
        Kind = kind;
        KindLabel = kindLabel;
        Method = method;
        MethodLabel = methodLabel;
        Amount = amount;
        Reference = reference;
        ReceiptNo = receiptNo;
        ReceivedOn = receivedOn;
        CreatedAt = createdAt;
        Offset = offset;
        RefundOf = refundOf;
        RefundOfNo = refundOfNo;
        // The Option is stored as passed, so an instance built without lines keeps LinesOption
        // unset and WriteProperties leaves the key out; assigning Lines later, even to null, marks
        // it set.
        LinesOption = lines;
    }
    
    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or Sets Kind
    /// </summary>
    [JsonPropertyName("kind")]
    public string Kind { get; set; }

    /// <summary>
    /// Gets or Sets KindLabel
    /// </summary>
    [JsonPropertyName("kindLabel")]
    public string KindLabel { get; set; }

    /// <summary>
    /// Gets or Sets Method
    /// </summary>
    [JsonPropertyName("method")]
    public string Method { get; set; }

    /// <summary>
    /// Gets or Sets MethodLabel
    /// </summary>
    [JsonPropertyName("methodLabel")]
    public string MethodLabel { get; set; }

    /// <summary>
    /// Gets or Sets Amount
    /// </summary>
    [JsonPropertyName("amount")]
    public string Amount { get; set; }

    /// <summary>
    /// Gets or Sets Reference
    /// </summary>
    [JsonPropertyName("reference")]
    public string Reference { get; set; }

    /// <summary>
    /// Gets or Sets ReceiptNo
    /// </summary>
    [JsonPropertyName("receiptNo")]
    public string ReceiptNo { get; set; }

    /// <summary>
    /// Gets or Sets ReceivedOn
    /// </summary>
    [JsonPropertyName("receivedOn")]
    public DateOnly ReceivedOn { get; set; }

    /// <summary>
    /// Gets or Sets CreatedAt
    /// </summary>
    [JsonPropertyName("createdAt")]
    public DateTimeOffset CreatedAt { get; set; }

    /// <summary>
    /// Gets or Sets Offset
    /// </summary>
    [JsonPropertyName("offset")]
    public string Offset { get; set; }

    /// <summary>
    /// Gets or Sets RefundOf
    /// </summary>
    [JsonPropertyName("refundOf")]
    public Guid? RefundOf { get; set; }

    /// <summary>
    /// Gets or Sets RefundOfNo
    /// </summary>
    [JsonPropertyName("refundOfNo")]
    public string RefundOfNo { get; set; }

    /// <summary>
    /// Used to track the state of Lines
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Client.Option<List<BillingLine>> LinesOption { get; private set; }

    /// <summary>
    /// Gets or Sets Lines
    /// </summary>
    [JsonPropertyName("lines")]
    public List<BillingLine> Lines { get { return this.LinesOption.Value; } set { this.LinesOption = new Client.Option<List<BillingLine>>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Builds a multi-line debug text with one indented line per member; a null RefundOf or
        // Lines appends nothing after its label, and a list shows its type name rather than its
        // items.
        StringBuilder sb = new StringBuilder();
        sb.Append("class BillingReceipt {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  KindLabel: ").Append(KindLabel).Append("\n");
        sb.Append("  Method: ").Append(Method).Append("\n");
        sb.Append("  MethodLabel: ").Append(MethodLabel).Append("\n");
        sb.Append("  Amount: ").Append(Amount).Append("\n");
        sb.Append("  Reference: ").Append(Reference).Append("\n");
        sb.Append("  ReceiptNo: ").Append(ReceiptNo).Append("\n");
        // ReceivedOn and CreatedAt are formatted here by their default ToString under the current
        // culture, not with the invariant formats the converter writes.
        sb.Append("  ReceivedOn: ").Append(ReceivedOn).Append("\n");
        sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
        sb.Append("  Offset: ").Append(Offset).Append("\n");
        sb.Append("  RefundOf: ").Append(RefundOf).Append("\n");
        sb.Append("  RefundOfNo: ").Append(RefundOfNo).Append("\n");
        sb.Append("  Lines: ").Append(Lines).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Amount (string) pattern
        if (Amount != null)
        {
            // The pattern accepts an optional leading minus followed by one or more digits:
            // "-1250" and "0" pass, while "12.50" and "+5" fail. A null Amount skips the check and
            // is reported nothing here; null is rejected by the converter instead.
            Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexAmount.Match(this.Amount).Success)
            {
                // The message embeds the pattern text, and the member name lets callers attach the
                // error to Amount.
                yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }
        }

        // Offset (string) pattern
        if (Offset != null)
        {
            // Offset uses the same signed-integer pattern as Amount; when both fail, the
            // enumerator yields two results, Amount's first.
            Regex regexOffset = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexOffset.Match(this.Offset).Success)
            {
                yield return new ValidationResult("Invalid value for Offset, must match a pattern of " + regexOffset, new [] { "Offset" });
            }
        }
    }
}

/// <summary>
/// A Json converter for type <see cref="BillingReceipt" />
/// </summary>
public class BillingReceiptJsonConverter : JsonConverter<BillingReceipt>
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
    /// Returns a BillingReceiptJsonConverter
    /// </summary>
    public BillingReceiptJsonConverter()
    {
    }

    /// <summary>
    /// Deserializes json to <see cref="BillingReceipt" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override BillingReceipt Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The opening token's depth lets the loop find its own closing token and tell this
        // object's keys from those inside nested values such as lines.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Read must start on the opening token; anything else fails at once with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // Remembering the starting token means only the matching end token, at the same depth,
        // stops the loop.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every key starts unassigned; value types are held as nullable so a JSON null can be
        // recorded here and then accepted or rejected by the checks after the loop.
        Client.Option<Guid?> id = default;
        Client.Option<string?> kind = default;
        Client.Option<string?> kindLabel = default;
        Client.Option<string?> method = default;
        Client.Option<string?> methodLabel = default;
        Client.Option<string?> amount = default;
        Client.Option<string?> reference = default;
        Client.Option<string?> receiptNo = default;
        Client.Option<DateOnly?> receivedOn = default;
        Client.Option<DateTimeOffset?> createdAt = default;
        Client.Option<string?> offset = default;
        Client.Option<Guid?> refundOf = default;
        Client.Option<string?> refundOfNo = default;
        Client.Option<List<BillingLine>?> lines = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only keys one level below the starting token are matched; with the object at depth
            // 0, an "id" inside an unknown nested object sits at depth 2 and cannot overwrite the
            // receipt's id.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves the reader from the key onto its value before the switch reads it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // A JSON null becomes a set-but-null value that the nullness check rejects
                        // later; a string not in a Guid form makes GetGuid throw.
                        id = new Client.Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?) null : utf8JsonReader.GetGuid());
                        break;
                    case "kind":
                        // GetString returns null for a JSON null, and the ! only silences the
                        // compiler, so a null kind is recorded here and rejected by the nullness
                        // check; a number or boolean makes GetString throw.
                        kind = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "kindLabel":
                        kindLabel = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "method":
                        method = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "methodLabel":
                        methodLabel = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "amount":
                        amount = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "reference":
                        reference = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "receiptNo":
                        receiptNo = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "receivedOn":
                        // The date is parsed by JsonSerializer with the caller's options, not with
                        // ReceivedOnFormat, which only the writer uses; a JSON null fails inside
                        // Deserialize because the target is the non-nullable DateOnly.
                        receivedOn = new Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "createdAt":
                        createdAt = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "offset":
                        offset = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "refundOf":
                        // refundOf accepts null, and unlike id it has no nullness check below, so
                        // a null refund reference reaches the constructor.
                        refundOf = new Client.Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?) null : utf8JsonReader.GetGuid());
                        break;
                    case "refundOfNo":
                        // A JSON null here stays a null string; refundOfNo only has to be present.
                        refundOfNo = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "lines":
                        // Deserialize consumes the whole array and leaves the reader on its end
                        // token, so the loop resumes after it; a JSON null gives a set-but-null
                        // Option that the check below rejects.
                        lines = new Client.Option<List<BillingLine>?>(JsonSerializer.Deserialize<List<BillingLine>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unknown keys are skipped; tokens inside their nested values never pass the
                    // depth test.
                    default:
                        break;
                }
            }
        }

        // Every presence check runs before any nullness check, so a body that lacks id and has a
        // null kind fails on id first.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(id));

        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(kind));

        if (!kindLabel.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(kindLabel));

        if (!method.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(method));

        if (!methodLabel.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(methodLabel));

        if (!amount.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(amount));

        if (!reference.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(reference));

        if (!receiptNo.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(receiptNo));

        if (!receivedOn.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(receivedOn));

        if (!createdAt.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(createdAt));

        if (!offset.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(offset));

        // refundOf and refundOfNo must appear as keys even when null; Write keeps to this by
        // emitting explicit nulls for them.
        if (!refundOf.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(refundOf));

        if (!refundOfNo.IsSet)
            throw new ArgumentException("Property is required for class BillingReceipt.", nameof(refundOfNo));

        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class BillingReceipt.");

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class BillingReceipt.");

        if (kindLabel.IsSet && kindLabel.Value == null)
            throw new ArgumentNullException(nameof(kindLabel), "Property is not nullable for class BillingReceipt.");

        if (method.IsSet && method.Value == null)
            throw new ArgumentNullException(nameof(method), "Property is not nullable for class BillingReceipt.");

        if (methodLabel.IsSet && methodLabel.Value == null)
            throw new ArgumentNullException(nameof(methodLabel), "Property is not nullable for class BillingReceipt.");

        if (amount.IsSet && amount.Value == null)
            throw new ArgumentNullException(nameof(amount), "Property is not nullable for class BillingReceipt.");

        if (reference.IsSet && reference.Value == null)
            throw new ArgumentNullException(nameof(reference), "Property is not nullable for class BillingReceipt.");

        if (receiptNo.IsSet && receiptNo.Value == null)
            throw new ArgumentNullException(nameof(receiptNo), "Property is not nullable for class BillingReceipt.");

        if (receivedOn.IsSet && receivedOn.Value == null)
            throw new ArgumentNullException(nameof(receivedOn), "Property is not nullable for class BillingReceipt.");

        if (createdAt.IsSet && createdAt.Value == null)
            throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class BillingReceipt.");

        if (offset.IsSet && offset.Value == null)
            throw new ArgumentNullException(nameof(offset), "Property is not nullable for class BillingReceipt.");

        // lines may be absent, but when present it must be an array rather than null.
        if (lines.IsSet && lines.Value == null)
            throw new ArgumentNullException(nameof(lines), "Property is not nullable for class BillingReceipt.");

        // The ! operators only silence the compiler after the checks above; lines is passed as the
        // Option itself, so whether the key was present carries into LinesOption.
        return new BillingReceipt(id.Value!.Value!, kind.Value!, kindLabel.Value!, method.Value!, methodLabel.Value!, amount.Value!, reference.Value!, receiptNo.Value!, receivedOn.Value!.Value!, createdAt.Value!.Value!, offset.Value!, refundOf.Value, refundOfNo.Value!, lines);
    }

    /// <summary>
    /// Serializes a <see cref="BillingReceipt" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="billingReceipt"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, BillingReceipt billingReceipt, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write adds the object braces; WriteProperties on its own can write these keys into an
        // object the caller has already opened.
        writer.WriteStartObject();
        WriteProperties(writer, billingReceipt, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="BillingReceipt" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="billingReceipt"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, BillingReceipt billingReceipt, JsonSerializerOptions jsonSerializerOptions)
    {
        // All checks run before the first key is written, so a failure throws with no receipt keys
        // emitted.
        if (billingReceipt.Kind == null)
            throw new ArgumentNullException(nameof(billingReceipt.Kind), "Property is required for class BillingReceipt.");

        if (billingReceipt.KindLabel == null)
            throw new ArgumentNullException(nameof(billingReceipt.KindLabel), "Property is required for class BillingReceipt.");

        if (billingReceipt.Method == null)
            throw new ArgumentNullException(nameof(billingReceipt.Method), "Property is required for class BillingReceipt.");

        if (billingReceipt.MethodLabel == null)
            throw new ArgumentNullException(nameof(billingReceipt.MethodLabel), "Property is required for class BillingReceipt.");

        if (billingReceipt.Amount == null)
            throw new ArgumentNullException(nameof(billingReceipt.Amount), "Property is required for class BillingReceipt.");

        if (billingReceipt.Reference == null)
            throw new ArgumentNullException(nameof(billingReceipt.Reference), "Property is required for class BillingReceipt.");

        if (billingReceipt.ReceiptNo == null)
            throw new ArgumentNullException(nameof(billingReceipt.ReceiptNo), "Property is required for class BillingReceipt.");

        if (billingReceipt.Offset == null)
            throw new ArgumentNullException(nameof(billingReceipt.Offset), "Property is required for class BillingReceipt.");

        // Lines is only required to be non-null when LinesOption is set; setting Lines to null
        // marks it set and so fails here.
        if (billingReceipt.LinesOption.IsSet && billingReceipt.Lines == null)
            throw new ArgumentNullException(nameof(billingReceipt.Lines), "Property is required for class BillingReceipt.");

        writer.WriteString("id", billingReceipt.Id);

        writer.WriteString("kind", billingReceipt.Kind);

        writer.WriteString("kindLabel", billingReceipt.KindLabel);

        writer.WriteString("method", billingReceipt.Method);

        writer.WriteString("methodLabel", billingReceipt.MethodLabel);

        writer.WriteString("amount", billingReceipt.Amount);

        writer.WriteString("reference", billingReceipt.Reference);

        writer.WriteString("receiptNo", billingReceipt.ReceiptNo);

        // Writes a four-digit year, month and day joined by hyphens under the invariant culture,
        // so the result does not depend on the machine's culture or calendar.
        writer.WriteString("receivedOn", billingReceipt.ReceivedOn.ToString(ReceivedOnFormat, System.Globalization.CultureInfo.InvariantCulture));

        // CreatedAt gets seconds plus seven fractional digits and its offset from K, such as
        // "+02:00"; the quoted separators keep culture-specific separators out.
        writer.WriteString("createdAt", billingReceipt.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

        writer.WriteString("offset", billingReceipt.Offset);

        // The refund keys are written as explicit nulls instead of being left out, because Read
        // requires both keys to be present.
        if (billingReceipt.RefundOf != null)
            writer.WriteString("refundOf", billingReceipt.RefundOf.Value);
        else
            writer.WriteNull("refundOf");

        if (billingReceipt.RefundOfNo != null)
            writer.WriteString("refundOfNo", billingReceipt.RefundOfNo);
        else
            writer.WriteNull("refundOfNo");

        // lines is written only when set, which matches Read treating the key as optional; an
        // unset LinesOption yields an object without it.
        if (billingReceipt.LinesOption.IsSet)
        {
            writer.WritePropertyName("lines");
            JsonSerializer.Serialize(writer, billingReceipt.Lines, jsonSerializerOptions);
        }
    }
}
