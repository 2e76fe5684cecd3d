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
/// CpWorkItem
/// </summary>
public partial class CpWorkItem : IValidatableObject
{
  /// <summary>
  /// Details an CpWorkItem.
  /// </summary>
  /// <param name="id"></param>
  /// <param name="kind"></param>
  /// <param name="projectId"></param>
  /// <param name="projectName"></param>
  /// <param name="ref"></param>
  /// <param name="text"></param>
  /// <param name="at"></param>
  /// <param name="daysWaiting"></param>
  /// <param name="actionable"></param>
  /// <param name="amount"></param>
  /// <param name="statementId"></param>
  /// <param name="variationId"></param>
  [global::System.Text.Json.Serialization.JsonConstructor]
  public CpWorkItem(
    string id,
    string kind,
    string projectId,
    string projectName,
    string @ref,
    string text,
    global::System.DateTimeOffset at,
    int daysWaiting,
    bool actionable,
    Option<string> amount = default,
    Option<string> statementId = default,
    Option<string> variationId = default)
  {
    // None of the required strings is checked for null or length here; those rules apply only when
    // the object is validated.
    Id = id;
    Kind = kind;
    ProjectId = projectId;
    ProjectName = projectName;
    Ref = @ref;
    Text = text;
    At = at;
    DaysWaiting = daysWaiting;
    Actionable = actionable;
    AmountOption = amount;
    StatementIdOption = statementId;
    VariationIdOption = variationId;
    OnCreated();
  }

  partial void OnCreated();

  /// <summary>
  /// Gets or Sets Id
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("id")]
  public string Id { get; set; }

  /// <summary>
  /// Gets or Sets Kind
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("kind")]
  public string Kind { get; set; }

  /// <summary>
  /// Gets or Sets ProjectId
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("projectId")]
  public string ProjectId { get; set; }

  /// <summary>
  /// Gets or Sets ProjectName
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("projectName")]
  public string ProjectName { get; set; }

  /// <summary>
  /// Gets or Sets Ref
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("ref")]
  public string Ref { get; set; }

  /// <summary>
  /// Gets or Sets Text
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("text")]
  public string Text { get; set; }

  /// <summary>
  /// Gets or Sets At
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("at")]
  public global::System.DateTimeOffset At { get; set; }

  /// <summary>
  /// Gets or Sets DaysWaiting
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("daysWaiting")]
  public int DaysWaiting { get; set; }

  /// <summary>
  /// Gets or Sets Actionable
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("actionable")]
  public bool Actionable { get; set; }

  /// <summary>
  /// Used to track the state of Amount
  /// </summary>
  [global::System.Text.Json.Serialization.JsonIgnore]
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Option<string> AmountOption { get; private set; }

  /// <summary>
  /// Gets or Sets Amount
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("amount")]
  public string Amount { get { return this.AmountOption.Value; } set { this.AmountOption = new Option<string>(value); } }

  /// <summary>
  /// Used to track the state of StatementId
  /// </summary>
  [global::System.Text.Json.Serialization.JsonIgnore]
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Option<string> StatementIdOption { get; private set; }

  /// <summary>
  /// Gets or Sets StatementId
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("statementId")]
  public string StatementId { get { return this.StatementIdOption.Value; } set { this.StatementIdOption = new Option<string>(value); } }

  /// <summary>
  /// Used to track the state of VariationId
  /// </summary>
  [global::System.Text.Json.Serialization.JsonIgnore]
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Option<string> VariationIdOption { get; private set; }

  /// <summary>
  /// Gets or Sets VariationId
  /// </summary>
  [global::System.Text.Json.Serialization.JsonPropertyName("variationId")]
  public string VariationId { get { return this.VariationIdOption.Value; } set { this.VariationIdOption = new Option<string>(value); } }

  /// <summary>
  /// Returns the string presentation of the object
  /// </summary>
  /// <returns>String presentation of the object</returns>
  public override string ToString()
  {
    global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
    sb.Append("class CpWorkItem {\n");
    sb.Append("  Id: ").Append(Id).Append("\n");
    sb.Append("  Kind: ").Append(Kind).Append("\n");
    sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
    sb.Append("  ProjectName: ").Append(ProjectName).Append("\n");
    sb.Append("  Ref: ").Append(Ref).Append("\n");
    sb.Append("  Text: ").Append(Text).Append("\n");
    sb.Append("  At: ").Append(At).Append("\n");
    sb.Append("  DaysWaiting: ").Append(DaysWaiting).Append("\n");
    sb.Append("  Actionable: ").Append(Actionable).Append("\n");
    sb.Append("  Amount: ").Append(Amount).Append("\n");
    sb.Append("  StatementId: ").Append(StatementId).Append("\n");
    sb.Append("  VariationId: ").Append(VariationId).Append("\n");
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
    // An empty Id or ProjectId fails; one character is enough despite the message saying "greater
    // than 1".
    if (this.Id != null && this.Id.Length < 1)
      yield return new ValidationResult("Invalid value for Id, length must be greater than 1.", new[] { "Id" });

    // Kind has only an upper limit of 40 characters, so an empty Kind passes.
    if (this.Kind != null && this.Kind.Length > 40)
      yield return new ValidationResult("Invalid value for Kind, length must be less than 40.", new[] { "Kind" });

    if (this.ProjectId != null && this.ProjectId.Length < 1)
      yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new[] { "ProjectId" });

    // Zero days waiting is valid; only negative counts are rejected.
    if (this.DaysWaiting < 0)
      yield return new ValidationResult("Invalid value for DaysWaiting, must be a value greater than or equal to 0.", new[] { "DaysWaiting" });

    if (this.AmountOption.Value != null)
    {
      // Unlike the variation amounts, this pattern sets no digit limit, so a number longer than 15
      // digits still passes.
      Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);

      if (!regexAmount.Match(this.AmountOption.Value).Success)
        yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new[] { "Amount" });
    }
  }
}
