/*
 * Converts CpStatementDraftPlan to and from JSON by hand. Read walks the tokens of one object and
 * stores each known member in an Option that records whether its key appeared. It then checks that
 * required keys are present and that non-nullable ones are not null, and only then calls the
 * model's constructor. Optional members are passed on as their Options, so a missing key stays
 * missing in the model and Write leaves it out again. Write opens an object and hands off to
 * WriteProperties. Dates are written with the format properties below but read through the
 * serializer options.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpStatementDraftPlan" />
    /// </summary>
public class CpStatementDraftPlanJsonConverter : JsonConverter<CpStatementDraftPlan>
    {
        /// <summary>
        /// The format to use to serialize PeriodTo
        /// </summary>
                    public string PeriodToFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize PeriodFrom
        /// </summary>
                    public string PeriodFromFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns a <see cref="CpStatementDraftPlan" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CpStatementDraftPlan Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, so the loop can recognise this object's own closing
            // token and its own member names as opposed to those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on an opening token when Read is called; anything else, such as
            // a bare null or a number, fails at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            
            // Kept so the loop ends on the closing token that matches how the value opened.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every member starts as an unset Option. After the loop, IsSet tells "key never
            // appeared" apart from "key appeared with null", and the two checks below treat those
            // cases differently.
            Client.Option<bool?> ready = default;
            Client.Option<int?> no = default;
            Client.Option<DateOnly?> periodTo = default;
            Client.Option<int?> lineCount = default;
            Client.Option<string?> payableCost = default;
            Client.Option<int?> late = default;
            Client.Option<int?> questioned = default;
            Client.Option<int?> waiting = default;
            Client.Option<string?> text = default;
            Client.Option<DateOnly?> periodFrom = default;
            Client.Option<int?> unreviewed = default;
            Client.Option<List<CpDraftUnreviewedLine>?> unreviewedLines = default;
            Client.Option<string?> unreviewedText = default;
            Client.Option<bool?> rebuilds = default;
            Client.Option<int?> draftNo = default;
            Client.Option<int?> draftLineCount = default;
            Client.Option<int?> newLines = default;

            // Reads token by token until the matching end token. If the input ends first, Read()
            // returns false and the required-key checks below decide the result.
            while (utf8JsonReader.Read())
            {
                // The depth test matters because nested objects, such as the items of
                // unreviewedLines, also produce EndObject tokens, just at a deeper depth.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the opening token are members of this object.
                // Names inside a nested value that the default case skipped are walked past
                // without being matched.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                     // Moves the reader from the name onto its value, so each case reads the value
                     // token.
                     _ = utf8JsonReader.Read();

                    // Matching is exact and case-sensitive: "Ready" or "READY" falls to the
                    // default case and leaves ready unset, which later fails the required check.
                    switch (propertyName)
                    {
                        case "ready":
                            ready = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "no":
                            no = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "periodTo":
                            // The serializer reads the date through the configured options rather
                            // than PeriodToFormat, and leaves the reader on the value's last
                            // token.
                            periodTo = new Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lineCount":
                            lineCount = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "payableCost":
                            // GetString returns null for a JSON null, so "payableCost": null is
                            // stored as a set Option holding null and is rejected by the
                            // nullability check below.
                            payableCost = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "late":
                            late = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "questioned":
                            questioned = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "waiting":
                            waiting = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "text":
                            text = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "periodFrom":
                            // Read as a nullable date, so an explicit null is kept as null rather
                            // than refused.
                            periodFrom = new Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "unreviewed":
                            unreviewed = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "unreviewedLines":
                            // Deserializing the whole array advances the reader to the array's
                            // EndArray, so the loop resumes after the list instead of walking its
                            // items.
                            unreviewedLines = new Client.Option<List<CpDraftUnreviewedLine>?>(JsonSerializer.Deserialize<List<CpDraftUnreviewedLine>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "unreviewedText":
                            unreviewedText = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rebuilds":
                            rebuilds = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "draftNo":
                            draftNo = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "draftLineCount":
                            draftLineCount = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "newLines":
                            newLines = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Unknown keys are ignored. If their value is an object or array, the loop
                        // steps through its tokens, and the depth test keeps their inner names
                        // from being taken as members.
                        default:
                            break;
                    }
                }
            }

            // These keys must appear. A missing key throws ArgumentException here, before the
            // constructor ever runs.
            if (!ready.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(ready));

            if (!no.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(no));

            if (!periodTo.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(periodTo));

            if (!lineCount.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(lineCount));

            if (!payableCost.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(payableCost));

            if (!late.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(late));

            if (!questioned.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(questioned));

            if (!waiting.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(waiting));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(text));

            // periodFrom must appear as a key, but it is the one required member with no null
            // check below: {"periodFrom": null} passes and yields a model whose PeriodFrom is
            // null.
            if (!periodFrom.IsSet)
                throw new ArgumentException("Property is required for class CpStatementDraftPlan.", nameof(periodFrom));

            // A key that was present but held JSON null throws ArgumentNullException, naming the
            // member.
            if (ready.IsSet && ready.Value == null)
                throw new ArgumentNullException(nameof(ready), "Property is not nullable for class CpStatementDraftPlan.");

            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class CpStatementDraftPlan.");

            if (periodTo.IsSet && periodTo.Value == null)
                throw new ArgumentNullException(nameof(periodTo), "Property is not nullable for class CpStatementDraftPlan.");

            if (lineCount.IsSet && lineCount.Value == null)
                throw new ArgumentNullException(nameof(lineCount), "Property is not nullable for class CpStatementDraftPlan.");

            if (payableCost.IsSet && payableCost.Value == null)
                throw new ArgumentNullException(nameof(payableCost), "Property is not nullable for class CpStatementDraftPlan.");

            if (late.IsSet && late.Value == null)
                throw new ArgumentNullException(nameof(late), "Property is not nullable for class CpStatementDraftPlan.");

            if (questioned.IsSet && questioned.Value == null)
                throw new ArgumentNullException(nameof(questioned), "Property is not nullable for class CpStatementDraftPlan.");

            if (waiting.IsSet && waiting.Value == null)
                throw new ArgumentNullException(nameof(waiting), "Property is not nullable for class CpStatementDraftPlan.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class CpStatementDraftPlan.");

            // The optional members may be absent, but if they are present they must not be null.
            // So "unreviewed": 3 is accepted, an absent key is accepted, and "unreviewed": null
            // throws.
            if (unreviewed.IsSet && unreviewed.Value == null)
                throw new ArgumentNullException(nameof(unreviewed), "Property is not nullable for class CpStatementDraftPlan.");

            if (unreviewedLines.IsSet && unreviewedLines.Value == null)
                throw new ArgumentNullException(nameof(unreviewedLines), "Property is not nullable for class CpStatementDraftPlan.");

            if (unreviewedText.IsSet && unreviewedText.Value == null)
                throw new ArgumentNullException(nameof(unreviewedText), "Property is not nullable for class CpStatementDraftPlan.");

            if (rebuilds.IsSet && rebuilds.Value == null)
                throw new ArgumentNullException(nameof(rebuilds), "Property is not nullable for class CpStatementDraftPlan.");

            if (draftNo.IsSet && draftNo.Value == null)
                throw new ArgumentNullException(nameof(draftNo), "Property is not nullable for class CpStatementDraftPlan.");

            if (draftLineCount.IsSet && draftLineCount.Value == null)
                throw new ArgumentNullException(nameof(draftLineCount), "Property is not nullable for class CpStatementDraftPlan.");

            if (newLines.IsSet && newLines.Value == null)
                throw new ArgumentNullException(nameof(newLines), "Property is not nullable for class CpStatementDraftPlan.");

            // The null-forgiving unwraps are covered by the checks above. The optional members are
            // passed as Options, not values, so an absent key stays unset in the model.
            return new CpStatementDraftPlan(ready.Value!.Value!, no.Value!.Value!, periodTo.Value!.Value!, lineCount.Value!.Value!, payableCost.Value!, late.Value!.Value!, questioned.Value!.Value!, waiting.Value!.Value!, text.Value!, periodFrom.Value, unreviewed, unreviewedLines, unreviewedText, rebuilds, draftNo, draftLineCount, newLines);
        }

        /// <summary>
        /// Serializes a <see cref="CpStatementDraftPlan" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpStatementDraftPlan"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpStatementDraftPlan cpStatementDraftPlan, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here and the members in WriteProperties, which writes no
            // braces of its own.
            writer.WriteStartObject();

            WriteProperties(writer, cpStatementDraftPlan, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="CpStatementDraftPlan" />
        /// </summary>
        /// <param name="writer"></param> 
        /// <param name="cpStatementDraftPlan"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CpStatementDraftPlan cpStatementDraftPlan, JsonSerializerOptions jsonSerializerOptions)
        {
            // The constructor already refuses null for these two, but both properties have public
            // setters and can be set to null later, so they are checked again before any output.
            if (cpStatementDraftPlan.PayableCost == null)
                throw new ArgumentNullException(nameof(cpStatementDraftPlan.PayableCost), "Property is required for class CpStatementDraftPlan.");

            if (cpStatementDraftPlan.Text == null)
                throw new ArgumentNullException(nameof(cpStatementDraftPlan.Text), "Property is required for class CpStatementDraftPlan.");

            // An option that was set to hold null is refused rather than written as JSON null,
            // which keeps output in line with what Read accepts.
            if (cpStatementDraftPlan.UnreviewedLinesOption.IsSet && cpStatementDraftPlan.UnreviewedLines == null)
                throw new ArgumentNullException(nameof(cpStatementDraftPlan.UnreviewedLines), "Property is required for class CpStatementDraftPlan.");

            if (cpStatementDraftPlan.UnreviewedTextOption.IsSet && cpStatementDraftPlan.UnreviewedText == null)
                throw new ArgumentNullException(nameof(cpStatementDraftPlan.UnreviewedText), "Property is required for class CpStatementDraftPlan.");

            // write the required properties if needed
            writer.WriteBoolean("ready", cpStatementDraftPlan.Ready);
            // Required members are always written, even when zero or false, because Read throws on
            // any that are missing.
            writer.WriteNumber("no", cpStatementDraftPlan.No);
            // The invariant culture keeps the digits and the dash separators the same on every
            // machine; month 3 and day 5 come out as "03" and "05".
            writer.WriteString("periodTo", cpStatementDraftPlan.PeriodTo.ToString(PeriodToFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteNumber("lineCount", cpStatementDraftPlan.LineCount);
            writer.WriteString("payableCost", cpStatementDraftPlan.PayableCost);
            writer.WriteNumber("late", cpStatementDraftPlan.Late);
            writer.WriteNumber("questioned", cpStatementDraftPlan.Questioned);
            writer.WriteNumber("waiting", cpStatementDraftPlan.Waiting);
            writer.WriteString("text", cpStatementDraftPlan.Text);
            // The key is always written, null included, because Read requires periodFrom to be
            // present but allows it to be null.
            if (cpStatementDraftPlan.PeriodFrom.HasValue)
                writer.WriteString("periodFrom", cpStatementDraftPlan.PeriodFrom.Value.ToString(PeriodFromFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("periodFrom");
            // Optional members are written only when their Option is set. A set Option must hold a
            // value, since .Value on an empty nullable throws.
            if (cpStatementDraftPlan.UnreviewedOption.IsSet)
                writer.WriteNumber("unreviewed", cpStatementDraftPlan.UnreviewedOption.Value!.Value);

            if (cpStatementDraftPlan.UnreviewedLinesOption.IsSet)
            {
                writer.WritePropertyName("unreviewedLines");
                // The list goes through the serializer with the same options, so each
                // CpDraftUnreviewedLine is written by whatever converter those options register.
                JsonSerializer.Serialize(writer, cpStatementDraftPlan.UnreviewedLines, jsonSerializerOptions);
            }
            // The null case was already refused above, so a set unreviewedText always writes a
            // string.
            if (cpStatementDraftPlan.UnreviewedTextOption.IsSet)
                writer.WriteString("unreviewedText", cpStatementDraftPlan.UnreviewedText);

            if (cpStatementDraftPlan.RebuildsOption.IsSet)
                writer.WriteBoolean("rebuilds", cpStatementDraftPlan.RebuildsOption.Value!.Value);

            if (cpStatementDraftPlan.DraftNoOption.IsSet)
                writer.WriteNumber("draftNo", cpStatementDraftPlan.DraftNoOption.Value!.Value);

            if (cpStatementDraftPlan.DraftLineCountOption.IsSet)
                writer.WriteNumber("draftLineCount", cpStatementDraftPlan.DraftLineCountOption.Value!.Value);

            // The last optional member. Unset Options produce no key at all, which Read then
            // leaves unset in turn.
            if (cpStatementDraftPlan.NewLinesOption.IsSet)
                writer.WriteNumber("newLines", cpStatementDraftPlan.NewLinesOption.Value!.Value);
        }
    }
}
