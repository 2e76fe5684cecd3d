/*
 * Reads and writes ActivityEntry JSON by hand. Read walks the tokens of one object, collects each
 * known property into an Option that records whether it appeared, and checks presence and
 * nullability before calling the constructor; unknown properties are skipped. Write emits the
 * object braces and WriteProperties emits the members. Required string fields may be written as
 * JSON null, but the three Option-backed fields are left out entirely when unset. Both timestamps
 * use the format strings held on the converter.
 */
namespace Talrara.Generated.Model;

using System;

using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated.Client;
using Talrara.Generated.Model;


///<inheritdoc/>
public class ActivityEntryJsonConverter: JsonConverter<ActivityEntry>
{
    ///<summary>
    /// 
    ///</summary>
    public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    ///<summary>
    /// 
    ///</summary>
    public string EnteredAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    ///<inheritdoc/>
    public override ActivityEntry Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth where the object starts is remembered so the loop can find its matching end
        // token and can tell top-level property names from those inside nested values.
        var startingDepth = utf8JsonReader.CurrentDepth;
        // Read must be entered on the opening token; anything else, such as a bare string, is
        // rejected.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        var originalTokenType = utf8JsonReader.TokenType;
        // Each Option starts unset, so after the loop IsSet tells a property that was missing from
        // one that was present with a null value.
        Option<string?> id = default;
        Option<DateTimeOffset?> at = default;
        Option<string?> actor = default;
        Option<ActivityAction?> action = default;
        Option<NavTarget?> target = default;
        Option<string?> projectId = default;
        Option<string?> varRef = default;
        Option<string?> from = default;
        Option<string?> to = default;
        Option<string?> amount = default;
        Option<string?> qty = default;
        Option<string?> note = default;
        Option<bool?> selfApproved = default;
        Option<DateTimeOffset?> enteredAt = default;


        while (utf8JsonReader.Read())
        {
            if (originalTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth)
                break;

            if (originalTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start are taken. For an unknown property like
            // "extra": {"id": "x"}, the loop walks into the nested object, but the inner "id" sits
            // two levels down, so it cannot overwrite the entry's id.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
            {
                var propertyName = utf8JsonReader.GetString();
                // Advances from the property name to its value, which every case below then reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // A JSON null here stores a set Option holding null, which the nullability
                        // checks after the loop reject.
                        id = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "at":
                        // Timestamps and the nested target are read through the serializer, so the
                        // options passed in decide how they are parsed.
                        at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "actor":
                        actor = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "action":
                        action = new Option<ActivityAction?>(JsonSerializer.Deserialize<ActivityAction?>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "target":
                        target = new Option<NavTarget?>(JsonSerializer.Deserialize<NavTarget>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "projectId":
                        projectId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "ref":
                        varRef = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "from":
                        from = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "to":
                        to = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "amount":
                        amount = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "qty":
                        qty = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "note":
                        note = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "selfApproved":
                        // A null token is turned into an explicit null instead of calling
                        // GetBoolean, which only accepts true or false tokens.
                        selfApproved = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "enteredAt":
                        enteredAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    // Unknown properties are ignored, and any nested value under them is walked
                    // over by the loop itself.
                    default:
                        break;
                }
            }
        }

        // From here to qty the checks enforce presence only. projectId, ref, from, to, amount and
        // qty must appear but may be JSON null, and a missing one raises ArgumentException naming
        // the local variable, so a missing ref is reported as "varRef".
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(id));

        if (!at.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(at));

        if (!actor.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(actor));

        if (!action.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(action));

        if (!target.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(target));

        if (!projectId.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(projectId));

        if (!varRef.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(varRef));

        if (!from.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(from));

        if (!to.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(to));

        if (!amount.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(amount));

        if (!qty.IsSet)
            throw new ArgumentException("Property is required for class ActivityEntry.", nameof(qty));

        // These checks enforce non-null values. note, selfApproved and enteredAt may be absent,
        // but if they are present, a JSON null for any of them is rejected.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class ActivityEntry.");

        if (at.IsSet && at.Value == null)
            throw new ArgumentNullException(nameof(at), "Property is not nullable for class ActivityEntry.");

        if (actor.IsSet && actor.Value == null)
            throw new ArgumentNullException(nameof(actor), "Property is not nullable for class ActivityEntry.");

        if (action.IsSet && action.Value == null)
            throw new ArgumentNullException(nameof(action), "Property is not nullable for class ActivityEntry.");

        if (target.IsSet && target.Value == null)
            throw new ArgumentNullException(nameof(target), "Property is not nullable for class ActivityEntry.");

        if (note.IsSet && note.Value == null)
            throw new ArgumentNullException(nameof(note), "Property is not nullable for class ActivityEntry.");

        if (selfApproved.IsSet && selfApproved.Value == null)
            throw new ArgumentNullException(nameof(selfApproved), "Property is not nullable for class ActivityEntry.");

        if (enteredAt.IsSet && enteredAt.Value == null)
            throw new ArgumentNullException(nameof(enteredAt), "Property is not nullable for class ActivityEntry.");

        // Required values are unwrapped, while the three optional fields pass their Options on
        // whole, so the entry keeps track of whether each one was present.
        return new ActivityEntry(id.Value, at.Value.Value, actor.Value, action.Value.Value, target.Value, projectId.Value, varRef.Value, from.Value, to.Value, amount.Value, qty.Value, note, selfApproved, enteredAt);
    }

    ///<inheritdoc/>
    public override void Write(Utf8JsonWriter writer, ActivityEntry activityEntry, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties emits only the members, so this method supplies the surrounding braces.
        WriteProperties(writer, activityEntry, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    ///<inheritdoc/>
    public void WriteProperties(Utf8JsonWriter writer, ActivityEntry activityEntry, JsonSerializerOptions jsonSerializerOptions)
    {
        // All checks run before the first property is written, so a failure leaves no partial
        // member list in the writer.
        if (activityEntry.Id == null)
            throw new ArgumentNullException(nameof(activityEntry.Id), "Property is required for class ActivityEntry.");

        if (activityEntry.Actor == null)
            throw new ArgumentNullException(nameof(activityEntry.Actor), "Property is required for class ActivityEntry.");

        if (activityEntry.Target == null)
            throw new ArgumentNullException(nameof(activityEntry.Target), "Property is required for class ActivityEntry.");

        if (activityEntry.NoteOption.IsSet && activityEntry.Note == null)
            throw new ArgumentNullException(nameof(activityEntry.Note), "Property is required for class ActivityEntry.");

        writer.WriteString("id", activityEntry.Id);
        // Formatted with AtFormat under the invariant culture: a four-digit year, two digits each
        // from month to second, seven fractional digits, then the offset via K, whatever the
        // machine's locale.
        writer.WriteString("at", activityEntry.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
        writer.WriteString("actor", activityEntry.Actor);

        // The action goes out as the string from ActivityActionValueConverter rather than as the
        // enum's number or member name.
        var actionRawValue = ActivityActionValueConverter.ToJsonValue(activityEntry.Action);
        writer.WriteString("action", actionRawValue);
        writer.WritePropertyName("target");
        JsonSerializer.Serialize(writer, activityEntry.Target, jsonSerializerOptions);
        // Nullable required fields are always written, as JSON null when empty, so a reader that
        // requires their presence, like Read above, still accepts the output.
        if (activityEntry.ProjectId != null)
            writer.WriteString("projectId", activityEntry.ProjectId);
        else
            writer.WriteNull("projectId");
        if (activityEntry.Ref != null)
            writer.WriteString("ref", activityEntry.Ref);
        else
            writer.WriteNull("ref");
        if (activityEntry.From != null)
            writer.WriteString("from", activityEntry.From);
        else
            writer.WriteNull("from");
        if (activityEntry.To != null)
            writer.WriteString("to", activityEntry.To);
        else
            writer.WriteNull("to");
        if (activityEntry.Amount != null)
            writer.WriteString("amount", activityEntry.Amount);
        else
            writer.WriteNull("amount");
        if (activityEntry.Qty != null)
            writer.WriteString("qty", activityEntry.Qty);
        else
            writer.WriteNull("qty");

        // Option-backed fields are written only when set, so an entry read without a note
        // round-trips without one.
        if (activityEntry.NoteOption.IsSet)
            writer.WriteString("note", activityEntry.Note);

        if (activityEntry.SelfApprovedOption.IsSet)
            writer.WriteBoolean("selfApproved", activityEntry.SelfApprovedOption.Value!.Value);

        // enteredAt uses EnteredAtFormat, which holds the same pattern as AtFormat, so both
        // timestamps share one layout.
        if (activityEntry.EnteredAtOption.IsSet)
            writer.WriteString("enteredAt", activityEntry.EnteredAtOption.Value!.Value.ToString(EnteredAtFormat, System.Globalization.CultureInfo.InvariantCulture));
    }
}
