/*
 * Converts CostFloat to and from JSON with System.Text.Json, using Option wrappers to tell an
 * absent property from one that was present. Read walks the reader from the opening object or
 * array to its matching end, collects each top-level property into its own Option local, then
 * checks that required fields are present and non-null before calling the CostFloat constructor.
 * Write opens an object and hands off to WriteProperties, which validates the model, emits the
 * fields in a fixed order, and writes optional ones only when their Option is set. The only state
 * kept on the converter is AsOfFormat, which is used when writing asOf.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A <see cref="JsonConverter"/> for <see cref="CostFloat"/> that supports <see cref="Option{T}"/>.
    /// </summary>
    public class CostFloatJsonConverter : JsonConverter<CostFloat>
    {
        /// <summary>
        /// AsOf format string.
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns the deserialized object.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override CostFloat Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The loop below stops only at an end token at this same depth, so arrays or objects
            // nested inside, such as the entries list, do not end the read early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other opening token, for example a bare string or number, is rejected before any
            // field is touched.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so that only an EndObject for an object start, or an EndArray for an
            // array start, ends the loop.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays in its default, unset state until its property name is met. The
            // presence checks below rely on that to tell a missing field from a field sent as JSON
            // null. Bool, int and DateTimeOffset use nullable inner types so a JSON null can still
            // be recorded as present.
            Option<string> varFloat = default;
            Option<bool?> dueToEngineer = default;
            Option<string> advances = default;
            Option<string> spent = default;
            Option<string> feeToDate = default;
            Option<string> feePaid = default;
            Option<string> liability = default;
            Option<string> funding = default;
            Option<string> balanceDue = default;
            Option<string> balanceText = default;
            Option<bool?> lowFloat = default;
            Option<string> last7DaysSpend = default;
            Option<string> requestText = default;
            Option<List<OwnerFundingEntry>> entries = default;
            Option<DateTimeOffset?> asOf = default;
            Option<int?> daysLeft = default;
            Option<string?> lowFloatBy = default;
            Option<string?> lowFloatLimit = default;
            Option<string?> lowFloatText = default;
            Option<string?> basisText = default;
            Option<string?> unbilledSpend = default;
            Option<bool?> closed = default;
            Option<string?> closedText = default;

            // Tokens deeper than the starting level are stepped over without handling. The value
            // of an unknown property is skipped the same way, because the property names inside it
            // sit at a deeper depth.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly inside the starting container count. For example, if the
                // object starts at depth 2, its own property names are at depth 3.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, which every case below reads from.
                    utf8JsonReader.Read();

                    // Matching is an exact, case-sensitive string comparison. If a name repeats,
                    // the later value replaces the earlier one. Names not listed fall to the
                    // default case and are ignored.
                    switch (propertyName)
                    {
                        case "float":
                            // A JSON null gives null here; the ! only quiets the compiler, and the
                            // null is rejected by the non-null checks after the loop. A number or
                            // boolean token makes GetString throw InvalidOperationException.
                            varFloat = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "dueToEngineer":
                            // JSON null is kept as a present-but-null value, and true or false are
                            // read with GetBoolean. Any other token type throws from GetBoolean.
                            dueToEngineer = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "advances":
                            advances = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "spent":
                            spent = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "feeToDate":
                            feeToDate = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "feePaid":
                            feePaid = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "liability":
                            liability = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "funding":
                            funding = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "balanceDue":
                            balanceDue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "balanceText":
                            balanceText = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "lowFloat":
                            lowFloat = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "last7DaysSpend":
                            last7DaysSpend = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "requestText":
                            requestText = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "entries":
                            // Hands the array to the serializer with the same options. Afterwards
                            // the reader sits on the array's closing token, which is deeper than
                            // the starting depth, so the loop carries on. A JSON null yields a
                            // null list, which is rejected later.
                            entries = new Option<List<OwnerFundingEntry>>(JsonSerializer.Deserialize<List<OwnerFundingEntry>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "asOf":
                            // The value is parsed by whatever DateTimeOffset conversion the passed
                            // options provide, not by AsOfFormat, so the written form must stay
                            // readable by that conversion to round-trip.
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "daysLeft":
                            // GetInt32 throws FormatException for a number that is not a whole
                            // value in Int32 range, such as 3.5 or 3000000000.
                            daysLeft = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "lowFloatBy":
                            // The three lowFloat fields that start here may legally be null. Read
                            // gives them no null check, so a JSON null is kept as set-but-null.
                            lowFloatBy = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lowFloatLimit":
                            lowFloatLimit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lowFloatText":
                            lowFloatText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "basisText":
                            basisText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unbilledSpend":
                            unbilledSpend = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "closed":
                            closed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "closedText":
                            closedText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // The presence checks run in declaration order and only the first failure is reported.
            // For example, a payload lacking both spent and entries reports spent. The seven
            // trailing optional fields have no presence check.
            if (!varFloat.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(varFloat));

            if (!dueToEngineer.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(dueToEngineer));

            if (!advances.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(advances));

            if (!spent.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(spent));

            if (!feeToDate.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(feeToDate));

            if (!feePaid.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(feePaid));

            if (!liability.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(liability));

            if (!funding.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(funding));

            if (!balanceDue.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(balanceDue));

            if (!balanceText.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(balanceText));

            if (!lowFloat.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(lowFloat));

            if (!last7DaysSpend.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(last7DaysSpend));

            if (!requestText.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(requestText));

            if (!entries.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(entries));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(asOf));

            // daysLeft must appear, but its value may be null: no null check follows, so
            // "daysLeft": null is accepted.
            if (!daysLeft.IsSet)
                throw new ArgumentException("Property is required for class CostFloat.", nameof(daysLeft));

            // A required field sent as JSON null raises ArgumentNullException with the local's
            // name.
            if (varFloat.IsSet && varFloat.Value == null)
                throw new ArgumentNullException(nameof(varFloat), "Property is not nullable for class CostFloat.");

            if (dueToEngineer.IsSet && dueToEngineer.Value == null)
                throw new ArgumentNullException(nameof(dueToEngineer), "Property is not nullable for class CostFloat.");

            if (advances.IsSet && advances.Value == null)
                throw new ArgumentNullException(nameof(advances), "Property is not nullable for class CostFloat.");

            if (spent.IsSet && spent.Value == null)
                throw new ArgumentNullException(nameof(spent), "Property is not nullable for class CostFloat.");

            if (feeToDate.IsSet && feeToDate.Value == null)
                throw new ArgumentNullException(nameof(feeToDate), "Property is not nullable for class CostFloat.");

            if (feePaid.IsSet && feePaid.Value == null)
                throw new ArgumentNullException(nameof(feePaid), "Property is not nullable for class CostFloat.");

            if (liability.IsSet && liability.Value == null)
                throw new ArgumentNullException(nameof(liability), "Property is not nullable for class CostFloat.");

            if (funding.IsSet && funding.Value == null)
                throw new ArgumentNullException(nameof(funding), "Property is not nullable for class CostFloat.");

            if (balanceDue.IsSet && balanceDue.Value == null)
                throw new ArgumentNullException(nameof(balanceDue), "Property is not nullable for class CostFloat.");

            if (balanceText.IsSet && balanceText.Value == null)
                throw new ArgumentNullException(nameof(balanceText), "Property is not nullable for class CostFloat.");

            if (lowFloat.IsSet && lowFloat.Value == null)
                throw new ArgumentNullException(nameof(lowFloat), "Property is not nullable for class CostFloat.");

            if (last7DaysSpend.IsSet && last7DaysSpend.Value == null)
                throw new ArgumentNullException(nameof(last7DaysSpend), "Property is not nullable for class CostFloat.");

            if (requestText.IsSet && requestText.Value == null)
                throw new ArgumentNullException(nameof(requestText), "Property is not nullable for class CostFloat.");

            if (entries.IsSet && entries.Value == null)
                throw new ArgumentNullException(nameof(entries), "Property is not nullable for class CostFloat.");

            // Same rule as the other non-null checks, written as a nested if.
            if (asOf.IsSet)
                if (asOf.Value == null)
                    throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class CostFloat.");

            // basisText, unbilledSpend, closed and closedText may be left out, but if present they
            // must not be null. This is unlike lowFloatBy, lowFloatLimit and lowFloatText, which
            // accept null.
            if (basisText.IsSet && basisText.Value == null)
                throw new ArgumentNullException(nameof(basisText), "Property is not nullable for class CostFloat.");

            if (unbilledSpend.IsSet && unbilledSpend.Value == null)
                throw new ArgumentNullException(nameof(unbilledSpend), "Property is not nullable for class CostFloat.");

            if (closed.IsSet && closed.Value == null)
                throw new ArgumentNullException(nameof(closed), "Property is not nullable for class CostFloat.");

            if (closedText.IsSet && closedText.Value == null)
                throw new ArgumentNullException(nameof(closedText), "Property is not nullable for class CostFloat.");

            // Required fields are unwrapped to plain values; the double Value unwraps the Option
            // and then the nullable struct, and the checks above rule out null at this point.
            // daysLeft goes in as an int? that may be null. The seven optional fields are passed
            // as Option wrappers, so the model keeps whether each one was present.
            return new CostFloat(varFloat.Value!, dueToEngineer.Value!.Value!, advances.Value!, spent.Value!, feeToDate.Value!, feePaid.Value!, liability.Value!, funding.Value!, balanceDue.Value!, balanceText.Value!, lowFloat.Value!.Value!, last7DaysSpend.Value!, requestText.Value!, entries.Value!, asOf.Value!.Value!, daysLeft.Value, lowFloatBy, lowFloatLimit, lowFloatText, basisText, unbilledSpend, closed, closedText);
        }

        /// <summary>
        /// Serializes a <see cref="CostFloat"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costFloat"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(Utf8JsonWriter writer, CostFloat costFloat, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes no braces of its own, so the object's start and end tokens
            // are written here around it.
            writer.WriteStartObject();

            // If WriteProperties throws a validation error, the start token has already been
            // written, and the writer is left with an open object.
            WriteProperties(writer, costFloat, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostFloat"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costFloat"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CostFloat costFloat, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every null check runs before any property is written, so an invalid model fails
            // before it emits any field.
            if (costFloat.Float == null)
                throw new ArgumentNullException(nameof(costFloat.Float), "Property is required for class CostFloat.");

            if (costFloat.Advances == null)
                throw new ArgumentNullException(nameof(costFloat.Advances), "Property is required for class CostFloat.");

            if (costFloat.Spent == null)
                throw new ArgumentNullException(nameof(costFloat.Spent), "Property is required for class CostFloat.");

            if (costFloat.FeeToDate == null)
                throw new ArgumentNullException(nameof(costFloat.FeeToDate), "Property is required for class CostFloat.");

            if (costFloat.FeePaid == null)
                throw new ArgumentNullException(nameof(costFloat.FeePaid), "Property is required for class CostFloat.");

            if (costFloat.Liability == null)
                throw new ArgumentNullException(nameof(costFloat.Liability), "Property is required for class CostFloat.");

            if (costFloat.Funding == null)
                throw new ArgumentNullException(nameof(costFloat.Funding), "Property is required for class CostFloat.");

            if (costFloat.BalanceDue == null)
                throw new ArgumentNullException(nameof(costFloat.BalanceDue), "Property is required for class CostFloat.");

            if (costFloat.BalanceText == null)
                throw new ArgumentNullException(nameof(costFloat.BalanceText), "Property is required for class CostFloat.");

            if (costFloat.Last7DaysSpend == null)
                throw new ArgumentNullException(nameof(costFloat.Last7DaysSpend), "Property is required for class CostFloat.");

            if (costFloat.RequestText == null)
                throw new ArgumentNullException(nameof(costFloat.RequestText), "Property is required for class CostFloat.");

            if (costFloat.Entries == null)
                throw new ArgumentNullException(nameof(costFloat.Entries), "Property is required for class CostFloat.");

            // For the optional strings, a set Option must carry a non-null value, which matches
            // the rule Read applies. An unset Option passes this check and is then left out of the
            // output.
            if (costFloat.BasisTextOption.IsSet && costFloat.BasisText == null)
                throw new ArgumentNullException(nameof(costFloat.BasisText), "Property is required for class CostFloat.");

            if (costFloat.UnbilledSpendOption.IsSet && costFloat.UnbilledSpend == null)
                throw new ArgumentNullException(nameof(costFloat.UnbilledSpend), "Property is required for class CostFloat.");

            if (costFloat.ClosedTextOption.IsSet && costFloat.ClosedText == null)
                throw new ArgumentNullException(nameof(costFloat.ClosedText), "Property is required for class CostFloat.");

            // The order here follows Read's cases. Read matches by name, so changing the order
            // does not break reading.
            writer.WriteString("float", costFloat.Float);

            // DueToEngineer is passed straight to WriteBoolean, with no null branch.
            writer.WriteBoolean("dueToEngineer", costFloat.DueToEngineer);

            writer.WriteString("advances", costFloat.Advances);

            writer.WriteString("spent", costFloat.Spent);

            writer.WriteString("feeToDate", costFloat.FeeToDate);

            writer.WriteString("feePaid", costFloat.FeePaid);

            writer.WriteString("liability", costFloat.Liability);

            writer.WriteString("funding", costFloat.Funding);

            writer.WriteString("balanceDue", costFloat.BalanceDue);

            writer.WriteString("balanceText", costFloat.BalanceText);

            writer.WriteBoolean("lowFloat", costFloat.LowFloat);

            writer.WriteString("last7DaysSpend", costFloat.Last7DaysSpend);

            writer.WriteString("requestText", costFloat.RequestText);

            // The property name is written first so the serializer can write the list as its
            // value. It uses the same options, so any converter those options hold for
            // OwnerFundingEntry is applied.
            writer.WritePropertyName("entries");
            JsonSerializer.Serialize(writer, costFloat.Entries, jsonSerializerOptions);

            // Uses AsOfFormat with the invariant culture, so the digits and separators do not
            // depend on the machine's locale.
            writer.WriteString("asOf", costFloat.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            // daysLeft is always written, as a number or as JSON null, which matches Read
            // requiring the property while allowing null.
            if (costFloat.DaysLeft != null)
                writer.WriteNumber("daysLeft", (int)costFloat.DaysLeft);
            else
                writer.WriteNull("daysLeft");

            // This is a three-way choice. An unset Option leaves the property out, a set null
            // writes JSON null, and a set string writes that string. The null test is on the
            // Option's value, while the text written comes from the LowFloatBy property.
            if (costFloat.LowFloatByOption.IsSet)
            {
                if (costFloat.LowFloatByOption.Value != null)
                    writer.WriteString("lowFloatBy", costFloat.LowFloatBy);
                else
                    writer.WriteNull("lowFloatBy");
            }

            // Same three-way choice as lowFloatBy: omitted, null, or string.
            if (costFloat.LowFloatLimitOption.IsSet)
            {
                if (costFloat.LowFloatLimitOption.Value != null)
                    writer.WriteString("lowFloatLimit", costFloat.LowFloatLimit);
                else
                    writer.WriteNull("lowFloatLimit");
            }

            // Same three-way choice again for lowFloatText.
            if (costFloat.LowFloatTextOption.IsSet)
            {
                if (costFloat.LowFloatTextOption.Value != null)
                    writer.WriteString("lowFloatText", costFloat.LowFloatText);
                else
                    writer.WriteNull("lowFloatText");
            }

            // Only presence is tested here, because a set-but-null basisText was already rejected
            // above.
            if (costFloat.BasisTextOption.IsSet)
                writer.WriteString("basisText", costFloat.BasisText);

            // As with basisText, a set null was rejected earlier, so only presence decides whether
            // the field is written.
            if (costFloat.UnbilledSpendOption.IsSet)
                writer.WriteString("unbilledSpend", costFloat.UnbilledSpend);

            // Read never produces a closed that is set to null, so models that came from Read
            // always have a value to unwrap here.
            if (costFloat.ClosedOption.IsSet)
                writer.WriteBoolean("closed", costFloat.ClosedOption.Value!.Value);

            // closedText is the last optional field and follows the same set-only rule as the
            // other optional strings.
            if (costFloat.ClosedTextOption.IsSet)
                writer.WriteString("closedText", costFloat.ClosedText);
        }
    }
}
