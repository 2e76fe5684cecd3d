/*
 * Converts Dashboard values to and from JSON objects using System.Text.Json. Read walks the tokens
 * of one object and stores each known top-level property in an Option, which lets it tell an
 * absent key from a present one. It then rejects missing required keys and null values before
 * calling the Dashboard constructor. Write opens an object and hands off to WriteProperties, which
 * checks the reference-typed properties first. It then writes every required key, formats asOf
 * with AsOfFormat, and writes the optional keys only when their Option is set. The lists and
 * breach go through JsonSerializer with the caller's options.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type Dashboard
    /// </summary>
    public class DashboardJsonConverter : JsonConverter<Dashboard>
    {
        /// <summary>
        /// The format to use to serialize AsOf
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="Dashboard"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override Dashboard Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The object's own property names sit one level deeper and
            // its closing token sits at this same depth, which is how the loop below tells
            // top-level keys from nested ones and finds its end.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A converter is entered on the value's first token. Anything other than an object or
            // array start, for example a string or a null, fails here with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop stops only at the closing token that matches the opening kind. When
            // the input is an array of objects, the property names inside it sit two levels down
            // and none match, so the required-key checks later throw ArgumentException for
            // projectId.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its key is read. The IsSet checks after the
            // loop treat that default as an absent key, which is distinct from a key whose JSON
            // value is null.
            Option<string?> projectId = default;
            Option<DateTimeOffset?> asOf = default;
            Option<string?> certifiedValue = default;
            Option<string?> actualCost = default;
            Option<string?> marginValue = default;
            Option<double?> marginPct = default;
            Option<double?> bidMarginPct = default;
            Option<double?> progressPct = default;
            Option<double?> plannedPct = default;
            Option<string?> retention = default;
            Option<string?> collected = default;
            Option<string?> outstanding = default;
            Option<List<double>?> plannedCurve = default;
            Option<List<double>?> actualCurve = default;
            Option<List<string>?> curveLabels = default;
            Option<Breach?> breach = default;
            // costKnown, planKnown and advanceRecovered get no presence check below, so they are
            // the optional keys. They are passed to the constructor as Options rather than
            // unwrapped.
            Option<bool?> costKnown = default;
            Option<bool?> planKnown = default;
            Option<string?> advanceRecovered = default;

            // Runs until the buffer is exhausted if the matching closing token never appears; the
            // two break tests below are the normal exit.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only top-level property names are acted on. The tokens of a nested value under
                // an unknown key are not skipped explicitly: they are read one at a time and
                // ignored because their depth is greater.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value, so each case below starts on the
                    // value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "projectId":
                            // GetString returns null for a JSON null, which the null checks after
                            // the loop catch. A number or any other non-string token makes
                            // GetString throw InvalidOperationException.
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "asOf":
                            // The serializer consumes the whole value and leaves the reader on its
                            // last token, so the loop's next Read moves on to the following key.
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "certifiedValue":
                            certifiedValue = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "actualCost":
                            actualCost = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "marginValue":
                            marginValue = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "marginPct":
                            // A JSON null is stored as a set Option holding null rather than
                            // failing here, so the reported error is the ArgumentNullException
                            // below naming marginPct. A quoted number such as "12.5" makes
                            // GetDouble throw InvalidOperationException.
                            marginPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "bidMarginPct":
                            bidMarginPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "progressPct":
                            progressPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "plannedPct":
                            plannedPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "retention":
                            retention = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "collected":
                            collected = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "outstanding":
                            outstanding = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "plannedCurve":
                            // Deserialize consumes the entire array and leaves the reader on its
                            // EndArray, so the outer loop continues at the next key.
                            plannedCurve = new Option<List<double>?>(JsonSerializer.Deserialize<List<double>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "actualCurve":
                            actualCurve = new Option<List<double>?>(JsonSerializer.Deserialize<List<double>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "curveLabels":
                            curveLabels = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "breach":
                            // Read through the serializer, so whatever converter the options
                            // resolve for Breach is applied to this nested value.
                            breach = new Option<Breach?>(JsonSerializer.Deserialize<Breach>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "costKnown":
                            // Leaving this key out is allowed. If it is present with a JSON null,
                            // though, the check after the loop still rejects it with
                            // ArgumentNullException.
                            costKnown = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "planKnown":
                            planKnown = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "advanceRecovered":
                            advanceRecovered = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored. Their values are passed over by the depth
                        // check on later iterations.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. For example, with projectId null and
            // breach absent, the reported error is the ArgumentException for breach, not the null
            // projectId.
            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(projectId));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(asOf));

            if (!certifiedValue.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(certifiedValue));

            if (!actualCost.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(actualCost));

            if (!marginValue.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(marginValue));

            if (!marginPct.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(marginPct));

            if (!bidMarginPct.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(bidMarginPct));

            if (!progressPct.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(progressPct));

            if (!plannedPct.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(plannedPct));

            if (!retention.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(retention));

            if (!collected.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(collected));

            if (!outstanding.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(outstanding));

            if (!plannedCurve.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(plannedCurve));

            if (!actualCurve.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(actualCurve));

            if (!curveLabels.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(curveLabels));

            // breach must be present but has no non-null check below, so a JSON null breach
            // reaches the constructor as null.
            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class Dashboard.", nameof(breach));

            // Turns a present JSON null into ArgumentNullException naming the key. This keeps a
            // null value (ArgumentNullException) distinguishable from a missing key
            // (ArgumentException).
            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class Dashboard.");

            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class Dashboard.");

            if (certifiedValue.IsSet && certifiedValue.Value == null)
                throw new ArgumentNullException(nameof(certifiedValue), "Property is not nullable for class Dashboard.");

            if (actualCost.IsSet && actualCost.Value == null)
                throw new ArgumentNullException(nameof(actualCost), "Property is not nullable for class Dashboard.");

            if (marginValue.IsSet && marginValue.Value == null)
                throw new ArgumentNullException(nameof(marginValue), "Property is not nullable for class Dashboard.");

            if (marginPct.IsSet && marginPct.Value == null)
                throw new ArgumentNullException(nameof(marginPct), "Property is not nullable for class Dashboard.");

            if (bidMarginPct.IsSet && bidMarginPct.Value == null)
                throw new ArgumentNullException(nameof(bidMarginPct), "Property is not nullable for class Dashboard.");

            if (progressPct.IsSet && progressPct.Value == null)
                throw new ArgumentNullException(nameof(progressPct), "Property is not nullable for class Dashboard.");

            if (plannedPct.IsSet && plannedPct.Value == null)
                throw new ArgumentNullException(nameof(plannedPct), "Property is not nullable for class Dashboard.");

            if (retention.IsSet && retention.Value == null)
                throw new ArgumentNullException(nameof(retention), "Property is not nullable for class Dashboard.");

            if (collected.IsSet && collected.Value == null)
                throw new ArgumentNullException(nameof(collected), "Property is not nullable for class Dashboard.");

            if (outstanding.IsSet && outstanding.Value == null)
                throw new ArgumentNullException(nameof(outstanding), "Property is not nullable for class Dashboard.");

            if (plannedCurve.IsSet && plannedCurve.Value == null)
                throw new ArgumentNullException(nameof(plannedCurve), "Property is not nullable for class Dashboard.");

            if (actualCurve.IsSet && actualCurve.Value == null)
                throw new ArgumentNullException(nameof(actualCurve), "Property is not nullable for class Dashboard.");

            if (curveLabels.IsSet && curveLabels.Value == null)
                throw new ArgumentNullException(nameof(curveLabels), "Property is not nullable for class Dashboard.");

            // Optional keys are checked only when present; absent ones pass through unset.
            if (costKnown.IsSet)
                if (costKnown.Value == null)
                    throw new ArgumentNullException(nameof(costKnown), "Property is not nullable for class Dashboard.");

            if (planKnown.IsSet)
                if (planKnown.Value == null)
                    throw new ArgumentNullException(nameof(planKnown), "Property is not nullable for class Dashboard.");

            if (advanceRecovered.IsSet && advanceRecovered.Value == null)
                throw new ArgumentNullException(nameof(advanceRecovered), "Property is not nullable for class Dashboard.");

            // The checks above guarantee that every required Option except breach is set and
            // non-null, so these unwraps, including .Value on the nullable structs, cannot throw.
            return new Dashboard(projectId.Value!, asOf.Value!.Value!, certifiedValue.Value!, actualCost.Value!, marginValue.Value!, marginPct.Value!.Value!, bidMarginPct.Value!.Value!, progressPct.Value!.Value!, plannedPct.Value!.Value!, retention.Value!, collected.Value!, outstanding.Value!, plannedCurve.Value!, actualCurve.Value!, curveLabels.Value!, breach.Value!, costKnown, planKnown, advanceRecovered);
        }

        /// <summary>
        /// Serializes a <see cref="Dashboard"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dashboard"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Dashboard dashboard,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name/value pairs and needs an object already open on the
            // writer; this call opens it.
            writer.WriteStartObject();

            // If WriteProperties throws on a null property, the object opened above is left
            // unclosed on the writer.
            WriteProperties(writer, dashboard, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="Dashboard"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dashboard"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, Dashboard dashboard, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every null check runs before the first property is written, so a failing Dashboard
            // adds nothing to the writer from this method. AsOf and the four percentages are not
            // checked, since they are written as plain values.
            if (dashboard.ProjectId == null)
                throw new ArgumentNullException(nameof(dashboard.ProjectId), "Property is required for class Dashboard.");

            if (dashboard.CertifiedValue == null)
                throw new ArgumentNullException(nameof(dashboard.CertifiedValue), "Property is required for class Dashboard.");

            if (dashboard.ActualCost == null)
                throw new ArgumentNullException(nameof(dashboard.ActualCost), "Property is required for class Dashboard.");

            if (dashboard.MarginValue == null)
                throw new ArgumentNullException(nameof(dashboard.MarginValue), "Property is required for class Dashboard.");

            if (dashboard.Retention == null)
                throw new ArgumentNullException(nameof(dashboard.Retention), "Property is required for class Dashboard.");

            if (dashboard.Collected == null)
                throw new ArgumentNullException(nameof(dashboard.Collected), "Property is required for class Dashboard.");

            if (dashboard.Outstanding == null)
                throw new ArgumentNullException(nameof(dashboard.Outstanding), "Property is required for class Dashboard.");

            if (dashboard.PlannedCurve == null)
                throw new ArgumentNullException(nameof(dashboard.PlannedCurve), "Property is required for class Dashboard.");

            if (dashboard.ActualCurve == null)
                throw new ArgumentNullException(nameof(dashboard.ActualCurve), "Property is required for class Dashboard.");

            if (dashboard.CurveLabels == null)
                throw new ArgumentNullException(nameof(dashboard.CurveLabels), "Property is required for class Dashboard.");

            // advanceRecovered is checked only when its Option is set, matching the conditional
            // write at the end of this method.
            if (dashboard.AdvanceRecoveredOption.IsSet && dashboard.AdvanceRecovered == null)
                throw new ArgumentNullException(nameof(dashboard.AdvanceRecovered), "Property is required for class Dashboard.");

            writer.WriteString("projectId", dashboard.ProjectId);

            // Uses the invariant culture so separators never depend on the machine's locale. The
            // pattern gives seven fractional-second digits and an offset such as +02:00, which
            // Read's DateTimeOffset deserialization accepts back.
            writer.WriteString("asOf", dashboard.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteString("certifiedValue", dashboard.CertifiedValue);

            writer.WriteString("actualCost", dashboard.ActualCost);

            writer.WriteString("marginValue", dashboard.MarginValue);

            // The percentages go out as JSON numbers, while certifiedValue, actualCost and the
            // other string values stay strings, matching the token types Read expects for each
            // key.
            writer.WriteNumber("marginPct", dashboard.MarginPct);

            writer.WriteNumber("bidMarginPct", dashboard.BidMarginPct);

            writer.WriteNumber("progressPct", dashboard.ProgressPct);

            writer.WriteNumber("plannedPct", dashboard.PlannedPct);

            writer.WriteString("retention", dashboard.Retention);

            writer.WriteString("collected", dashboard.Collected);

            writer.WriteString("outstanding", dashboard.Outstanding);

            // The name must be written first because Serialize emits only the value. The same
            // options are passed so that any custom converters apply inside the list.
            writer.WritePropertyName("plannedCurve");
            JsonSerializer.Serialize(writer, dashboard.PlannedCurve, jsonSerializerOptions);
            writer.WritePropertyName("actualCurve");
            JsonSerializer.Serialize(writer, dashboard.ActualCurve, jsonSerializerOptions);
            writer.WritePropertyName("curveLabels");
            JsonSerializer.Serialize(writer, dashboard.CurveLabels, jsonSerializerOptions);
            // breach is always emitted, as an explicit null when absent, because Read requires the
            // breach key to be present.
            if (dashboard.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, dashboard.Breach, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("breach");
            }

            // Optional keys are left out entirely when unset, so Read leaves their Options unset
            // rather than set to null.
            if (dashboard.CostKnownOption.IsSet)
                writer.WriteBoolean("costKnown", dashboard.CostKnownOption.Value!.Value);

            if (dashboard.PlanKnownOption.IsSet)
                writer.WriteBoolean("planKnown", dashboard.PlanKnownOption.Value!.Value);

            if (dashboard.AdvanceRecoveredOption.IsSet)
                writer.WriteString("advanceRecovered", dashboard.AdvanceRecovered);
        }
    }
}
