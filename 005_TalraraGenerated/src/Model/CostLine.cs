using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Text.Json;
using Talrara.Generated.Client;
namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostLine
    /// </summary>
    public class CostLine : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="CostLine" /> class.
        /// </summary>
        [JsonConstructor]
        public CostLine(string id, string projectId, int no, string categoryId, string categoryCode, string categoryLabel, bool inFeeBase, bool payable, DateOnly occurredOn, string supplier, string description, string qty, string unit, CpCurrency currency, string fxRate, CpPaymentMethod paymentMethod, CpLineKind kind, string note, string enteredBy, string enteredById, DateTimeOffset enteredAt, CpLineStatus status, bool struck, bool openQuestion, List<CostLineReceipt> receipts, List<CostLineFlag> flags, CpAllowed allowed, string? wbsNodeId = default, string? wbsLabel = default, string? boqLineId = default, string? itemCode = default, string? cpVariationId = default, string? pieceworkId = default, string? dailyLogId = default, string? unitPrice = default, string? amount = default, string? iqdExact = default, string? iqd = default, string? creditOf = default, string? correctsLineId = default, string? supersedesId = default, CpCreditReason? creditReason = default, DateTimeOffset? capturedAt = default, CpGps? gps = default, string? statementId = default, int? statementNo = default, DateTimeOffset? approvedAt = default, DateTimeOffset? archivedAt = default, string? archivedReason = default, Option<bool?> ownerDirectFee = default, Option<string?> invoiceNo = default, Option<string?> budgetId = default, Option<string?> budgetLabel = default, Option<bool?> nonReimbursable = default, Option<int?> draftStatementNo = default, Option<DateOnly?> waitingSince = default, Option<int?> waitingDays = default, Option<bool?> imported = default)
        {
            // Values are stored as given, with no null or format checks. Validation happens only
            // when IValidatableObject.Validate is called.
            Id = id;
            ProjectId = projectId;
            No = no;
            CategoryId = categoryId;
            CategoryCode = categoryCode;
            CategoryLabel = categoryLabel;
            InFeeBase = inFeeBase;
            Payable = payable;
            OccurredOn = occurredOn;
            Supplier = supplier;
            Description = description;
            Qty = qty;
            Unit = unit;
            Currency = currency;
            FxRate = fxRate;
            PaymentMethod = paymentMethod;
            Kind = kind;
            Note = note;
            EnteredBy = enteredBy;
            EnteredById = enteredById;
            EnteredAt = enteredAt;
            Status = status;
            Struck = struck;
            OpenQuestion = openQuestion;
            // The lists are stored by reference, so a caller who later changes the passed list
            // also changes this line's Receipts or Flags.
            Receipts = receipts;
            Flags = flags;
            Allowed = allowed;
            WbsNodeId = wbsNodeId;
            WbsLabel = wbsLabel;
            BoqLineId = boqLineId;
            ItemCode = itemCode;
            CpVariationId = cpVariationId;
            PieceworkId = pieceworkId;
            DailyLogId = dailyLogId;
            UnitPrice = unitPrice;
            Amount = amount;
            IqdExact = iqdExact;
            Iqd = iqd;
            CreditOf = creditOf;
            CorrectsLineId = correctsLineId;
            SupersedesId = supersedesId;
            CreditReason = creditReason;
            CapturedAt = capturedAt;
            Gps = gps;
            StatementId = statementId;
            StatementNo = statementNo;
            ApprovedAt = approvedAt;
            ArchivedAt = archivedAt;
            ArchivedReason = archivedReason;
            // The optional fields keep their Option wrapper as passed, so a default Option (not
            // set) stays distinct from one set to null. Assigning through the public property
            // instead would always mark the field as set, even when the value is null.
            OwnerDirectFeeOption = ownerDirectFee;
            InvoiceNoOption = invoiceNo;
            BudgetIdOption = budgetId;
            BudgetLabelOption = budgetLabel;
            NonReimbursableOption = nonReimbursable;
            DraftStatementNoOption = draftStatementNo;
            WaitingSinceOption = waitingSince;
            WaitingDaysOption = waitingDays;
            // Any optional argument the caller leaves out stays as a default Option with IsSet
            // false. The range checks in Validate then skip that field.
            ImportedOption = imported;
        }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public CpCurrency Currency { get; set; }

        /// <summary>
        /// Gets or Sets PaymentMethod
        /// </summary>
        [JsonPropertyName("paymentMethod")]
        public CpPaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public CpLineKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public CpLineStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets CreditReason
        /// </summary>
        [JsonPropertyName("creditReason")]
        public CpCreditReason? CreditReason { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets ProjectId
        /// </summary>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Gets or Sets No
        /// </summary>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Gets or Sets CategoryId
        /// </summary>
        [JsonPropertyName("categoryId")]
        public string CategoryId { get; set; }

        /// <summary>
        /// Gets or Sets CategoryCode
        /// </summary>
        [JsonPropertyName("categoryCode")]
        public string CategoryCode { get; set; }

        /// <summary>
        /// Gets or Sets CategoryLabel
        /// </summary>
        [JsonPropertyName("categoryLabel")]
        public string CategoryLabel { get; set; }

        /// <summary>
        /// Fee base too?
        /// </summary>
        /// <value>Fee base too?</value>
        [JsonPropertyName("inFeeBase")]
        public bool InFeeBase { get; set; }

        /// <summary>
        /// Need paid?
        /// </summary>
        /// <value>Need paid?</value>
        [JsonPropertyName("payable")]
        public bool Payable { get; set; }

        /// <summary>
        /// Occurrence day
        /// </summary>
        /// <value>Occurrence day</value>
        [JsonPropertyName("occurredOn")]
        public DateOnly OccurredOn { get; set; }

        /// <summary>
        /// Gets or Sets Supplier
        /// </summary>
        [JsonPropertyName("supplier")]
        public string Supplier { get; set; }

        /// <summary>
        /// Item/service description
        /// </summary>
        /// <value>Item/service description</value>
        [JsonPropertyName("description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get; set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// Gets or Sets FxRate
        /// </summary>
        [JsonPropertyName("fxRate")]
        public string FxRate { get; set; }

        /// <summary>
        /// Note
        /// </summary>
        /// <value>Note</value>
        [JsonPropertyName("note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or Sets EnteredBy
        /// </summary>
        [JsonPropertyName("enteredBy")]
        public string EnteredBy { get; set; }

        /// <summary>
        /// Gets or Sets EnteredById
        /// </summary>
        [JsonPropertyName("enteredById")]
        public string EnteredById { get; set; }

        /// <summary>
        /// Gets or Sets EnteredAt
        /// </summary>
        [JsonPropertyName("enteredAt")]
        public DateTimeOffset EnteredAt { get; set; }

        /// <summary>
        /// Erased — struck through, not deleted
        /// </summary>
        /// <value>Erased — struck through, not deleted</value>
        [JsonPropertyName("struck")]
        public bool Struck { get; set; }

        /// <summary>
        /// Open question
        /// </summary>
        /// <value>Open question</value>
        [JsonPropertyName("openQuestion")]
        public bool OpenQuestion { get; set; }

        /// <summary>
        /// Gets or Sets Receipts
        /// </summary>
        [JsonPropertyName("receipts")]
        public List<CostLineReceipt> Receipts { get; set; }

        /// <summary>
        /// Gets or Sets Flags
        /// </summary>
        [JsonPropertyName("flags")]
        public List<CostLineFlag> Flags { get; set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public CpAllowed Allowed { get; set; }

        /// <summary>
        /// Gets or Sets WbsNodeId
        /// </summary>
        [JsonPropertyName("wbsNodeId")]
        public string? WbsNodeId { get; set; }

        /// <summary>
        /// Gets or Sets WbsLabel
        /// </summary>
        [JsonPropertyName("wbsLabel")]
        public string? WbsLabel { get; set; }

        /// <summary>
        /// Gets or Sets BoqLineId
        /// </summary>
        [JsonPropertyName("boqLineId")]
        public string? BoqLineId { get; set; }

        /// <summary>
        /// Gets or Sets ItemCode
        /// </summary>
        [JsonPropertyName("itemCode")]
        public string? ItemCode { get; set; }

        /// <summary>
        /// Gets or Sets CpVariationId
        /// </summary>
        [JsonPropertyName("cpVariationId")]
        public string? CpVariationId { get; set; }

        /// <summary>
        /// Gets or Sets PieceworkId
        /// </summary>
        [JsonPropertyName("pieceworkId")]
        public string? PieceworkId { get; set; }

        /// <summary>
        /// Gets or Sets DailyLogId
        /// </summary>
        [JsonPropertyName("dailyLogId")]
        public string? DailyLogId { get; set; }

        /// <summary>
        /// Gets or Sets UnitPrice
        /// </summary>
        [JsonPropertyName("unitPrice")]
        public string? UnitPrice { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string? Amount { get; set; }

        /// <summary>
        /// Gets or Sets IqdExact
        /// </summary>
        [JsonPropertyName("iqdExact")]
        public string? IqdExact { get; set; }

        /// <summary>
        /// Gets or Sets Iqd
        /// </summary>
        [JsonPropertyName("iqd")]
        public string? Iqd { get; set; }

        /// <summary>
        /// Gets or Sets CreditOf
        /// </summary>
        [JsonPropertyName("creditOf")]
        public string? CreditOf { get; set; }

        /// <summary>
        /// Gets or Sets CorrectsLineId
        /// </summary>
        [JsonPropertyName("correctsLineId")]
        public string? CorrectsLineId { get; set; }

        /// <summary>
        /// Gets or Sets SupersedesId
        /// </summary>
        [JsonPropertyName("supersedesId")]
        public string? SupersedesId { get; set; }

        /// <summary>
        /// Gets or Sets CapturedAt
        /// </summary>
        [JsonPropertyName("capturedAt")]
        public DateTimeOffset? CapturedAt { get; set; }

        /// <summary>
        /// Gets or Sets Gps
        /// </summary>
        [JsonPropertyName("gps")]
        public CpGps? Gps { get; set; }

        /// <summary>
        /// Gets or Sets StatementId
        /// </summary>
        [JsonPropertyName("statementId")]
        public string? StatementId { get; set; }

        /// <summary>
        /// Gets or Sets StatementNo
        /// </summary>
        [JsonPropertyName("statementNo")]
        public int? StatementNo { get; set; }

        /// <summary>
        /// Gets or Sets ApprovedAt
        /// </summary>
        [JsonPropertyName("approvedAt")]
        public DateTimeOffset? ApprovedAt { get; set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get; set; }

        /// <summary>
        /// Gets or Sets ArchivedReason
        /// </summary>
        [JsonPropertyName("archivedReason")]
        public string? ArchivedReason { get; set; }

        /// <summary>
        /// Used to track the state of ownerDirectFee
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> OwnerDirectFeeOption { get; private set; }

        /// <summary>
        /// Gets or Sets OwnerDirectFee
        /// </summary>
        [JsonPropertyName("ownerDirectFee")]
        public bool? OwnerDirectFee { get { return this.OwnerDirectFeeOption.Value; } set { this.OwnerDirectFeeOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of invoiceNo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> InvoiceNoOption { get; private set; }

        /// <summary>
        /// Gets or Sets InvoiceNo
        /// </summary>
        [JsonPropertyName("invoiceNo")]
        public string? InvoiceNo { get { return this.InvoiceNoOption.Value; } set { this.InvoiceNoOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of budgetId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BudgetIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets BudgetId
        /// </summary>
        [JsonPropertyName("budgetId")]
        public string? BudgetId { get { return this.BudgetIdOption.Value; } set { this.BudgetIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of budgetLabel
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BudgetLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets BudgetLabel
        /// </summary>
        [JsonPropertyName("budgetLabel")]
        public string? BudgetLabel { get { return this.BudgetLabelOption.Value; } set { this.BudgetLabelOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of nonReimbursable
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> NonReimbursableOption { get; private set; }

        /// <summary>
        /// OS-P — provably for company use; never bills
        /// </summary>
        /// <value>OS-P — provably for company use; never bills</value>
        [JsonPropertyName("nonReimbursable")]
        public bool? NonReimbursable { get { return this.NonReimbursableOption.Value; } set { this.NonReimbursableOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of draftStatementNo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DraftStatementNoOption { get; private set; }

        /// <summary>
        /// Ph-6 bundling marker in a Preparing folio
        /// </summary>
        /// <value>Ph-6 bundling marker in a Preparing folio</value>
        [JsonPropertyName("draftStatementNo")]
        public int? DraftStatementNo { get { return this.DraftStatementNoOption.Value; } set { this.DraftStatementNoOption = new Option<int?>(value); } }

        /// <summary>
        /// Used to track the state of waitingSince
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> WaitingSinceOption { get; private set; }

        /// <summary>
        /// Gets or Sets WaitingSince
        /// </summary>
        [JsonPropertyName("waitingSince")]
        public DateOnly? WaitingSince { get { return this.WaitingSinceOption.Value; } set { this.WaitingSinceOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of waitingDays
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> WaitingDaysOption { get; private set; }

        /// <summary>
        /// Gets or Sets WaitingDays
        /// </summary>
        [JsonPropertyName("waitingDays")]
        public int? WaitingDays { get { return this.WaitingDaysOption.Value; } set { this.WaitingDaysOption = new Option<int?>(value); } }

        /// <summary>
        /// Used to track the state of imported
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ImportedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Imported
        /// </summary>
        [JsonPropertyName("imported")]
        public bool? Imported { get { return this.ImportedOption.Value; } set { this.ImportedOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every property is written in declaration order, one per line, using "\n" rather than
            // the platform newline. Null values print as an empty text after the label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostLine {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  CategoryId: ").Append(CategoryId).Append("\n");
            sb.Append("  CategoryCode: ").Append(CategoryCode).Append("\n");
            sb.Append("  CategoryLabel: ").Append(CategoryLabel).Append("\n");
            sb.Append("  InFeeBase: ").Append(InFeeBase).Append("\n");
            sb.Append("  Payable: ").Append(Payable).Append("\n");
            sb.Append("  OccurredOn: ").Append(OccurredOn).Append("\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  FxRate: ").Append(FxRate).Append("\n");
            sb.Append("  PaymentMethod: ").Append(PaymentMethod).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("  EnteredBy: ").Append(EnteredBy).Append("\n");
            sb.Append("  EnteredById: ").Append(EnteredById).Append("\n");
            sb.Append("  EnteredAt: ").Append(EnteredAt).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Struck: ").Append(Struck).Append("\n");
            sb.Append("  OpenQuestion: ").Append(OpenQuestion).Append("\n");
            // Appending a List prints its type name rather than its items, so receipts and flags
            // are not listed here.
            sb.Append("  Receipts: ").Append(Receipts).Append("\n");
            sb.Append("  Flags: ").Append(Flags).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  WbsNodeId: ").Append(WbsNodeId).Append("\n");
            sb.Append("  WbsLabel: ").Append(WbsLabel).Append("\n");
            sb.Append("  BoqLineId: ").Append(BoqLineId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  CpVariationId: ").Append(CpVariationId).Append("\n");
            sb.Append("  PieceworkId: ").Append(PieceworkId).Append("\n");
            sb.Append("  DailyLogId: ").Append(DailyLogId).Append("\n");
            sb.Append("  UnitPrice: ").Append(UnitPrice).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  IqdExact: ").Append(IqdExact).Append("\n");
            sb.Append("  Iqd: ").Append(Iqd).Append("\n");
            sb.Append("  CreditOf: ").Append(CreditOf).Append("\n");
            sb.Append("  CorrectsLineId: ").Append(CorrectsLineId).Append("\n");
            sb.Append("  SupersedesId: ").Append(SupersedesId).Append("\n");
            sb.Append("  CreditReason: ").Append(CreditReason).Append("\n");
            // Nullable dates and numbers go through the object overload of Append, so null prints
            // as nothing. A set value uses the current culture's format.
            sb.Append("  CapturedAt: ").Append(CapturedAt).Append("\n");
            sb.Append("  Gps: ").Append(Gps).Append("\n");
            sb.Append("  StatementId: ").Append(StatementId).Append("\n");
            sb.Append("  StatementNo: ").Append(StatementNo).Append("\n");
            sb.Append("  ApprovedAt: ").Append(ApprovedAt).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  ArchivedReason: ").Append(ArchivedReason).Append("\n");
            // The optional fields print their Value, so a field that is not set and one set to
            // null look the same in this output.
            sb.Append("  OwnerDirectFee: ").Append(OwnerDirectFee).Append("\n");
            sb.Append("  InvoiceNo: ").Append(InvoiceNo).Append("\n");
            sb.Append("  BudgetId: ").Append(BudgetId).Append("\n");
            sb.Append("  BudgetLabel: ").Append(BudgetLabel).Append("\n");
            sb.Append("  NonReimbursable: ").Append(NonReimbursable).Append("\n");
            sb.Append("  DraftStatementNo: ").Append(DraftStatementNo).Append("\n");
            sb.Append("  WaitingSince: ").Append(WaitingSince).Append("\n");
            sb.Append("  WaitingDays: ").Append(WaitingDays).Append("\n");
            sb.Append("  Imported: ").Append(Imported).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Null passes here, and only an empty string is rejected, so the check enforces a
            // length of at least 1. The message reads "greater than 1", but a one-character id is
            // accepted.
            if (this.ProjectId != null && this.ProjectId.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // Qty (string) pattern
            Regex regexQty = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
            // The pattern takes an optional leading minus, digits, and an optional fraction with
            // at least one digit. "12", "-3.5" and "0.25" pass, while "1.", ".5", "+2", "1e3" and
            // "1,5" fail, and so do surrounding spaces. Null is never checked.
            if (this.Qty != null && !regexQty.Match(this.Qty).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
            }

            // FxRate (string) pattern
            Regex regexFxRate = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
            // The rate uses the same decimal pattern as Qty, so it may be negative or zero as far
            // as this check goes. It is matched as text only and is never parsed to a number.
            if (this.FxRate != null && !regexFxRate.Match(this.FxRate).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FxRate, must match a pattern of " + regexFxRate, new [] { "FxRate" });
            }

            // UnitPrice (string) pattern
            Regex regexUnitPrice = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
            // The null test is repeated, which has no effect. Null means the field is absent or
            // unpriced and is accepted.
            if (this.UnitPrice != null && this.UnitPrice != null && !regexUnitPrice.Match(this.UnitPrice).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for UnitPrice, must match a pattern of " + regexUnitPrice, new [] { "UnitPrice" });
            }

            // Amount (string) pattern
            Regex regexAmount = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
            // An Amount that is present must be a plain decimal string, and its sign is allowed.
            // Nothing here compares it with Qty times UnitPrice.
            if (this.Amount != null && this.Amount != null && !regexAmount.Match(this.Amount).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }

            // IqdExact (string) pattern
            Regex regexIqdExact = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
            // IqdExact allows a fraction, for example "1250.75", while Iqd below must be whole.
            if (this.IqdExact != null && this.IqdExact != null && !regexIqdExact.Match(this.IqdExact).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for IqdExact, must match a pattern of " + regexIqdExact, new [] { "IqdExact" });
            }

            // Iqd (string) pattern
            Regex regexIqd = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
            if (this.Iqd != null && this.Iqd != null && !regexIqd.Match(this.Iqd).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Iqd, must match a pattern of " + regexIqd, new [] { "Iqd" });
            }

            // DraftStatementNo < 1 is a lifted comparison on int?, so a set-but-null value
            // compares false and passes. Only an explicitly present number of 0 or below is
            // rejected, and an absent field is never checked.
            if (this.DraftStatementNoOption.IsSet && this.DraftStatementNo < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DraftStatementNo, must be a value greater than or equal to 1.", new [] { "DraftStatementNo" });
            }

            // The same lifted rule applies here: an explicit null passes, and only a present
            // negative number fails. Zero is accepted, so a line can have waited 0 days.
            if (this.WaitingDaysOption.IsSet && this.WaitingDays < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for WaitingDays, must be a value greater than or equal to 0.", new [] { "WaitingDays" });
            }

            // Every rule above yields on its own, so one instance can report several results at
            // once, one per failing member.
            yield break;
        }
    }

}
