using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A payment attempt against an org. &#x60;amount&#x60; is a whole number as a string; &#x60;planType&#x60; is the plan being paid for.
/// </summary>
public class StudioOrder : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="StudioOrder" /> class.
    /// </summary>
    [JsonConstructorAttribute]
    public StudioOrder(Guid id, Guid orgId, string orgName, string planType, int seats, int months, string amount, string provider, string status, string providerRef, DateTimeOffset createdAt, int payments, DateTimeOffset? paidAt = default)
    {
        // The constructor assigns without checking; nulls for the string fields are caught only by
        // the converter's WriteProperties and by Validate, not here.
        Id = id;
        OrgId = orgId;
        OrgName = orgName;
        PlanType = planType;
        Seats = seats;
        Months = months;
        // Amount stays a string so large whole numbers keep every digit; Validate checks its form,
        // the constructor does not.
        Amount = amount;
        Provider = provider;
        Status = status;
        ProviderRef = providerRef;
        CreatedAt = createdAt;
        Payments = payments;
        // PaidAt stays null until the order is paid; the converter writes it as an explicit JSON
        // null rather than leaving it out.
        PaidAt = paidAt;
    }

    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or Sets OrgId
    /// </summary>
    [JsonPropertyName("orgId")]
    public Guid OrgId { get; set; }

    /// <summary>
    /// Gets or Sets OrgName
    /// </summary>
    [JsonPropertyName("orgName")]
    public string OrgName { get; set; }

    /// <summary>
    /// Gets or Sets PlanType
    /// </summary>
    [JsonPropertyName("planType")]
    public string PlanType { get; set; }

    /// <summary>
    /// Gets or Sets Seats
    /// </summary>
    [JsonPropertyName("seats")]
    public int Seats { get; set; }

    /// <summary>
    /// Gets or Sets Months
    /// </summary>
    [JsonPropertyName("months")]
    public int Months { get; set; }

    /// <summary>
    /// Gets or Sets Amount
    /// </summary>
    [JsonPropertyName("amount")]
    public string Amount { get; set; }

    /// <summary>
    /// Gets or Sets Provider
    /// </summary>
    [JsonPropertyName("provider")]
    public string Provider { get; set; }

    /// <summary>
    /// Gets or Sets Status
    /// </summary>
    [JsonPropertyName("status")]
    public string Status { get; set; }

    /// <summary>
    /// Gets or Sets ProviderRef
    /// </summary>
    [JsonPropertyName("providerRef")]
    public string ProviderRef { get; set; }

    /// <summary>
    /// Gets or Sets CreatedAt
    /// </summary>
    [JsonPropertyName("createdAt")]
    public DateTimeOffset CreatedAt { get; set; }

    /// <summary>
    /// Gets or Sets Payments
    /// </summary>
    [JsonPropertyName("payments")]
    public int Payments { get; set; }

    /// <summary>
    /// Gets or Sets PaidAt
    /// </summary>
    [JsonPropertyName("paidAt")]
    public DateTimeOffset? PaidAt { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class StudioOrder {\n");
        sb.Append("  Id: ").Append(Id).Append('\n');
        sb.Append("  OrgId: ").Append(OrgId).Append('\n');
        sb.Append("  OrgName: ").Append(OrgName).Append('\n');
        sb.Append("  PlanType: ").Append(PlanType).Append('\n');
        sb.Append("  Seats: ").Append(Seats).Append('\n');
        sb.Append("  Months: ").Append(Months).Append('\n');
        sb.Append("  Amount: ").Append(Amount).Append('\n');
        sb.Append("  Provider: ").Append(Provider).Append('\n');
        sb.Append("  Status: ").Append(Status).Append('\n');
        sb.Append("  ProviderRef: ").Append(ProviderRef).Append('\n');
        sb.Append("  CreatedAt: ").Append(CreatedAt).Append('\n');
        sb.Append("  Payments: ").Append(Payments).Append('\n');
        sb.Append("  PaidAt: ").Append(PaidAt).Append('\n');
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
        // A null Amount is skipped here, so Validate reports nothing for it; the null is rejected
        // only when the converter writes the order.
        if (this.Amount != null)
        {
            // The pattern accepts an optional leading minus and digits only: "1200" and "-5" pass,
            // while "12.50", "+5", "1,200" and "" fail.
            Regex regexAmount = new(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (!regexAmount.Match(this.Amount).Success)
            {
                // The message includes the pattern text because Regex.ToString returns the pattern
                // it was built from.
                yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }
        }
    }
}
