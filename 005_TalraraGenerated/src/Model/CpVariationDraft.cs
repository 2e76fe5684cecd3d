/*
 * Models a draft variation with a required title and a cost held as a string of digits, plus an
 * optional description, GMP delta, order date and group reference. Each optional field lives in an
 * Option wrapper whose IsSet marks whether it was given; its plain property reads the wrapped
 * value, and its setter wraps any new value, null included, in a fresh Option. Validate reports
 * length and digit-pattern breaches as results instead of throwing. The JSON converter maps the
 * wire names, rejects nulls and emits optional fields only when set, and its Read applies none of
 * the Validate rules.
 */
#pragma warning disable CS8618
#pragma warning disable CS0612

namespace Talrara.Generated.Model;

using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using SystemTextJson = global::System.Text.Json;
using Date = System.DateOnly;
using Time = System.TimeOnly;
using SystemDateTime = global::System.DateTime;
using SystemFile = global::System.IO.File;

/// <summary>
/// CpVariationDraft
/// </summary>
public partial class CpVariationDraft : IValidatableObject
{
  /// <summary>
  /// Details an CpVariationDraft.
  /// </summary>
  /// <param name="title"></param>
  /// <param name="estimatedCost"></param>
  /// <param name="description"></param>
  /// <param name="gmpDelta"></param>
  /// <param name="orderedOn"></param>
  /// <param name="groupRef"></param>
  [global::System.Text.Json.Serialization.JsonConstructor]
  public CpVariationDraft(
    string title,
    string estimatedCost,
    Option<string> description = default,
    Option<string> gmpDelta = default,
    Option<Date?> orderedOn = default,
    Option<string> groupRef = default)
  {
    // Required values are stored as given, without a null check; a null title or cost is caught
    // only when WriteProperties runs.
    Title = title;
    EstimatedCost = estimatedCost;
    // Optional arguments keep their Option wrappers, so an Option left at its default marks the
    // field as never given.
    DescriptionOption = description;
    GmpDeltaOption = gmpDelta;
    OrderedOnOption = orderedOn;
    GroupRefOption = groupRef;
    OnCreated();
  }

  /// <summary>
  /// Partial hook run at the end of the constructor; without an implementation, the call is
  /// removed.
  /// </summary>
  partial void OnCreated();

  /// <summary>
  /// Gets or Sets Title
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("title")]
  public string Title { get; set; }

  /// <summary>
  /// Gets or Sets EstimatedCost
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("estimatedCost")]
  public string EstimatedCost { get; set; }

  /// <summary>
  /// Used to track the state of Description
  /// </summary>
  [global::System.Text.Json.Serialization.JsonIgnore]
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Option<string> DescriptionOption { get; private set; }

  /// <summary>
  /// Gets or Sets Description
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("description")]
  public string Description { get { return this.DescriptionOption.Value; } set { this.DescriptionOption = new Option<string>(value); } }

  /// <summary>
  /// Used to track the state of GmpDelta
  /// </summary>
  [global::System.Text.Json.Serialization.JsonIgnore]
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Option<string> GmpDeltaOption { get; private set; }

  /// <summary>
  /// Gets or Sets GmpDelta
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("gmpDelta")]
  public string GmpDelta { get { return this.GmpDeltaOption.Value; } set { this.GmpDeltaOption = new Option<string>(value); } }

  /// <summary>
  /// Used to track the state of OrderedOn
  /// </summary>
  [global::System.Text.Json.Serialization.JsonIgnore]
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Option<Date?> OrderedOnOption { get; private set; }

  /// <summary>
  /// Gets or Sets OrderedOn
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("orderedOn")]
  public Date? OrderedOn { get { return this.OrderedOnOption.Value; } set { this.OrderedOnOption = new Option<Date?>(value); } }

  /// <summary>
  /// Used to track the state of GroupRef
  /// </summary>
  [global::System.Text.Json.Serialization.JsonIgnore]
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Option<string> GroupRefOption { get; private set; }

  /// <summary>
  /// Gets or Sets GroupRef
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("groupRef")]
  public string GroupRef { get { return this.GroupRefOption.Value; } set { this.GroupRefOption = new Option<string>(value); } }

  /// <summary>
  /// Returns the string presentation of the object
  /// </summary>
  /// <returns>String presentation of the object</returns>
  public override string ToString()
  {
    // Every property is listed one per line, whether set or not; a null value shows as nothing
    // after its label, because StringBuilder.Append adds nothing for null.
    global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
    sb.Append("class CpVariationDraft {\n");
    sb.Append("  Title: ").Append(Title).Append("\n");
    sb.Append("  EstimatedCost: ").Append(EstimatedCost).Append("\n");
    sb.Append("  Description: ").Append(Description).Append("\n");
    sb.Append("  GmpDelta: ").Append(GmpDelta).Append("\n");
    sb.Append("  OrderedOn: ").Append(OrderedOn).Append("\n");
    sb.Append("  GroupRef: ").Append(GroupRef).Append("\n");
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
    // Title must be 1 to 200 characters: 200 passes, while 201 characters or the empty string each
    // yield a result. A null Title is not reported here.
    if (this.Title != null && this.Title.Length > 200)
      yield return new ValidationResult("Invalid value for Title, length must be less than 200.", new[] { "Title" });

    if (this.Title != null && this.Title.Length < 1)
      yield return new ValidationResult("Invalid value for Title, length must be greater than 1.", new[] { "Title" });

    // EstimatedCost can fail both checks at once: a 17-digit string is over 16 characters and also
    // breaks the pattern, giving two results.
    if (this.EstimatedCost != null && this.EstimatedCost.Length > 16)
      yield return new ValidationResult("Invalid value for EstimatedCost, length must be less than 16.", new[] { "EstimatedCost" });

    if (this.EstimatedCost != null)
    {
      // The pattern allows an optional leading minus and then 1 to 15 digits, so "-42" and "000"
      // pass while "12.50", "+5" and "" fail. In .NET, \d matches any Unicode decimal digit, not
      // only 0 to 9.
      Regex regexEstimatedCost = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);

      if (!regexEstimatedCost.Match(this.EstimatedCost).Success)
        yield return new ValidationResult("Invalid value for EstimatedCost, must match a pattern of " + regexEstimatedCost, new[] { "EstimatedCost" });
    }

    // Description has only an upper bound, so an empty description is valid.
    if (this.Description != null && this.Description.Length > 4000)
      yield return new ValidationResult("Invalid value for Description, length must be less than 4000.", new[] { "Description" });

    if (this.GmpDelta != null && this.GmpDelta.Length > 16)
      yield return new ValidationResult("Invalid value for GmpDelta, length must be less than 16.", new[] { "GmpDelta" });

    // GmpDelta gets the same 16-character and digit-pattern rules as EstimatedCost.
    // GmpDeltaOption.Value is what the GmpDelta getter returns, and a null delta skips the pattern
    // check.
    if (this.GmpDeltaOption.Value != null)
    {
      Regex regexGmpDelta = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);

      if (!regexGmpDelta.Match(this.GmpDeltaOption.Value).Success)
        yield return new ValidationResult("Invalid value for GmpDelta, must match a pattern of " + regexGmpDelta, new[] { "GmpDelta" });
    }

    // GroupRef, when not null, must be 1 to 80 characters. OrderedOn has no rule in this method.
    if (this.GroupRef != null && this.GroupRef.Length > 80)
      yield return new ValidationResult("Invalid value for GroupRef, length must be less than 80.", new[] { "GroupRef" });

    if (this.GroupRef != null && this.GroupRef.Length < 1)
      yield return new ValidationResult("Invalid value for GroupRef, length must be greater than 1.", new[] { "GroupRef" });
  }
}

/// <summary>
/// A JsonConverter for type <see cref="CpVariationDraft" />
/// </summary>
public class CpVariationDraftJsonConverter : SystemTextJson.Serialization.JsonConverter<CpVariationDraft>
{
  /// <summary>
  /// The format to use to serialize OrderedOn
  /// </summary>
  public string OrderedOnFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";

  /// <summary>
  /// Deserializes json to <see cref="CpVariationDraft" />
  /// </summary>
  /// <param name="utf8JsonReader"></param>
  /// <param name="typeToConvert"></param>
  /// <param name="jsonSerializerOptions"></param>
  /// <returns></returns>
  /// <exception cref="SystemTextJson.JsonException"></exception>
  public override CpVariationDraft Read(
    ref SystemTextJson.Utf8JsonReader utf8JsonReader,
    global::System.Type typeToConvert,
    SystemTextJson.JsonSerializerOptions jsonSerializerOptions)
  {
    // Uses the same depth-bounded walk as CpVariationDecisionJsonConverter.Read: only property
    // names one level below the start token are read, and the loop stops at the matching end
    // token.
    int currentDepth = utf8JsonReader.CurrentDepth;

    // An array start is accepted, but property names never sit directly inside an array, so such
    // input ends in the missing-title ArgumentException.
    if (utf8JsonReader.TokenType != SystemTextJson.JsonTokenType.StartObject && utf8JsonReader.TokenType != SystemTextJson.JsonTokenType.StartArray)
      throw new SystemTextJson.JsonException();

    SystemTextJson.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

    // Each field starts as a default Option, and only names found in the input set it; this is how
    // the required checks below spot missing fields.
    Option<string> title = default;
    Option<string> estimatedCost = default;
    Option<string> description = default;
    Option<string> gmpDelta = default;
    Option<Date?> orderedOn = default;
    Option<string> groupRef = default;

    while (utf8JsonReader.Read())
    {
      if (startingTokenType == SystemTextJson.JsonTokenType.StartObject && utf8JsonReader.TokenType == SystemTextJson.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
        break;

      if (startingTokenType == SystemTextJson.JsonTokenType.StartArray && utf8JsonReader.TokenType == SystemTextJson.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
        break;

      if (utf8JsonReader.TokenType == SystemTextJson.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
      {
        string? propertyName = utf8JsonReader.GetString();
        // Moves from the property name onto its value.
        utf8JsonReader.Read();

        switch (propertyName)
        {
          case "title":
            // GetString returns null for a JSON null. The ! only silences the compiler, and the
            // null checks after the loop reject the value.
            title = new Option<string>(utf8JsonReader.GetString()!);
            break;
          case "estimatedCost":
            estimatedCost = new Option<string>(utf8JsonReader.GetString()!);
            break;
          case "description":
            description = new Option<string>(utf8JsonReader.GetString()!);
            break;
          case "gmpDelta":
            gmpDelta = new Option<string>(utf8JsonReader.GetString()!);
            break;
          case "orderedOn":
            // The date is parsed by JsonSerializer with the caller's options, not with
            // OrderedOnFormat, so reading relies on whatever DateOnly converter those options
            // supply.
            orderedOn = new Option<Date?>(SystemTextJson.JsonSerializer.Deserialize<Date>(ref utf8JsonReader, jsonSerializerOptions));
            break;
          case "groupRef":
            groupRef = new Option<string>(utf8JsonReader.GetString()!);
            break;
          // Unknown names are ignored. A nested object or array in their value is passed over,
          // because its property names lie deeper than the level read.
          default:
            break;
        }
      }
    }

    // Title and estimatedCost must appear; a missing one throws ArgumentException naming it. Title
    // is checked first, so a missing title is the one reported.
    if (!title.IsSet)
      throw new global::System.ArgumentException("Property is required for class CpVariationDraft.", nameof(title));

    if (!estimatedCost.IsSet)
      throw new global::System.ArgumentException("Property is required for class CpVariationDraft.", nameof(estimatedCost));

    if (title.IsSet && title.Value == null)
      throw new global::System.ArgumentNullException(nameof(title), "Property is not nullable for class CpVariationDraft.");

    if (estimatedCost.IsSet && estimatedCost.Value == null)
      throw new global::System.ArgumentNullException(nameof(estimatedCost), "Property is not nullable for class CpVariationDraft.");

    // Optional fields may be absent, but any that appear as null are rejected here, so null never
    // reaches the model through this method.
    if (description.IsSet && description.Value == null)
      throw new global::System.ArgumentNullException(nameof(description), "Property is not nullable for class CpVariationDraft.");

    if (gmpDelta.IsSet && gmpDelta.Value == null)
      throw new global::System.ArgumentNullException(nameof(gmpDelta), "Property is not nullable for class CpVariationDraft.");

    if (orderedOn.IsSet && orderedOn.Value == null)
      throw new global::System.ArgumentNullException(nameof(orderedOn), "Property is not nullable for class CpVariationDraft.");

    if (groupRef.IsSet && groupRef.Value == null)
      throw new global::System.ArgumentNullException(nameof(groupRef), "Property is not nullable for class CpVariationDraft.");

    // Required values are unwrapped, while optional ones pass as Options so their IsSet state
    // reaches the model. This method applies no length or pattern rule from Validate.
    return new CpVariationDraft(
      title.Value!,
      estimatedCost.Value!,
      description,
      gmpDelta,
      orderedOn,
      groupRef);
  }

  /// <summary>
  /// Serializes a <see cref="CpVariationDraft" />
  /// </summary>
  /// <param name="writer"></param>
  /// <param name="cpVariationDraft"></param>
  /// <param name="jsonSerializerOptions"></param>
  public override void Write(
      SystemTextJson.Utf8JsonWriter writer,
      CpVariationDraft cpVariationDraft,
      SystemTextJson.JsonSerializerOptions jsonSerializerOptions)
  {
    // Write brackets WriteProperties with the object's start and end tokens; WriteProperties
    // itself emits only the name/value pairs.
    writer.WriteStartObject();

    WriteProperties(writer, cpVariationDraft, jsonSerializerOptions);
    writer.WriteEndObject();
  }

  /// <summary>
  /// Serializes the properties of <see cref="CpVariationDraft" />
  /// </summary>
  /// <param name="writer"></param>
  /// <param name="cpVariationDraft"></param>
  /// <param name="jsonSerializerOptions"></param>
  /// <exception cref="global::System.ArgumentNullException"></exception>
  public void WriteProperties(
    SystemTextJson.Utf8JsonWriter writer,
    CpVariationDraft cpVariationDraft,
    SystemTextJson.JsonSerializerOptions jsonSerializerOptions)
  {
    // All null checks run before the first pair is written, so a failing check leaves no property
    // pairs from this object in the writer.
    if (cpVariationDraft.Title == null)
      throw new global::System.ArgumentNullException(nameof(cpVariationDraft.Title), "Property is required for class CpVariationDraft.");

    if (cpVariationDraft.EstimatedCost == null)
      throw new global::System.ArgumentNullException(nameof(cpVariationDraft.EstimatedCost), "Property is required for class CpVariationDraft.");

    // Optional fields fail only when their Option is set yet holds null; unset fields pass.
    if (cpVariationDraft.DescriptionOption.IsSet && cpVariationDraft.Description == null)
      throw new global::System.ArgumentNullException(nameof(cpVariationDraft.Description), "Property is required for class CpVariationDraft.");

    if (cpVariationDraft.GmpDeltaOption.IsSet && cpVariationDraft.GmpDelta == null)
      throw new global::System.ArgumentNullException(nameof(cpVariationDraft.GmpDelta), "Property is required for class CpVariationDraft.");

    if (cpVariationDraft.GroupRefOption.IsSet && cpVariationDraft.GroupRef == null)
      throw new global::System.ArgumentNullException(nameof(cpVariationDraft.GroupRef), "Property is required for class CpVariationDraft.");

    // Title and estimatedCost are always written, in this fixed order, followed by whichever
    // optional fields are set.
    writer.WriteString("title", cpVariationDraft.Title);

    writer.WriteString("estimatedCost", cpVariationDraft.EstimatedCost);

    if (cpVariationDraft.DescriptionOption.IsSet)
      writer.WriteString("description", cpVariationDraft.Description);

    if (cpVariationDraft.GmpDeltaOption.IsSet)
      writer.WriteString("gmpDelta", cpVariationDraft.GmpDelta);

    // OrderedOnFormat gives a four-digit year, a month and a day joined by hyphens. The invariant
    // culture keeps the text independent of the current thread's culture.
    if (cpVariationDraft.OrderedOnOption.IsSet)
      writer.WriteString("orderedOn", cpVariationDraft.OrderedOnOption.Value!.Value.ToString(OrderedOnFormat, System.Globalization.CultureInfo.InvariantCulture));

    // GroupRef is emitted only when set, so an absent reference stays absent in the output.
    if (cpVariationDraft.GroupRefOption.IsSet)
      writer.WriteString("groupRef", cpVariationDraft.GroupRef);
  }
}
