using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model;

/// <summary>
/// Request body offering support access, with a required scope, optional hours, and an optional
/// ticket.
/// </summary>
public class SupportGrantOffer : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SupportGrantOffer" /> class.
    /// </summary>
    [JsonConstructor]
    public SupportGrantOffer(string scope, Option<int?> hours = default, Option<Guid?> ticketId = default)
    {
        Scope = scope;
        // hours and ticketId default to unset Options. Leaving them unset means the converter
        // omits them, which is different from setting them to null.
        HoursOption = hours;
        TicketIdOption = ticketId;
    }

    /// <summary>
    /// Gets or Sets Scope
    /// </summary>
    [JsonPropertyName("scope")]
    public string Scope { get; set; }

    /// <summary>
    /// Used to track the state of Hours
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> HoursOption { get; private set; }

    /// <summary>
    /// Gets or Sets Hours
    /// </summary>
    [JsonPropertyName("hours")]
    public int? Hours { get { return this.HoursOption.Value; } set { this.HoursOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of TicketId
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<Guid?> TicketIdOption { get; private set; }

    /// <summary>
    /// Gets or Sets TicketId
    /// </summary>
    [JsonPropertyName("ticketId")]
    public Guid? TicketId { get { return this.TicketIdOption.Value; } set { this.TicketIdOption = new Option<Guid?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class SupportGrantOffer {\n");
        sb.Append("  Scope: ").Append(Scope).Append("\n");
        sb.Append("  Hours: ").Append(Hours).Append("\n");
        sb.Append("  TicketId: ").Append(TicketId).Append("\n");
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
        // A null Scope is skipped here. Length is checked against 20 characters.
        if (this.Scope != null && this.Scope.Length > 20)
        {
            yield return new ValidationResult("Invalid value for Scope, length must be less than 20.", [ "Scope" ]);
        }

        // The range checks apply only when Hours was set. Setting Hours to null makes both
        // comparisons false, so a set null passes validation.
        if (this.HoursOption.IsSet && this.Hours > 72)
        {
            yield return new ValidationResult("Invalid value for Hours, must be a value less than or equal to 72.", [ "Hours" ]);
        }

        if (this.HoursOption.IsSet && this.Hours < 1)
        {
            yield return new ValidationResult("Invalid value for Hours, must be a value greater than or equal to 1.", [ "Hours" ]);
        }
    }
}
