/*
 * Reads and writes CpVariationDecision as JSON through System.Text.Json. Read walks the tokens of
 * one object and picks up "decision" and "note" at that object's own level, ignoring any other
 * name. Decision must be present and map to a known enum value, while note may be left out. The
 * constructor keeps note's Option wrapper, so Write emits note only when it was given. Write opens
 * and closes the object and leaves the name/value pairs to WriteProperties.
 */
#pragma warning disable CS8618
#pragma warning disable CS0612

namespace Talrara.Generated.Model;

using Talrara.Generated.Client;
using SystemTextJson = global::System.Text.Json;
using Date = System.DateOnly;
using Time = System.TimeOnly;
using SystemDateTime = global::System.DateTime;
using SystemFile = global::System.IO.File;

/// <summary>
/// CpVariationDecision
/// </summary>
public partial class CpVariationDecision
{
  /// <summary>
  /// Details an CpVariationDecision.
  /// </summary>
  /// <param name="decision"></param>
  /// <param name="note"></param>
  [global::System.Text.Json.Serialization.JsonConstructor]
  public CpVariationDecision(DecisionEnum decision, Option<string> note = default)
  {
    Decision = decision;
    // Note keeps its Option wrapper rather than a bare string, so a note that was never given
    // stays distinct from one that was.
    NoteOption = note;
    // OnCreated is a partial hook; if no other part of the class implements it, the call compiles
    // away.
    OnCreated();
  }

  partial void OnCreated();
}

/// <summary>
/// A JsonConverter for type <see cref="CpVariationDecision" />
/// </summary>
public class CpVariationDecisionJsonConverter : SystemTextJson.Serialization.JsonConverter<CpVariationDecision>
{
  /// <summary>
  /// Deserializes json to <see cref="CpVariationDecision" />
  /// </summary>
  /// <param name="utf8JsonReader"></param>
  /// <param name="typeToConvert"></param>
  /// <param name="jsonSerializerOptions"></param>
  /// <returns></returns>
  /// <exception cref="SystemTextJson.JsonException"></exception>
  public override CpVariationDecision Read(
    ref SystemTextJson.Utf8JsonReader utf8JsonReader,
    global::System.Type typeToConvert,
    SystemTextJson.JsonSerializerOptions jsonSerializerOptions)
  {
    // The starting depth bounds the walk. For an object read at depth 0, its own property names
    // sit at depth 1, so names inside a nested value (depth 2 or more) are skipped, and the loop
    // ends at the EndObject back at depth 0.
    int currentDepth = utf8JsonReader.CurrentDepth;

    if (utf8JsonReader.TokenType != SystemTextJson.JsonTokenType.StartObject && utf8JsonReader.TokenType != SystemTextJson.JsonTokenType.StartArray)
      throw new SystemTextJson.JsonException();

    SystemTextJson.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

    Option<CpVariationDecision.DecisionEnum?> decision = default;
    Option<string> note = default;

    while (utf8JsonReader.Read())
    {
      if (startingTokenType == SystemTextJson.JsonTokenType.StartObject && utf8JsonReader.TokenType == SystemTextJson.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
        break;

      if (startingTokenType == SystemTextJson.JsonTokenType.StartArray && utf8JsonReader.TokenType == SystemTextJson.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
        break;

      if (utf8JsonReader.TokenType == SystemTextJson.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
      {
        string? propertyName = utf8JsonReader.GetString();
        // Advances from the property name to its value token before the value is read.
        utf8JsonReader.Read();

        switch (propertyName)
        {
          case "decision":
            string? decisionRawValue = utf8JsonReader.GetString();
            // A JSON null yields null here, and continue leaves decision unset, so a null decision
            // ends in the required-property ArgumentException below.
            if (decisionRawValue == null)
              continue;

            CpVariationDecision.DecisionEnum? decisionEnumValue = CpVariationDecision.DecisionEnumFromStringOrDefault(decisionRawValue);
            // Any string that does not map to a DecisionEnum member fails at once with
            // JsonException.
            if (decisionEnumValue == null)
              throw new SystemTextJson.JsonException();

            decision = new Option<CpVariationDecision.DecisionEnum?>(decisionEnumValue);
            break;
          case "note":
            // The ! only quiets the compiler; a JSON null still reaches the Option and is rejected
            // after the loop.
            note = new Option<string>(utf8JsonReader.GetString()!);
            break;
          default:
            break;
        }
      }
    }

    if (!decision.IsSet)
      throw new global::System.ArgumentException("Property is required for class CpVariationDecision.", nameof(decision));

    if (decision.IsSet && decision.Value == null)
      throw new global::System.ArgumentNullException(nameof(decision), "Property is not nullable for class CpVariationDecision.");

    if (note.IsSet && note.Value == null)
      throw new global::System.ArgumentNullException(nameof(note), "Property is not nullable for class CpVariationDecision.");

    // The checks above leave a set, non-null decision, so both the Option and the nullable are
    // unwrapped here.
    return new CpVariationDecision(decision.Value!.Value, note);
  }

  /// <summary>
  /// Serializes a <see cref="CpVariationDecision" />
  /// </summary>
  /// <param name="writer"></param>
  /// <param name="cpVariationDecision"></param>
  /// <param name="jsonSerializerOptions"></param>
  public override void Write(
      SystemTextJson.Utf8JsonWriter writer,
      CpVariationDecision cpVariationDecision,
      SystemTextJson.JsonSerializerOptions jsonSerializerOptions)
  {
    writer.WriteStartObject();

    WriteProperties(writer, cpVariationDecision, jsonSerializerOptions);
    writer.WriteEndObject();
  }

  /// <summary>
  /// Serializes the properties of <see cref="CpVariationDecision" />
  /// </summary>
  /// <param name="writer"></param>
  /// <param name="cpVariationDecision"></param>
  /// <param name="jsonSerializerOptions"></param>
  /// <exception cref="global::System.ArgumentNullException"></exception>
  public void WriteProperties(
    SystemTextJson.Utf8JsonWriter writer,
    CpVariationDecision cpVariationDecision,
    SystemTextJson.JsonSerializerOptions jsonSerializerOptions)
  {

    // A note whose Option is set but holds null fails here, before any property pair is written.
    if (cpVariationDecision.NoteOption.IsSet && cpVariationDecision.Note == null)
      throw new global::System.ArgumentNullException(nameof(cpVariationDecision.Note), "Property is required for class CpVariationDecision.");

    string? decisionRawValue = CpVariationDecision.DecisionEnumToJsonValue(cpVariationDecision.Decision);
    writer.WriteString("decision", decisionRawValue);

    // Note is written only when set, so a decision read without a note goes out without one.
    if (cpVariationDecision.NoteOption.IsSet)
      writer.WriteString("note", cpVariationDecision.Note);
  }
}
