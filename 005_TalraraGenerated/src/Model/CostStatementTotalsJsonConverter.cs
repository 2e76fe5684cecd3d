/*
 * Converts between a JSON object and a CostStatementTotals, carrying every field except
 * dueToEngineer as a JSON string. Read walks the tokens of one object and stores each known
 * property in an Option wrapper, so a property that is absent stays distinct from one sent as
 * null. It then checks that the sixteen required fields are present and that every present field
 * is non-null, and only then calls the constructor. The four optional fields are handed over still
 * wrapped. Write opens an object and delegates to WriteProperties, which applies the same rules to
 * the model and writes optional fields only when their Option is set.
 */
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostStatementTotals
    /// </summary>
    public class CostStatementTotalsJsonConverter : JsonConverter<CostStatementTotals>
    {
        /// <summary>
        /// Deserializes json to <see cref="CostStatementTotals"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CostStatementTotals Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is remembered so the loop can tell this value's own
            // closing token and direct property names apart from those of nested objects or
            // arrays, which sit at greater depths.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a scalar or null token throws
            // JsonException at once, before the reader is moved.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Records which bracket opened the value so the loop stops only on the matching
            // closing bracket. An array is read through to its end, but nothing inside it is a
            // direct property name, so nothing is collected and the required check for payableCost
            // then throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each wrapper starts as default and is replaced only when its name is seen; the IsSet
            // checks after the loop are what tell a missing property from one sent as null.
            global::Talrara.Generated.Client.Option<string?> payableCost = default;
            global::Talrara.Generated.Client.Option<string?> outsideBase = default;
            global::Talrara.Generated.Client.Option<string?> credits = default;
            global::Talrara.Generated.Client.Option<string?> ownerDirect = default;
            global::Talrara.Generated.Client.Option<string?> basePeriod = default;
            global::Talrara.Generated.Client.Option<string?> baseCumulative = default;
            global::Talrara.Generated.Client.Option<string?> feeToDate = default;
            global::Talrara.Generated.Client.Option<string?> prevFeeToDate = default;
            global::Talrara.Generated.Client.Option<string?> periodFee = default;
            global::Talrara.Generated.Client.Option<string?> totalDue = default;
            global::Talrara.Generated.Client.Option<string?> advancesPeriod = default;
            global::Talrara.Generated.Client.Option<string?> advancesToDate = default;
            global::Talrara.Generated.Client.Option<string?> floatAfter = default;
            global::Talrara.Generated.Client.Option<string?> liabilityToDate = default;
            global::Talrara.Generated.Client.Option<string?> fundingToDate = default;
            global::Talrara.Generated.Client.Option<string?> balanceDue = default;
            global::Talrara.Generated.Client.Option<string?> cumReimbursable = default;
            global::Talrara.Generated.Client.Option<string?> feeDrift = default;
            // The one non-string field is held as bool? so that a JSON null can be recorded and
            // rejected after the loop instead of failing inside GetBoolean.
            global::Talrara.Generated.Client.Option<bool?> dueToEngineer = default;
            global::Talrara.Generated.Client.Option<string?> dueToEngineerText = default;

            // Each pass looks at one token, including the tokens of nested values, which the depth
            // checks below filter out; Read() returns false only when the input runs out.
            while (utf8JsonReader.Read())
            {
                // Stopping on this object's own EndObject leaves the reader on that token, which
                // is where System.Text.Json expects a converter to finish.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The same rule applies to an array input; a nested array's EndArray is deeper and
                // does not end the loop.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A property name counts only when it is exactly one level below the opening
                // token. For example, with the object opened at depth 0, a "payableCost" name at
                // depth 1 is taken, but one inside a nested value at depth 2 is skipped and cannot
                // overwrite the field.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token so that each case reads the value and not the
                    // name; if the value is an object or array, this lands on its start token and
                    // later passes walk through its contents.
                    utf8JsonReader.Read();

                    // Names are compared exactly and case-sensitively, so "PayableCost" falls to
                    // default and the required check for payableCost then throws; a name seen
                    // twice keeps its last value.
                    switch (propertyName)
                    {
                        // GetString returns null for a JSON null token, which is stored as
                        // set-with-null and rejected after the loop. A number, boolean or object
                        // here makes GetString throw InvalidOperationException, so values must
                        // arrive quoted, for example "12.50" and not 12.50. The ! only silences
                        // the compiler and checks nothing.
                        case "payableCost":
                            payableCost = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "outsideBase":
                            outsideBase = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "credits":
                            credits = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ownerDirect":
                            ownerDirect = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "basePeriod":
                            basePeriod = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "baseCumulative":
                            baseCumulative = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "feeToDate":
                            feeToDate = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "prevFeeToDate":
                            prevFeeToDate = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "periodFee":
                            periodFee = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "totalDue":
                            totalDue = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "advancesPeriod":
                            advancesPeriod = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "advancesToDate":
                            advancesToDate = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "floatAfter":
                            floatAfter = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "liabilityToDate":
                            liabilityToDate = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "fundingToDate":
                            fundingToDate = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "balanceDue":
                            balanceDue = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "cumReimbursable":
                            cumReimbursable = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "feeDrift":
                            feeDrift = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "dueToEngineer":
                            // A JSON null is kept as a set Option holding null, and true or false
                            // becomes the bool; any other token, such as the string "true", makes
                            // GetBoolean throw InvalidOperationException.
                            dueToEngineer = new global::Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "dueToEngineerText":
                            dueToEngineerText = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are ignored without skipping their value: a scalar is
                        // passed over by the next Read, and an object or array is walked token by
                        // token, with its names filtered out by the depth check.
                        default:
                            break;
                    }
                }
            }

            // The first sixteen fields must be present, and the first missing one in this order
            // throws ArgumentException with that field as ParamName; for example, an object
            // lacking both credits and totalDue reports credits. These checks run only after the
            // whole object has been consumed.
            if (!payableCost.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(payableCost));

            if (!outsideBase.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(outsideBase));

            if (!credits.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(credits));

            if (!ownerDirect.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(ownerDirect));

            if (!basePeriod.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(basePeriod));

            if (!baseCumulative.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(baseCumulative));

            if (!feeToDate.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(feeToDate));

            if (!prevFeeToDate.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(prevFeeToDate));

            if (!periodFee.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(periodFee));

            if (!totalDue.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(totalDue));

            if (!advancesPeriod.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(advancesPeriod));

            if (!advancesToDate.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(advancesToDate));

            if (!floatAfter.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(floatAfter));

            if (!liabilityToDate.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(liabilityToDate));

            if (!fundingToDate.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(fundingToDate));

            if (!balanceDue.IsSet)
                throw new ArgumentException("Property is required for class CostStatementTotals.", nameof(balanceDue));

            // A field that is present but null throws ArgumentNullException; because presence was
            // checked first, a missing required field never reaches these checks.
            if (payableCost.IsSet && payableCost.Value is null)
                throw new ArgumentNullException(nameof(payableCost), "Property is not nullable for class CostStatementTotals.");

            if (outsideBase.IsSet && outsideBase.Value is null)
                throw new ArgumentNullException(nameof(outsideBase), "Property is not nullable for class CostStatementTotals.");

            if (credits.IsSet && credits.Value is null)
                throw new ArgumentNullException(nameof(credits), "Property is not nullable for class CostStatementTotals.");

            if (ownerDirect.IsSet && ownerDirect.Value is null)
                throw new ArgumentNullException(nameof(ownerDirect), "Property is not nullable for class CostStatementTotals.");

            if (basePeriod.IsSet && basePeriod.Value is null)
                throw new ArgumentNullException(nameof(basePeriod), "Property is not nullable for class CostStatementTotals.");

            if (baseCumulative.IsSet && baseCumulative.Value is null)
                throw new ArgumentNullException(nameof(baseCumulative), "Property is not nullable for class CostStatementTotals.");

            if (feeToDate.IsSet && feeToDate.Value is null)
                throw new ArgumentNullException(nameof(feeToDate), "Property is not nullable for class CostStatementTotals.");

            if (prevFeeToDate.IsSet && prevFeeToDate.Value is null)
                throw new ArgumentNullException(nameof(prevFeeToDate), "Property is not nullable for class CostStatementTotals.");

            if (periodFee.IsSet && periodFee.Value is null)
                throw new ArgumentNullException(nameof(periodFee), "Property is not nullable for class CostStatementTotals.");

            if (totalDue.IsSet && totalDue.Value is null)
                throw new ArgumentNullException(nameof(totalDue), "Property is not nullable for class CostStatementTotals.");

            if (advancesPeriod.IsSet && advancesPeriod.Value is null)
                throw new ArgumentNullException(nameof(advancesPeriod), "Property is not nullable for class CostStatementTotals.");

            if (advancesToDate.IsSet && advancesToDate.Value is null)
                throw new ArgumentNullException(nameof(advancesToDate), "Property is not nullable for class CostStatementTotals.");

            if (floatAfter.IsSet && floatAfter.Value is null)
                throw new ArgumentNullException(nameof(floatAfter), "Property is not nullable for class CostStatementTotals.");

            if (liabilityToDate.IsSet && liabilityToDate.Value is null)
                throw new ArgumentNullException(nameof(liabilityToDate), "Property is not nullable for class CostStatementTotals.");

            if (fundingToDate.IsSet && fundingToDate.Value is null)
                throw new ArgumentNullException(nameof(fundingToDate), "Property is not nullable for class CostStatementTotals.");

            if (balanceDue.IsSet && balanceDue.Value is null)
                throw new ArgumentNullException(nameof(balanceDue), "Property is not nullable for class CostStatementTotals.");

            // From here on the fields are optional: an absent one passes because its Option is not
            // set, and only one sent explicitly as null is refused.
            if (cumReimbursable.IsSet && cumReimbursable.Value is null)
                throw new ArgumentNullException(nameof(cumReimbursable), "Property is not nullable for class CostStatementTotals.");

            if (feeDrift.IsSet && feeDrift.Value is null)
                throw new ArgumentNullException(nameof(feeDrift), "Property is not nullable for class CostStatementTotals.");

            // Rejecting null here means a set dueToEngineer Option coming out of Read always holds
            // true or false.
            if (dueToEngineer.IsSet && dueToEngineer.Value == null)
                throw new ArgumentNullException(nameof(dueToEngineer), "Property is not nullable for class CostStatementTotals.");

            if (dueToEngineerText.IsSet && dueToEngineerText.Value is null)
                throw new ArgumentNullException(nameof(dueToEngineerText), "Property is not nullable for class CostStatementTotals.");

            // The required fields are unwrapped to their strings, which the checks above guarantee
            // are non-null; the four optional fields are passed as Option wrappers, so whether
            // each was sent is kept instead of being collapsed to null.
            return new CostStatementTotals(payableCost.Value!, outsideBase.Value!, credits.Value!, ownerDirect.Value!, basePeriod.Value!, baseCumulative.Value!, feeToDate.Value!, prevFeeToDate.Value!, periodFee.Value!, totalDue.Value!, advancesPeriod.Value!, advancesToDate.Value!, floatAfter.Value!, liabilityToDate.Value!, fundingToDate.Value!, balanceDue.Value!, cumReimbursable, feeDrift, dueToEngineer, dueToEngineerText);
        }

        /// <summary>
        /// Serializes a <see cref="CostStatementTotals"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costStatementTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostStatementTotals costStatementTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds only the surrounding braces; the field rules and the output live in
            // WriteProperties, which is public, so its properties can also be written into an
            // object the caller has already opened.
            writer.WriteStartObject();
            WriteProperties(writer, costStatementTotals, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostStatementTotals"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costStatementTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostStatementTotals costStatementTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before the first property is written, so a null required field throws
            // ArgumentNullException before any property reaches the writer; when called from
            // Write, only the opening brace has been written at that point.
            if (costStatementTotals.PayableCost == null)
                throw new ArgumentNullException(nameof(costStatementTotals.PayableCost), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.OutsideBase == null)
                throw new ArgumentNullException(nameof(costStatementTotals.OutsideBase), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.Credits == null)
                throw new ArgumentNullException(nameof(costStatementTotals.Credits), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.OwnerDirect == null)
                throw new ArgumentNullException(nameof(costStatementTotals.OwnerDirect), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.BasePeriod == null)
                throw new ArgumentNullException(nameof(costStatementTotals.BasePeriod), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.BaseCumulative == null)
                throw new ArgumentNullException(nameof(costStatementTotals.BaseCumulative), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.FeeToDate == null)
                throw new ArgumentNullException(nameof(costStatementTotals.FeeToDate), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.PrevFeeToDate == null)
                throw new ArgumentNullException(nameof(costStatementTotals.PrevFeeToDate), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.PeriodFee == null)
                throw new ArgumentNullException(nameof(costStatementTotals.PeriodFee), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.TotalDue == null)
                throw new ArgumentNullException(nameof(costStatementTotals.TotalDue), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.AdvancesPeriod == null)
                throw new ArgumentNullException(nameof(costStatementTotals.AdvancesPeriod), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.AdvancesToDate == null)
                throw new ArgumentNullException(nameof(costStatementTotals.AdvancesToDate), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.FloatAfter == null)
                throw new ArgumentNullException(nameof(costStatementTotals.FloatAfter), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.LiabilityToDate == null)
                throw new ArgumentNullException(nameof(costStatementTotals.LiabilityToDate), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.FundingToDate == null)
                throw new ArgumentNullException(nameof(costStatementTotals.FundingToDate), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.BalanceDue == null)
                throw new ArgumentNullException(nameof(costStatementTotals.BalanceDue), "Property is required for class CostStatementTotals.");

            // An unset optional field passes, but a set one must hold a string, which mirrors the
            // null rule Read applies to the same fields.
            if (costStatementTotals.CumReimbursableOption.IsSet && costStatementTotals.CumReimbursable == null)
                throw new ArgumentNullException(nameof(costStatementTotals.CumReimbursable), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.FeeDriftOption.IsSet && costStatementTotals.FeeDrift == null)
                throw new ArgumentNullException(nameof(costStatementTotals.FeeDrift), "Property is required for class CostStatementTotals.");

            if (costStatementTotals.DueToEngineerTextOption.IsSet && costStatementTotals.DueToEngineerText == null)
                throw new ArgumentNullException(nameof(costStatementTotals.DueToEngineerText), "Property is required for class CostStatementTotals.");

            // Property names are fixed literals written in a fixed order, so any naming policy in
            // jsonSerializerOptions has no effect; values go out as JSON strings, the same form
            // that Read requires.
            writer.WriteString("payableCost", costStatementTotals.PayableCost);
            writer.WriteString("outsideBase", costStatementTotals.OutsideBase);
            writer.WriteString("credits", costStatementTotals.Credits);
            writer.WriteString("ownerDirect", costStatementTotals.OwnerDirect);
            writer.WriteString("basePeriod", costStatementTotals.BasePeriod);
            writer.WriteString("baseCumulative", costStatementTotals.BaseCumulative);
            writer.WriteString("feeToDate", costStatementTotals.FeeToDate);
            writer.WriteString("prevFeeToDate", costStatementTotals.PrevFeeToDate);
            writer.WriteString("periodFee", costStatementTotals.PeriodFee);
            writer.WriteString("totalDue", costStatementTotals.TotalDue);
            writer.WriteString("advancesPeriod", costStatementTotals.AdvancesPeriod);
            writer.WriteString("advancesToDate", costStatementTotals.AdvancesToDate);
            writer.WriteString("floatAfter", costStatementTotals.FloatAfter);
            writer.WriteString("liabilityToDate", costStatementTotals.LiabilityToDate);
            writer.WriteString("fundingToDate", costStatementTotals.FundingToDate);
            writer.WriteString("balanceDue", costStatementTotals.BalanceDue);

            // Optional fields are written only when their Option is set, so an absent field stays
            // absent in the output instead of appearing as null.
            if (costStatementTotals.CumReimbursableOption.IsSet)
                writer.WriteString("cumReimbursable", costStatementTotals.CumReimbursable);

            if (costStatementTotals.FeeDriftOption.IsSet)
                writer.WriteString("feeDrift", costStatementTotals.FeeDrift);

            // Value!.Value unwraps the bool?; a set Option produced by Read always holds true or
            // false, because Read throws on a null dueToEngineer.
            if (costStatementTotals.DueToEngineerOption.IsSet)
                writer.WriteBoolean("dueToEngineer", costStatementTotals.DueToEngineerOption.Value!.Value);

            if (costStatementTotals.DueToEngineerTextOption.IsSet)
                writer.WriteString("dueToEngineerText", costStatementTotals.DueToEngineerText);
        }
    }
}
