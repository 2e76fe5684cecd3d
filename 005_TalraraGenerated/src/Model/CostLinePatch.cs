using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostLinePatch
    /// </summary>
    public class CostLinePatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostLinePatch" /> class.
        /// </summary>
        /// <param name="categoryId">categoryId</param>
        /// <param name="occurredOn">occurredOn</param>
        /// <param name="supplier">supplier</param>
        /// <param name="description">description</param>
        /// <param name="qty">qty</param>
        /// <param name="unit">unit</param>
        /// <param name="unitPrice">unitPrice</param>
        /// <param name="currency">currency</param>
        /// <param name="fxRate">fxRate</param>
        /// <param name="wbsNodeId">wbsNodeId</param>
        /// <param name="note">note</param>
        /// <param name="reason">reason (required)</param>
        /// <param name="ownerDirectFee">ownerDirectFee</param>
        /// <param name="invoiceNo">invoiceNo</param>
        /// <param name="budgetId">budgetId</param>
        [JsonConstructor]
        public CostLinePatch(Client.Option<string?> categoryId = default, Client.Option<DateOnly?> occurredOn = default, Client.Option<string?> supplier = default, Client.Option<string?> description = default, Client.Option<string?> qty = default, Client.Option<string?> unit = default, Client.Option<string?> unitPrice = default, Client.Option<CpCurrency?> currency = default, Client.Option<string?> fxRate = default, Client.Option<string?> wbsNodeId = default, Client.Option<string?> note = default, Client.Option<string?> reason = default, Client.Option<bool?> ownerDirectFee = default, Client.Option<string?> invoiceNo = default, Client.Option<string?> budgetId = default)
        {
            // Parameters left at default produce options that are not set, so only the fields a
            // caller passes count as assigned.
            CategoryIdOption = categoryId;
            OccurredOnOption = occurredOn;
            SupplierOption = supplier;
            DescriptionOption = description;
            QtyOption = qty;
            UnitOption = unit;
            UnitPriceOption = unitPrice;
            CurrencyOption = currency;
            FxRateOption = fxRate;
            WbsNodeIdOption = wbsNodeId;
            NoteOption = note;
            ReasonOption = reason;
            OwnerDirectFeeOption = ownerDirectFee;
            InvoiceNoOption = invoiceNo;
            BudgetIdOption = budgetId;
        }

        /// <summary>
        /// Used to track the state of Currency
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<CpCurrency?> CurrencyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public CpCurrency? Currency { get { return this.CurrencyOption.Value; } set { this.CurrencyOption = new Client.Option<CpCurrency?>(value); } }

        /// <summary>
        /// Used to track the state of CategoryId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> CategoryIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets CategoryId
        /// </summary>
        [JsonPropertyName("categoryId")]
        public string? CategoryId { get { return this.CategoryIdOption.Value; } set { this.CategoryIdOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of OccurredOn
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<DateOnly?> OccurredOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets OccurredOn
        /// </summary>
        [JsonPropertyName("occurredOn")]
        public DateOnly? OccurredOn { get { return this.OccurredOnOption.Value; } set { this.OccurredOnOption = new Client.Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of Supplier
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> SupplierOption { get; private set; }

        /// <summary>
        /// Gets or Sets Supplier
        /// </summary>
        [JsonPropertyName("supplier")]
        public string? Supplier { get { return this.SupplierOption.Value; } set { this.SupplierOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Description
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> DescriptionOption { get; private set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [JsonPropertyName("description")]
        public string? Description { get { return this.DescriptionOption.Value; } set { this.DescriptionOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Qty
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> QtyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string? Qty { get { return this.QtyOption.Value; } set { this.QtyOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Unit
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> UnitOption { get; private set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public string? Unit { get { return this.UnitOption.Value; } set { this.UnitOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of UnitPrice
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> UnitPriceOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitPrice
        /// </summary>
        [JsonPropertyName("unitPrice")]
        public string? UnitPrice { get { return this.UnitPriceOption.Value; } set { this.UnitPriceOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of FxRate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> FxRateOption { get; private set; }

        /// <summary>
        /// Gets or Sets FxRate
        /// </summary>
        [JsonPropertyName("fxRate")]
        public string? FxRate { get { return this.FxRateOption.Value; } set { this.FxRateOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of WbsNodeId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> WbsNodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets WbsNodeId
        /// </summary>
        [JsonPropertyName("wbsNodeId")]
        public string? WbsNodeId { get { return this.WbsNodeIdOption.Value; } set { this.WbsNodeIdOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Note
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> NoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string? Note { get { return this.NoteOption.Value; } set { this.NoteOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Reason
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> ReasonOption { get; private set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string? Reason { get { return this.ReasonOption.Value; } set { this.ReasonOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of OwnerDirectFee
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<bool?> OwnerDirectFeeOption { get; private set; }

        /// <summary>
        /// Gets or Sets OwnerDirectFee
        /// </summary>
        [JsonPropertyName("ownerDirectFee")]
        public bool? OwnerDirectFee { get { return this.OwnerDirectFeeOption.Value; } set { this.OwnerDirectFeeOption = new Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of InvoiceNo
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> InvoiceNoOption { get; private set; }

        /// <summary>
        /// Gets or Sets InvoiceNo
        /// </summary>
        [JsonPropertyName("invoiceNo")]
        public string? InvoiceNo { get { return this.InvoiceNoOption.Value; } set { this.InvoiceNoOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of BudgetId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Client.Option<string?> BudgetIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets BudgetId
        /// </summary>
        [JsonPropertyName("budgetId")]
        public string? BudgetId { get { return this.BudgetIdOption.Value; } set { this.BudgetIdOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class CostLinePatch {\n");
            sb.Append("  CategoryId: ").Append(CategoryId).Append("\n");
            sb.Append("  OccurredOn: ").Append(OccurredOn).Append("\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  UnitPrice: ").Append(UnitPrice).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  FxRate: ").Append(FxRate).Append("\n");
            sb.Append("  WbsNodeId: ").Append(WbsNodeId).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  OwnerDirectFee: ").Append(OwnerDirectFee).Append("\n");
            sb.Append("  InvoiceNo: ").Append(InvoiceNo).Append("\n");
            sb.Append("  BudgetId: ").Append(BudgetId).Append("\n");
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
            // The bound is inclusive despite the message: a 200-character supplier passes and 201
            // fails.
            if (this.Supplier != null && this.Supplier.Length > 200)
            {
                yield return new ValidationResult("Invalid value for Supplier, length must be less than 200.", new[] { "Supplier" });
            }

            if (this.Description != null && this.Description.Length > 300)
            {
                yield return new ValidationResult("Invalid value for Description, length must be less than 300.", new[] { "Description" });
            }

            // Only the empty string fails this check; a single character passes, whatever the
            // message says.
            if (this.Description != null && this.Description.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Description, length must be greater than 1.", new [] { "Description" });
            }

            // Quantities are decimal strings, so the format is checked here instead of a numeric
            // range: an optional minus sign, 1 to 12 integer digits and up to 3 decimals, for
            // example "-12.5" passes and "1.2345" or ".5" fails.
            if (this.QtyOption.Value != null)
            {
                // CultureInvariant affects only case handling; \d still matches any Unicode
                // decimal digit, not just ASCII 0 to 9.
                Regex regexQty = new Regex("^-?\\d{1,12}(\\.\\d{1,3})?$", RegexOptions.CultureInvariant);
                if (this.QtyOption.Value != null && !regexQty.Match(this.QtyOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new[] { "Qty" });
                }
            }

            if (this.Unit != null && this.Unit.Length > 20)
            {
                yield return new ValidationResult("Invalid value for Unit, length must be less than 20.", new[] { "Unit" });
            }

            if (this.Unit != null && this.Unit.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Unit, length must be greater than 1.", new [] { "Unit" });
            }

            if (this.UnitPriceOption.Value != null)
            {
                // Unit prices may not be negative: 1 to 14 integer digits and up to 6 decimals, so
                // "0.000001" passes while "-1" and "1e3" fail.
                Regex regexUnitPrice = new Regex("^\\d{1,14}(\\.\\d{1,6})?$", RegexOptions.CultureInvariant);
                if (this.UnitPriceOption.Value != null && !regexUnitPrice.Match(this.UnitPriceOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for UnitPrice, must match a pattern of " + regexUnitPrice, new[] { "UnitPrice" });
                }
            }

            if (this.FxRateOption.Value != null)
            {
                // Exchange rates allow fewer integer digits than prices, up to 9, with up to 6
                // decimals, for example "123456789.5" passes.
                Regex regexFxRate = new Regex("^\\d{1,9}(\\.\\d{1,6})?$", RegexOptions.CultureInvariant);
                if (this.FxRateOption.Value != null && !regexFxRate.Match(this.FxRateOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for FxRate, must match a pattern of " + regexFxRate, new[] { "FxRate" });
                }
            }

            // Note, Reason and InvoiceNo have only an upper bound, so an empty string passes for
            // each of them.
            if (this.Note != null && this.Note.Length > 1000)
            {
                yield return new ValidationResult("Invalid value for Note, length must be less than 1000.", new[] { "Note" });
            }

            if (this.Reason != null && this.Reason.Length > 300)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be less than 300.", new[] { "Reason" });
            }

            if (this.InvoiceNo != null && this.InvoiceNo.Length > 60)
            {
                yield return new ValidationResult("Invalid value for InvoiceNo, length must be less than 60.", new[] { "InvoiceNo" });
            }

            yield break;
        }
    }
}
