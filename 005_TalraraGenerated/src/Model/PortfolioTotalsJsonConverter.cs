/*
 * Converts PortfolioTotals to and from JSON with System.Text.Json by walking the reader token by
 * token and writing properties in a fixed order. Read stores each recognised property in an
 * Option, which keeps an absent property distinct from one present as null. It then rejects
 * missing required properties, then rejects nulls, and passes the values to the PortfolioTotals
 * constructor. Write opens an object and hands off to WriteProperties, which validates the
 * required strings before writing anything. It emits the three optional properties only when their
 * Option is set. The NextPaymentDueFormat pattern is applied only when writing; Read passes the
 * date token to the serializer options.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

#nullable enable

/// <summary>
/// A Custom JSON converter for type <see cref="PortfolioTotals"/>
/// </summary>
public class PortfolioTotalsJsonConverter : JsonConverter<PortfolioTotals>
{
    /// <summary>
    /// Gets or sets the format to use when deserializing <see cref="global::System.DateOnly"/>.
    /// If not set, the format will be <code>yyyy'-'MM'-'dd</code>
    /// </summary>
    public string NextPaymentDueFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// The <see cref="JsonConverter"/> for type <see cref="PortfolioTotals"/>
    /// </summary>
    public PortfolioTotalsJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="PortfolioTotals"/>
    /// </summary>
    public override PortfolioTotals Read(ref Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token is the reference for every later check: this object's own
        // property names sit exactly one level deeper, and its closing token comes back to this
        // depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already be positioned on the opening token; any other token, such as a
        // bare string or null, is rejected with a JsonException before anything is consumed.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // Remembering whether an object or an array was opened decides which closing token ends
        // the loop.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each local starts as a default Option whose IsSet is false, so a property counts as
        // present only once its case below assigns it; a JSON null still sets the Option, with a
        // null value.
        Option<int?> projects = default;
        Option<string?> contractValue = default;
        Option<string?> effectiveValue = default;
        Option<string?> executedValue = default;
        Option<string?> certifiedValue = default;
        Option<string?> collected = default;
        Option<string?> outstanding = default;
        Option<string?> overdue = default;
        Option<string?> retentionHeld = default;
        Option<string?> advanceRecovered = default;
        Option<string?> actualCost = default;
        Option<string?> marginValue = default;
        Option<double?> marginPct = default;
        Option<global::System.DateOnly?> nextPaymentDue = default;
        Option<bool?> costKnown = default;
        Option<string?> costPlusSpent = default;
        Option<string?> costPlusFee = default;

        // Each Read advances one token, so the loop passes over nested values too; it stops at the
        // matching closing token or when the input runs out.
        while (utf8JsonReader.Read())
        {
            // The depth comparison keeps a nested object's end from closing this one: for a start
            // at depth 0, an inner object's EndObject is at depth 1 and is ignored, while the
            // outer one at depth 0 breaks.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names at depth currentDepth + 1 belong to this object, so property names inside
            // nested values are never mistaken for top-level ones.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the property name to its value token, which every case below reads
                // directly; names with no matching case fall through the switch, and their value
                // tokens are passed over by the outer loop.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "projects":
                        // A JSON null becomes a set Option holding null, which the not-nullable
                        // checks below reject. A non-integer number or a non-number token makes
                        // GetInt32 throw.
                        projects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "contractValue":
                        // GetString returns null for a JSON null token, and the null-forgiving
                        // operator only quiets the compiler, so a null still reaches the
                        // not-nullable check below. Non-string tokens such as numbers make
                        // GetString throw instead.
                        contractValue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "effectiveValue":
                        effectiveValue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "executedValue":
                        executedValue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "certifiedValue":
                        certifiedValue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "collected":
                        collected = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "outstanding":
                        outstanding = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "overdue":
                        overdue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "retentionHeld":
                        retentionHeld = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "advanceRecovered":
                        advanceRecovered = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "actualCost":
                        actualCost = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "marginValue":
                        marginValue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "marginPct":
                        // Same null handling as projects, but read as a double, so integral JSON
                        // numbers like 12 are accepted as 12.0.
                        marginPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "nextPaymentDue":
                        // The date is handed to the serializer with the caller's options, so its
                        // accepted text format comes from those options rather than from
                        // NextPaymentDueFormat. A JSON null yields a set Option holding null.
                        nextPaymentDue = new Option<global::System.DateOnly?>(JsonSerializer.Deserialize<global::System.DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "costKnown":
                        // GetBoolean accepts only the true and false tokens and throws on anything
                        // else.
                        costKnown = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "costPlusSpent":
                        costPlusSpent = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "costPlusFee":
                        costPlusFee = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                }
            }
        }

        // Presence is checked for every required property before any null check, so a payload
        // missing projects fails with an ArgumentException naming projects even if another
        // property is null. costKnown, costPlusSpent and costPlusFee are absent from this list and
        // may be omitted.
        if (!projects.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(projects));

        if (!contractValue.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(contractValue));

        if (!effectiveValue.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(effectiveValue));

        if (!executedValue.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(executedValue));

        if (!certifiedValue.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(certifiedValue));

        if (!collected.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(collected));

        if (!outstanding.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(outstanding));

        if (!overdue.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(overdue));

        if (!retentionHeld.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(retentionHeld));

        if (!advanceRecovered.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(advanceRecovered));

        if (!actualCost.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(actualCost));

        if (!marginValue.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(marginValue));

        if (!marginPct.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(marginPct));

        // nextPaymentDue has to be present but gets no null check below, so an explicit JSON null
        // is accepted and passed on as a null date.
        if (!nextPaymentDue.IsSet)
            throw new ArgumentException("Property is required for class PortfolioTotals.", nameof(nextPaymentDue));

        // The IsSet guard is redundant for the required properties, since missing ones have
        // already thrown, but it matters for the three optional ones below, which are checked only
        // when supplied.
        if (projects.IsSet && projects.Value == null)
            throw new ArgumentNullException(nameof(projects), "Property is not nullable for class PortfolioTotals.");

        if (contractValue.IsSet && contractValue.Value == null)
            throw new ArgumentNullException(nameof(contractValue), "Property is not nullable for class PortfolioTotals.");

        if (effectiveValue.IsSet && effectiveValue.Value == null)
            throw new ArgumentNullException(nameof(effectiveValue), "Property is not nullable for class PortfolioTotals.");

        if (executedValue.IsSet && executedValue.Value == null)
            throw new ArgumentNullException(nameof(executedValue), "Property is not nullable for class PortfolioTotals.");

        if (certifiedValue.IsSet && certifiedValue.Value == null)
            throw new ArgumentNullException(nameof(certifiedValue), "Property is not nullable for class PortfolioTotals.");

        if (collected.IsSet && collected.Value == null)
            throw new ArgumentNullException(nameof(collected), "Property is not nullable for class PortfolioTotals.");

        if (outstanding.IsSet && outstanding.Value == null)
            throw new ArgumentNullException(nameof(outstanding), "Property is not nullable for class PortfolioTotals.");

        if (overdue.IsSet && overdue.Value == null)
            throw new ArgumentNullException(nameof(overdue), "Property is not nullable for class PortfolioTotals.");

        if (retentionHeld.IsSet && retentionHeld.Value == null)
            throw new ArgumentNullException(nameof(retentionHeld), "Property is not nullable for class PortfolioTotals.");

        if (advanceRecovered.IsSet && advanceRecovered.Value == null)
            throw new ArgumentNullException(nameof(advanceRecovered), "Property is not nullable for class PortfolioTotals.");

        if (actualCost.IsSet && actualCost.Value == null)
            throw new ArgumentNullException(nameof(actualCost), "Property is not nullable for class PortfolioTotals.");

        if (marginValue.IsSet && marginValue.Value == null)
            throw new ArgumentNullException(nameof(marginValue), "Property is not nullable for class PortfolioTotals.");

        if (marginPct.IsSet && marginPct.Value == null)
            throw new ArgumentNullException(nameof(marginPct), "Property is not nullable for class PortfolioTotals.");

        // An optional property may be left out entirely, but if it is supplied it must not be
        // null.
        if (costKnown.IsSet && costKnown.Value == null)
            throw new ArgumentNullException(nameof(costKnown), "Property is not nullable for class PortfolioTotals.");

        if (costPlusSpent.IsSet && costPlusSpent.Value == null)
            throw new ArgumentNullException(nameof(costPlusSpent), "Property is not nullable for class PortfolioTotals.");

        if (costPlusFee.IsSet && costPlusFee.Value == null)
            throw new ArgumentNullException(nameof(costPlusFee), "Property is not nullable for class PortfolioTotals.");

        // Required values are unwrapped because the checks above guarantee they are set and
        // non-null. The three optional ones are passed as whole Options, so the model can still
        // tell whether they were supplied.
        return new PortfolioTotals(projects.Value!.Value!, contractValue.Value!, effectiveValue.Value!, executedValue.Value!, certifiedValue.Value!, collected.Value!, outstanding.Value!, overdue.Value!, retentionHeld.Value!, advanceRecovered.Value!, actualCost.Value!, marginValue.Value!, marginPct.Value!.Value!, nextPaymentDue.Value!, costKnown, costPlusSpent, costPlusFee);
    }

    /// <summary>
    /// Serializes a <see cref="PortfolioTotals"/>
    /// </summary>
    public override void Write(Utf8JsonWriter writer, PortfolioTotals portfolioTotals, JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties writes only name and value pairs, so the enclosing braces come from this
        // method.
        writer.WriteStartObject();

        WriteProperties(writer, portfolioTotals, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PortfolioTotals"/>
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, PortfolioTotals portfolioTotals, JsonSerializerOptions jsonSerializerOptions)
    {
        // All required string properties are checked before the first property is written, so a
        // failure leaves only the opening brace in the writer and no partial property list.
        if (portfolioTotals.ContractValue == null)
            throw new ArgumentNullException(nameof(portfolioTotals.ContractValue), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.EffectiveValue == null)
            throw new ArgumentNullException(nameof(portfolioTotals.EffectiveValue), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.ExecutedValue == null)
            throw new ArgumentNullException(nameof(portfolioTotals.ExecutedValue), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.CertifiedValue == null)
            throw new ArgumentNullException(nameof(portfolioTotals.CertifiedValue), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.Collected == null)
            throw new ArgumentNullException(nameof(portfolioTotals.Collected), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.Outstanding == null)
            throw new ArgumentNullException(nameof(portfolioTotals.Outstanding), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.Overdue == null)
            throw new ArgumentNullException(nameof(portfolioTotals.Overdue), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.RetentionHeld == null)
            throw new ArgumentNullException(nameof(portfolioTotals.RetentionHeld), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.AdvanceRecovered == null)
            throw new ArgumentNullException(nameof(portfolioTotals.AdvanceRecovered), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.ActualCost == null)
            throw new ArgumentNullException(nameof(portfolioTotals.ActualCost), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.MarginValue == null)
            throw new ArgumentNullException(nameof(portfolioTotals.MarginValue), "Property is required for class PortfolioTotals.");

        // Optional strings are rejected only when their Option is set yet holds null; an unset
        // Option is allowed and is simply not written below.
        if (portfolioTotals.CostPlusSpentOption.IsSet && portfolioTotals.CostPlusSpent == null)
            throw new ArgumentNullException(nameof(portfolioTotals.CostPlusSpent), "Property is required for class PortfolioTotals.");

        if (portfolioTotals.CostPlusFeeOption.IsSet && portfolioTotals.CostPlusFee == null)
            throw new ArgumentNullException(nameof(portfolioTotals.CostPlusFee), "Property is required for class PortfolioTotals.");

        // Projects and MarginPct are written without checks, since they are value-typed numbers
        // here and always have a value.
        writer.WriteNumber("projects", portfolioTotals.Projects);

        writer.WriteString("contractValue", portfolioTotals.ContractValue);

        writer.WriteString("effectiveValue", portfolioTotals.EffectiveValue);

        writer.WriteString("executedValue", portfolioTotals.ExecutedValue);

        writer.WriteString("certifiedValue", portfolioTotals.CertifiedValue);

        writer.WriteString("collected", portfolioTotals.Collected);

        writer.WriteString("outstanding", portfolioTotals.Outstanding);

        writer.WriteString("overdue", portfolioTotals.Overdue);

        writer.WriteString("retentionHeld", portfolioTotals.RetentionHeld);

        writer.WriteString("advanceRecovered", portfolioTotals.AdvanceRecovered);

        writer.WriteString("actualCost", portfolioTotals.ActualCost);

        writer.WriteString("marginValue", portfolioTotals.MarginValue);

        writer.WriteNumber("marginPct", portfolioTotals.MarginPct);

        // A missing date is written as an explicit null rather than being omitted, which matches
        // Read's requirement that nextPaymentDue be present. A set date is formatted with the
        // invariant culture, so the output does not depend on the current thread's culture.
        if (portfolioTotals.NextPaymentDue != null)
            writer.WriteString("nextPaymentDue", portfolioTotals.NextPaymentDue.Value.ToString(NextPaymentDueFormat, System.Globalization.CultureInfo.InvariantCulture));
        else
            writer.WriteNull("nextPaymentDue");
        // Optional properties are written only when their Option is set, so an object read from
        // JSON without them is written back without them too.
        if (portfolioTotals.CostKnownOption.IsSet)
            writer.WriteBoolean("costKnown", portfolioTotals.CostKnownOption.Value!.Value);
        // The null check near the top has already ensured this value is non-null whenever the
        // Option is set.
        if (portfolioTotals.CostPlusSpentOption.IsSet)
            writer.WriteString("costPlusSpent", portfolioTotals.CostPlusSpent);

        if (portfolioTotals.CostPlusFeeOption.IsSet)
            writer.WriteString("costPlusFee", portfolioTotals.CostPlusFee);
    }
}
