/*
 * Converts CpFinalAccount to and from JSON with System.Text.Json, and enforces which members must
 * appear and which may be null. Read walks the top-level properties of one object and stores each
 * recognised value in an Option, so a missing key can be told apart from one given as null. It
 * then checks presence and nullability in two separate passes before it calls the CpFinalAccount
 * constructor. Write opens and closes the object and leaves the members to WriteProperties, which
 * rejects null required members before writing anything and writes optional members only when
 * their Option is set. The two date formats are used only when writing.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="CpFinalAccount" />
/// </summary>
public class CpFinalAccountJsonConverter : JsonConverter<CpFinalAccount>
{
    /// <summary>
    /// The format to use to serialize EngineerSignedAt.
    /// </summary>
    public string EngineerSignedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// The format to use to serialize OwnerSignedAt.
    /// </summary>
    public string OwnerSignedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns a CpFinalAccount from the Json object.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override CpFinalAccount Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The loop uses it to find the matching end token and to pick
        // out only the properties that belong directly to this object, so keys inside nested
        // values are not mistaken for top-level ones.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must sit on the opening token when Read is called; any other token, including
        // a JSON null, ends in a JsonException. An opening array is also accepted, but an array
        // holds no property names at the next depth, so nothing is collected and the presence
        // checks below then throw.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // Remembered so the loop knows whether EndObject or EndArray closes the value.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every member starts as a default, unset Option. A case below sets it only when its key
        // is read, and the IsSet checks after the loop rely on that.
        Option<bool?> prepared = default;
        Option<string?> totalCost = default;
        Option<string?> totalFee = default;
        Option<string?> credits = default;
        Option<string?> ownerDirect = default;
        Option<string?> advances = default;
        Option<string?> feePayments = default;
        Option<string?> otherFunding = default;
        Option<string?> ownerLiability = default;
        Option<string?> balance = default;
        Option<string?> balanceText = default;
        Option<int?> statementsApproved = default;
        Option<List<CpHandoverItem>?> handoverItems = default;
        Option<List<string>?> blockers = default;
        Option<bool?> closed = default;
        Option<CpAllowed?> allowed = default;
        Option<string?> id = default;
        Option<CpFinalStatus?> status = default;
        Option<int?> pendingLines = default;
        Option<string?> pendingCost = default;
        Option<string?> totalFeeAll = default;
        Option<string?> ownerLiabilityAll = default;
        Option<string?> balanceAll = default;
        Option<string?> balanceAllText = default;
        Option<DateTimeOffset?> engineerSignedAt = default;
        Option<string?> engineerSignedBy = default;
        Option<DateTimeOffset?> ownerSignedAt = default;
        Option<string?> ownerSignedBy = default;

        // Each Read advances one token. The loop ends at the matching end token or when the input
        // runs out.
        while (utf8JsonReader.Read())
        {
            // Only an EndObject at the starting depth closes this object; EndObject tokens of
            // nested objects sit deeper and are passed over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // A key directly inside this object sits one level deeper than its opening brace. For
            // example, the brace is at depth 0 and its own keys are at depth 1, while a key inside
            // an object nested under an unrecognised property is at depth 2 and is skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token, so each case below starts on the value. For objects
                // and arrays this is the opening token that JsonSerializer.Deserialize expects.
                utf8JsonReader.Read();

                // Keys are matched exactly and case-sensitively. If a key appears twice, the later
                // value replaces the earlier one, because each case just reassigns its Option.
                switch (propertyName)
                {
                    case "prepared":
                        // A JSON null is kept as a null inside a set Option so that the
                        // nullability pass can report it. Any other non-boolean token makes
                        // GetBoolean throw.
                        prepared = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "totalCost":
                        // GetString returns null for a JSON null token, so a null value still
                        // marks the Option as set and is caught later. A number or boolean token
                        // makes GetString throw instead of being converted to text.
                        totalCost = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "totalFee":
                        totalFee = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "credits":
                        credits = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "ownerDirect":
                        ownerDirect = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "advances":
                        advances = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "feePayments":
                        feePayments = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "otherFunding":
                        otherFunding = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "ownerLiability":
                        ownerLiability = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "balance":
                        balance = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "balanceText":
                        balanceText = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "statementsApproved":
                        // GetInt32 throws if the number has a fractional part or lies outside the
                        // Int32 range.
                        statementsApproved = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "handoverItems":
                        // Deserialize consumes the whole array and leaves the reader on its
                        // closing token, so the loop resumes after it. Elements are converted
                        // according to the supplied options.
                        handoverItems = new Option<List<CpHandoverItem>?>(JsonSerializer.Deserialize<List<CpHandoverItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "blockers":
                        blockers = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "closed":
                        closed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "allowed":
                        // Objects and enums go through JsonSerializer with the same options, so
                        // any converters those options register for CpAllowed and CpFinalStatus
                        // apply here.
                        allowed = new Option<CpAllowed?>(JsonSerializer.Deserialize<CpAllowed?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "id":
                        // Id must be present but is not checked for null, so a JSON null id is
                        // accepted.
                        id = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "status":
                        status = new Option<CpFinalStatus?>(JsonSerializer.Deserialize<CpFinalStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // PendingLines and the keys after it up to balanceAllText are optional. They
                    // have no presence check, only a check that they are not null when given.
                    case "pendingLines":
                        pendingLines = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "pendingCost":
                        pendingCost = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "totalFeeAll":
                        totalFeeAll = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "ownerLiabilityAll":
                        ownerLiabilityAll = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "balanceAll":
                        balanceAll = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "balanceAllText":
                        balanceAllText = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "engineerSignedAt":
                        // Parsing here does not use EngineerSignedAtFormat; it follows whatever
                        // DateTimeOffset handling the options provide.
                        engineerSignedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "engineerSignedBy":
                        engineerSignedBy = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "ownerSignedAt":
                        ownerSignedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "ownerSignedBy":
                        ownerSignedBy = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unknown keys are ignored. Their value is left for the loop, and any nested
                    // content sits too deep to be read as a property of this object.
                    default:
                        break;
                }
            }
        }

        // Presence pass: every required key must have appeared, even with a null value. This pass
        // runs before the null pass, so if closed is missing and totalCost is given as null, the
        // error names closed. Failures here are ArgumentException, not JsonException.
        if (!prepared.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(prepared));

        if (!totalCost.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(totalCost));

        if (!totalFee.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(totalFee));

        if (!credits.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(credits));

        if (!ownerDirect.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(ownerDirect));

        if (!advances.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(advances));

        if (!feePayments.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(feePayments));

        if (!otherFunding.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(otherFunding));

        if (!ownerLiability.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(ownerLiability));

        if (!balance.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(balance));

        if (!balanceText.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(balanceText));

        if (!statementsApproved.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(statementsApproved));

        if (!handoverItems.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(handoverItems));

        if (!blockers.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(blockers));

        if (!closed.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(closed));

        if (!allowed.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(allowed));

        if (!id.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(id));

        if (!status.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(status));

        // The signature keys and status must be present but may carry null. The writer always
        // emits these keys, as null when empty, so its output passes this check when read back.
        if (!engineerSignedAt.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(engineerSignedAt));

        if (!engineerSignedBy.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(engineerSignedBy));

        if (!ownerSignedAt.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(ownerSignedAt));

        if (!ownerSignedBy.IsSet)
            throw new ArgumentException("Property is required for class CpFinalAccount.", nameof(ownerSignedBy));

        // Null pass: a key given as JSON null fails here for every member that may not be null,
        // including the optional members when they are present.
        if (prepared.IsSet && prepared.Value == null)
            throw new ArgumentNullException(nameof(prepared), "Property is not nullable for class CpFinalAccount.");

        if (totalCost.IsSet && totalCost.Value == null)
            throw new ArgumentNullException(nameof(totalCost), "Property is not nullable for class CpFinalAccount.");

        if (totalFee.IsSet && totalFee.Value == null)
            throw new ArgumentNullException(nameof(totalFee), "Property is not nullable for class CpFinalAccount.");

        if (credits.IsSet && credits.Value == null)
            throw new ArgumentNullException(nameof(credits), "Property is not nullable for class CpFinalAccount.");

        if (ownerDirect.IsSet && ownerDirect.Value == null)
            throw new ArgumentNullException(nameof(ownerDirect), "Property is not nullable for class CpFinalAccount.");

        if (advances.IsSet && advances.Value == null)
            throw new ArgumentNullException(nameof(advances), "Property is not nullable for class CpFinalAccount.");

        if (feePayments.IsSet && feePayments.Value == null)
            throw new ArgumentNullException(nameof(feePayments), "Property is not nullable for class CpFinalAccount.");

        if (otherFunding.IsSet && otherFunding.Value == null)
            throw new ArgumentNullException(nameof(otherFunding), "Property is not nullable for class CpFinalAccount.");

        if (ownerLiability.IsSet && ownerLiability.Value == null)
            throw new ArgumentNullException(nameof(ownerLiability), "Property is not nullable for class CpFinalAccount.");

        if (balance.IsSet && balance.Value == null)
            throw new ArgumentNullException(nameof(balance), "Property is not nullable for class CpFinalAccount.");

        if (balanceText.IsSet && balanceText.Value == null)
            throw new ArgumentNullException(nameof(balanceText), "Property is not nullable for class CpFinalAccount.");

        if (statementsApproved.IsSet && statementsApproved.Value == null)
            throw new ArgumentNullException(nameof(statementsApproved), "Property is not nullable for class CpFinalAccount.");

        if (handoverItems.IsSet && handoverItems.Value == null)
            throw new ArgumentNullException(nameof(handoverItems), "Property is not nullable for class CpFinalAccount.");

        if (blockers.IsSet && blockers.Value == null)
            throw new ArgumentNullException(nameof(blockers), "Property is not nullable for class CpFinalAccount.");

        if (closed.IsSet && closed.Value == null)
            throw new ArgumentNullException(nameof(closed), "Property is not nullable for class CpFinalAccount.");

        if (allowed.IsSet && allowed.Value == null)
            throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class CpFinalAccount.");

        // For the optional members an absent key is accepted; only an explicit null is rejected.
        if (pendingLines.IsSet && pendingLines.Value == null)
            throw new ArgumentNullException(nameof(pendingLines), "Property is not nullable for class CpFinalAccount.");

        if (pendingCost.IsSet && pendingCost.Value == null)
            throw new ArgumentNullException(nameof(pendingCost), "Property is not nullable for class CpFinalAccount.");

        if (totalFeeAll.IsSet && totalFeeAll.Value == null)
            throw new ArgumentNullException(nameof(totalFeeAll), "Property is not nullable for class CpFinalAccount.");

        if (ownerLiabilityAll.IsSet && ownerLiabilityAll.Value == null)
            throw new ArgumentNullException(nameof(ownerLiabilityAll), "Property is not nullable for class CpFinalAccount.");

        if (balanceAll.IsSet && balanceAll.Value == null)
            throw new ArgumentNullException(nameof(balanceAll), "Property is not nullable for class CpFinalAccount.");

        if (balanceAllText.IsSet && balanceAllText.Value == null)
            throw new ArgumentNullException(nameof(balanceAllText), "Property is not nullable for class CpFinalAccount.");

        // Value types are unwrapped twice, once out of the Option and once out of the Nullable,
        // and the checks above guarantee both hold a value. The optional members are passed as
        // Option so the object remembers whether they were given, which decides whether the writer
        // emits them. The nullable members are passed as plain values.
        return new CpFinalAccount(prepared.Value!.Value!, totalCost.Value!, totalFee.Value!, credits.Value!, ownerDirect.Value!, advances.Value!, feePayments.Value!, otherFunding.Value!, ownerLiability.Value!, balance.Value!, balanceText.Value!, statementsApproved.Value!.Value!, handoverItems.Value!, blockers.Value!, closed.Value!.Value!, allowed.Value!, id.Value!, status.Value!, pendingLines, pendingCost, totalFeeAll, ownerLiabilityAll, balanceAll, balanceAllText, engineerSignedAt.Value, engineerSignedBy.Value, ownerSignedAt.Value, ownerSignedBy.Value);
    }

    /// <summary>
    /// Serializes a CpFinalAccount.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpFinalAccount"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, CpFinalAccount cpFinalAccount, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write produces a complete object. WriteProperties emits only the members, so anyone
        // calling it directly must already have an object open.
        writer.WriteStartObject();

        WriteProperties(writer, cpFinalAccount, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of CpFinalAccount.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpFinalAccount"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, CpFinalAccount cpFinalAccount, JsonSerializerOptions jsonSerializerOptions)
    {
        // Every required reference member is checked before the first property is written. A
        // failure therefore leaves none of this object's properties in the writer, although Write
        // has already written the opening brace.
        if (cpFinalAccount.TotalCost == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.TotalCost), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.TotalFee == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.TotalFee), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.Credits == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.Credits), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.OwnerDirect == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.OwnerDirect), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.Advances == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.Advances), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.FeePayments == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.FeePayments), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.OtherFunding == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.OtherFunding), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.OwnerLiability == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.OwnerLiability), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.Balance == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.Balance), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.BalanceText == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.BalanceText), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.HandoverItems == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.HandoverItems), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.Blockers == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.Blockers), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.Allowed == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.Allowed), "Property is required for class CpFinalAccount.");

        // Optional strings are rejected only when their Option is set with a null value; unset
        // ones pass.
        if (cpFinalAccount.PendingCostOption.IsSet && cpFinalAccount.PendingCost == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.PendingCost), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.TotalFeeAllOption.IsSet && cpFinalAccount.TotalFeeAll == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.TotalFeeAll), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.OwnerLiabilityAllOption.IsSet && cpFinalAccount.OwnerLiabilityAll == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.OwnerLiabilityAll), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.BalanceAllOption.IsSet && cpFinalAccount.BalanceAll == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.BalanceAll), "Property is required for class CpFinalAccount.");

        if (cpFinalAccount.BalanceAllTextOption.IsSet && cpFinalAccount.BalanceAllText == null)
            throw new ArgumentNullException(nameof(cpFinalAccount.BalanceAllText), "Property is required for class CpFinalAccount.");

        // Prepared, StatementsApproved and Closed are value types, so they need no null check and
        // are always written.
        writer.WriteBoolean("prepared", cpFinalAccount.Prepared);

        // Members are written in a fixed order that does not depend on the order in which Read
        // found them.
        writer.WriteString("totalCost", cpFinalAccount.TotalCost);

        writer.WriteString("totalFee", cpFinalAccount.TotalFee);

        writer.WriteString("credits", cpFinalAccount.Credits);

        writer.WriteString("ownerDirect", cpFinalAccount.OwnerDirect);

        writer.WriteString("advances", cpFinalAccount.Advances);

        writer.WriteString("feePayments", cpFinalAccount.FeePayments);

        writer.WriteString("otherFunding", cpFinalAccount.OtherFunding);

        writer.WriteString("ownerLiability", cpFinalAccount.OwnerLiability);

        writer.WriteString("balance", cpFinalAccount.Balance);

        writer.WriteString("balanceText", cpFinalAccount.BalanceText);

        writer.WriteNumber("statementsApproved", cpFinalAccount.StatementsApproved);

        // The lists and the allowed object go through JsonSerializer with the caller's options, so
        // their elements use the same converters that Read uses.
        writer.WritePropertyName("handoverItems");
        JsonSerializer.Serialize(writer, cpFinalAccount.HandoverItems, jsonSerializerOptions);
        writer.WritePropertyName("blockers");
        JsonSerializer.Serialize(writer, cpFinalAccount.Blockers, jsonSerializerOptions);
        writer.WriteBoolean("closed", cpFinalAccount.Closed);

        writer.WritePropertyName("allowed");
        JsonSerializer.Serialize(writer, cpFinalAccount.Allowed, jsonSerializerOptions);
        // Id is written as an explicit null instead of being left out, because Read requires the
        // key to be present.
        if (cpFinalAccount.Id != null)
            writer.WriteString("id", cpFinalAccount.Id);
        else
            writer.WriteNull("id");

        // CpFinalStatusValueConverter turns the status into its JSON string. If there is no
        // status, or the converter returns null, the key is still written, as null.
        if (cpFinalAccount.Status.HasValue)
        {
            string? statusRawValue = CpFinalStatusValueConverter.ToJsonValue(cpFinalAccount.Status.Value);
            if (statusRawValue != null)
                writer.WriteString("status", statusRawValue);
            else
                writer.WriteNull("status");
        }
        else
            writer.WriteNull("status");

        // Optional members are written only when their Option is set. An unset member is left out
        // entirely, which Read accepts because these keys have no presence check.
        if (cpFinalAccount.PendingLinesOption.IsSet)
            writer.WriteNumber("pendingLines", cpFinalAccount.PendingLinesOption.Value!.Value);

        if (cpFinalAccount.PendingCostOption.IsSet)
            writer.WriteString("pendingCost", cpFinalAccount.PendingCost);

        if (cpFinalAccount.TotalFeeAllOption.IsSet)
            writer.WriteString("totalFeeAll", cpFinalAccount.TotalFeeAll);

        if (cpFinalAccount.OwnerLiabilityAllOption.IsSet)
            writer.WriteString("ownerLiabilityAll", cpFinalAccount.OwnerLiabilityAll);

        if (cpFinalAccount.BalanceAllOption.IsSet)
            writer.WriteString("balanceAll", cpFinalAccount.BalanceAll);

        if (cpFinalAccount.BalanceAllTextOption.IsSet)
            writer.WriteString("balanceAllText", cpFinalAccount.BalanceAllText);

        // Dates use a round-trip pattern with seven fractional-second digits and the offset from
        // K. The invariant culture keeps the output the same whatever the machine's locale.
        if (cpFinalAccount.EngineerSignedAt.HasValue)
            writer.WriteString("engineerSignedAt", cpFinalAccount.EngineerSignedAt.Value.ToString(EngineerSignedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        else
            writer.WriteNull("engineerSignedAt");

        // The signer names follow the same rule as the dates: null is written when a name is
        // absent, so the key is always there for Read's presence check.
        if (cpFinalAccount.EngineerSignedBy != null)
            writer.WriteString("engineerSignedBy", cpFinalAccount.EngineerSignedBy);
        else
            writer.WriteNull("engineerSignedBy");

        if (cpFinalAccount.OwnerSignedAt.HasValue)
            writer.WriteString("ownerSignedAt", cpFinalAccount.OwnerSignedAt.Value.ToString(OwnerSignedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        else
            writer.WriteNull("ownerSignedAt");

        // This is the last member written; Write adds the closing brace after WriteProperties
        // returns.
        if (cpFinalAccount.OwnerSignedBy != null)
            writer.WriteString("ownerSignedBy", cpFinalAccount.OwnerSignedBy);
        else
            writer.WriteNull("ownerSignedBy");
    }
}
