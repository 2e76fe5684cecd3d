using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// مسودة بند تكلفة موضعيّة. العميل يولّد clientOpId. القبول التلقائي للإدخال المركز؛ وإلا تعليق
    /// </summary>
    public class CostLineDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostLineDraft" /> class.
        /// </summary>
        /// <param name="currency">SAR = 0 (default), USD = 1, EUR = 2, AED = 3, OMR = 4, KWD = 5, BHD = 6, QAR = 7, GBP = 8.</param>
        /// <param name="paymentMethod">cash = 0 (default), card = 1, transfer = 2.</param>
        /// <param name="kind">line = 0 (default), credit = 1, correction = 2.</param>
        /// <param name="creditReason">return = 0 (default), discount = 1, correction = 2, other = 3.</param>
        /// <param name="categoryId">.</param>
        /// <param name="occurredOn">.</param>
        /// <param name="description">.</param>
        /// <param name="qty">.</param>
        /// <param name="unit">.</param>
        /// <param name="unitPrice">.</param>
        /// <param name="clientOpId">.</param>
        /// <param name="supplier">اسم المورّد/الجهة (حر).</param>
        /// <param name="fxRate">عدد عشري 1–9 أرقام صحيحة / حتى 6 كسرية (الافتراضي 1.000000).</param>
        /// <param name="creditOf">انعكاسي → supersedes.</param>
        /// <param name="correctsLineId">.</param>
        /// <param name="wbsNodeId">.</param>
        /// <param name="boqLineId">.</param>
        /// <param name="itemCode">.</param>
        /// <param name="cpVariationId">.</param>
        /// <param name="dailyLogId">.</param>
        /// <param name="receiptIds">.</param>
        /// <param name="receiptNote">.</param>
        /// <param name="note">.</param>
        /// <param name="capturedAt">ISO-8601 UTC.</param>
        /// <param name="gps">.</param>
        /// <param name="ownerDirectFee">.</param>
        /// <param name="invoiceNo">.</param>
        /// <param name="budgetId">.</param>
        [JsonConstructor]
        public CostLineDraft(Option<string> categoryId = default, Option<DateOnly?> occurredOn = default, Option<string> description = default, Option<string> qty = default, Option<string> unit = default, Option<string> unitPrice = default, Option<string> clientOpId = default, Option<string> supplier = default, Option<CpCurrency?> currency = default, Option<string> fxRate = default, Option<CpPaymentMethod?> paymentMethod = default, Option<CpLineKind?> kind = default, Option<string> creditOf = default, Option<CpCreditReason?> creditReason = default, Option<string> correctsLineId = default, Option<string> wbsNodeId = default, Option<string> boqLineId = default, Option<string> itemCode = default, Option<string> cpVariationId = default, Option<string> dailyLogId = default, Option<List<string>> receiptIds = default, Option<string> receiptNote = default, Option<string> note = default, Option<DateTimeOffset?> capturedAt = default, Option<CpGps> gps = default, Option<bool?> ownerDirectFee = default, Option<string> invoiceNo = default, Option<string> budgetId = default)
        {
            // Each argument is stored as the Option itself, not unwrapped, so a field the caller
            // never passed stays unset and can be told apart from one passed as null. Setting a
            // property later always marks its Option as set, even when the value is null.
            CategoryIdOption = categoryId;
            OccurredOnOption = occurredOn;
            DescriptionOption = description;
            QtyOption = qty;
            UnitOption = unit;
            UnitPriceOption = unitPrice;
            ClientOpIdOption = clientOpId;
            SupplierOption = supplier;
            CurrencyOption = currency;
            FxRateOption = fxRate;
            PaymentMethodOption = paymentMethod;
            KindOption = kind;
            CreditOfOption = creditOf;
            CreditReasonOption = creditReason;
            CorrectsLineIdOption = correctsLineId;
            WbsNodeIdOption = wbsNodeId;
            BoqLineIdOption = boqLineId;
            ItemCodeOption = itemCode;
            CpVariationIdOption = cpVariationId;
            DailyLogIdOption = dailyLogId;
            ReceiptIdsOption = receiptIds;
            ReceiptNoteOption = receiptNote;
            NoteOption = note;
            CapturedAtOption = capturedAt;
            GpsOption = gps;
            OwnerDirectFeeOption = ownerDirectFee;
            InvoiceNoOption = invoiceNo;
            BudgetIdOption = budgetId;
        }

        /// <summary>
        /// Used to track the state of Currency
        /// </summary>
        /// <value>Used to track the state of CurrencyOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CpCurrency?> CurrencyOption { get; private set; }

        /// <summary>
        /// SAR &#x3D; 0 (default), USD &#x3D; 1, EUR &#x3D; 2, AED &#x3D; 3, OMR &#x3D; 4, KWD &#x3D; 5, BHD &#x3D; 6, QAR &#x3D; 7, GBP &#x3D; 8
        /// </summary>
        /// <value>SAR &#x3D; 0 (default), USD &#x3D; 1, EUR &#x3D; 2, AED &#x3D; 3, OMR &#x3D; 4, KWD &#x3D; 5, BHD &#x3D; 6, QAR &#x3D; 7, GBP &#x3D; 8</value>
        [JsonPropertyName("currency")]
        public CpCurrency? Currency { get { return this.CurrencyOption.Value; } set { this.CurrencyOption = new Option<CpCurrency?>(value); } }

        /// <summary>
        /// Used to track the state of PaymentMethod
        /// </summary>
        /// <value>Used to track the state of PaymentMethodOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CpPaymentMethod?> PaymentMethodOption { get; private set; }

        /// <summary>
        /// cash &#x3D; 0 (default), card &#x3D; 1, transfer &#x3D; 2
        /// </summary>
        /// <value>cash &#x3D; 0 (default), card &#x3D; 1, transfer &#x3D; 2</value>
        [JsonPropertyName("paymentMethod")]
        public CpPaymentMethod? PaymentMethod { get { return this.PaymentMethodOption.Value; } set { this.PaymentMethodOption = new Option<CpPaymentMethod?>(value); } }

        /// <summary>
        /// Used to track the state of Kind
        /// </summary>
        /// <value>Used to track the state of KindOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CpLineKind?> KindOption { get; private set; }

        /// <summary>
        /// line &#x3D; 0 (default), credit &#x3D; 1, correction &#x3D; 2
        /// </summary>
        /// <value>line &#x3D; 0 (default), credit &#x3D; 1, correction &#x3D; 2</value>
        [JsonPropertyName("kind")]
        public CpLineKind? Kind { get { return this.KindOption.Value; } set { this.KindOption = new Option<CpLineKind?>(value); } }

        /// <summary>
        /// Used to track the state of CreditReason
        /// </summary>
        /// <value>Used to track the state of CreditReasonOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CpCreditReason?> CreditReasonOption { get; private set; }

        /// <summary>
        /// return &#x3D; 0 (default), discount &#x3D; 1, correction &#x3D; 2, other &#x3D; 3
        /// </summary>
        /// <value>return &#x3D; 0 (default), discount &#x3D; 1, correction &#x3D; 2, other &#x3D; 3</value>
        [JsonPropertyName("creditReason")]
        public CpCreditReason? CreditReason { get { return this.CreditReasonOption.Value; } set { this.CreditReasonOption = new Option<CpCreditReason?>(value); } }

        /// <summary>
        /// Used to track the state of CategoryId
        /// </summary>
        /// <value>Used to track the state of CategoryIdOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CategoryIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets CategoryId
        /// </summary>
        [JsonPropertyName("categoryId")]
        public string CategoryId { get { return this.CategoryIdOption.Value; } set { this.CategoryIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of OccurredOn
        /// </summary>
        /// <value>Used to track the state of OccurredOnOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> OccurredOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets OccurredOn
        /// </summary>
        [JsonPropertyName("occurredOn")]
        public DateOnly? OccurredOn { get { return this.OccurredOnOption.Value; } set { this.OccurredOnOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of Description
        /// </summary>
        /// <value>Used to track the state of DescriptionOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> DescriptionOption { get; private set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [JsonPropertyName("description")]
        public string Description { get { return this.DescriptionOption.Value; } set { this.DescriptionOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Qty
        /// </summary>
        /// <value>Used to track the state of QtyOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> QtyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get { return this.QtyOption.Value; } set { this.QtyOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Unit
        /// </summary>
        /// <value>Used to track the state of UnitOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitOption { get; private set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public string Unit { get { return this.UnitOption.Value; } set { this.UnitOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of UnitPrice
        /// </summary>
        /// <value>Used to track the state of UnitPriceOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitPriceOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitPrice
        /// </summary>
        [JsonPropertyName("unitPrice")]
        public string UnitPrice { get { return this.UnitPriceOption.Value; } set { this.UnitPriceOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of ClientOpId
        /// </summary>
        /// <value>Used to track the state of ClientOpIdOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ClientOpIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets ClientOpId
        /// </summary>
        [JsonPropertyName("clientOpId")]
        public string ClientOpId { get { return this.ClientOpIdOption.Value; } set { this.ClientOpIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Supplier
        /// </summary>
        /// <value>Used to track the state of SupplierOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SupplierOption { get; private set; }

        /// <summary>
        /// اسم المورّد/الجهة (حر)
        /// </summary>
        /// <value>اسم المورّد/الجهة (حر)</value>
        [JsonPropertyName("supplier")]
        public string Supplier { get { return this.SupplierOption.Value; } set { this.SupplierOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of FxRate
        /// </summary>
        /// <value>Used to track the state of FxRateOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> FxRateOption { get; private set; }

        /// <summary>
        /// عدد عشري 1–9 أرقام صحيحة / حتى 6 كسرية (الافتراضي 1.000000)
        /// </summary>
        /// <value>عدد عشري 1–9 أرقام صحيحة / حتى 6 كسرية (الافتراضي 1.000000)</value>
        [JsonPropertyName("fxRate")]
        public string FxRate { get { return this.FxRateOption.Value; } set { this.FxRateOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of CreditOf
        /// </summary>
        /// <value>Used to track the state of CreditOfOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CreditOfOption { get; private set; }

        /// <summary>
        /// انعكاسي → supersedes
        /// </summary>
        /// <value>انعكاسي → supersedes</value>
        [JsonPropertyName("creditOf")]
        public string CreditOf { get { return this.CreditOfOption.Value; } set { this.CreditOfOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of CorrectsLineId
        /// </summary>
        /// <value>Used to track the state of CorrectsLineIdOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CorrectsLineIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets CorrectsLineId
        /// </summary>
        [JsonPropertyName("correctsLineId")]
        public string CorrectsLineId { get { return this.CorrectsLineIdOption.Value; } set { this.CorrectsLineIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of WbsNodeId
        /// </summary>
        /// <value>Used to track the state of WbsNodeIdOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> WbsNodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets WbsNodeId
        /// </summary>
        [JsonPropertyName("wbsNodeId")]
        public string WbsNodeId { get { return this.WbsNodeIdOption.Value; } set { this.WbsNodeIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of BoqLineId
        /// </summary>
        /// <value>Used to track the state of BoqLineIdOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BoqLineIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets BoqLineId
        /// </summary>
        [JsonPropertyName("boqLineId")]
        public string BoqLineId { get { return this.BoqLineIdOption.Value; } set { this.BoqLineIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of ItemCode
        /// </summary>
        /// <value>Used to track the state of ItemCodeOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ItemCodeOption { get; private set; }

        /// <summary>
        /// Gets or Sets ItemCode
        /// </summary>
        [JsonPropertyName("itemCode")]
        public string ItemCode { get { return this.ItemCodeOption.Value; } set { this.ItemCodeOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of CpVariationId
        /// </summary>
        /// <value>Used to track the state of CpVariationIdOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CpVariationIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets CpVariationId
        /// </summary>
        [JsonPropertyName("cpVariationId")]
        public string CpVariationId { get { return this.CpVariationIdOption.Value; } set { this.CpVariationIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of DailyLogId
        /// </summary>
        /// <value>Used to track the state of DailyLogIdOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> DailyLogIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets DailyLogId
        /// </summary>
        [JsonPropertyName("dailyLogId")]
        public string DailyLogId { get { return this.DailyLogIdOption.Value; } set { this.DailyLogIdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of ReceiptIds
        /// </summary>
        /// <value>Used to track the state of ReceiptIdsOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> ReceiptIdsOption { get; private set; }

        /// <summary>
        /// Gets or Sets ReceiptIds
        /// </summary>
        [JsonPropertyName("receiptIds")]
        public List<string> ReceiptIds { get { return this.ReceiptIdsOption.Value; } set { this.ReceiptIdsOption = new Option<List<string>>(value); } }

        /// <summary>
        /// Used to track the state of ReceiptNote
        /// </summary>
        /// <value>Used to track the state of ReceiptNoteOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ReceiptNoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets ReceiptNote
        /// </summary>
        [JsonPropertyName("receiptNote")]
        public string ReceiptNote { get { return this.ReceiptNoteOption.Value; } set { this.ReceiptNoteOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Note
        /// </summary>
        /// <value>Used to track the state of NoteOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string Note { get { return this.NoteOption.Value; } set { this.NoteOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of CapturedAt
        /// </summary>
        /// <value>Used to track the state of CapturedAtOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> CapturedAtOption { get; private set; }

        /// <summary>
        /// ISO-8601 UTC
        /// </summary>
        /// <value>ISO-8601 UTC</value>
        [JsonPropertyName("capturedAt")]
        public DateTimeOffset? CapturedAt { get { return this.CapturedAtOption.Value; } set { this.CapturedAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of Gps
        /// </summary>
        /// <value>Used to track the state of GpsOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CpGps> GpsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Gps
        /// </summary>
        [JsonPropertyName("gps")]
        public CpGps Gps { get { return this.GpsOption.Value; } set { this.GpsOption = new Option<CpGps>(value); } }

        /// <summary>
        /// Used to track the state of OwnerDirectFee
        /// </summary>
        /// <value>Used to track the state of OwnerDirectFeeOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> OwnerDirectFeeOption { get; private set; }

        /// <summary>
        /// Gets or Sets OwnerDirectFee
        /// </summary>
        [JsonPropertyName("ownerDirectFee")]
        public bool? OwnerDirectFee { get { return this.OwnerDirectFeeOption.Value; } set { this.OwnerDirectFeeOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of InvoiceNo
        /// </summary>
        /// <value>Used to track the state of InvoiceNoOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> InvoiceNoOption { get; private set; }

        /// <summary>
        /// Gets or Sets InvoiceNo
        /// </summary>
        [JsonPropertyName("invoiceNo")]
        public string InvoiceNo { get { return this.InvoiceNoOption.Value; } set { this.InvoiceNoOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of BudgetId
        /// </summary>
        /// <value>Used to track the state of BudgetIdOption</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BudgetIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets BudgetId
        /// </summary>
        [JsonPropertyName("budgetId")]
        public string BudgetId { get { return this.BudgetIdOption.Value; } set { this.BudgetIdOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Values are appended as they stand, with no escaping or quoting, so a Description or
            // Note holding a newline will break the one-field-per-line layout. Null fields print
            // as an empty value after the label.
            var sb = new StringBuilder();
            sb.Append("class CostLineDraft {\n");
            sb.Append("  CategoryId: ").Append(CategoryId).Append("\n");
            sb.Append("  OccurredOn: ").Append(OccurredOn).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  UnitPrice: ").Append(UnitPrice).Append("\n");
            sb.Append("  ClientOpId: ").Append(ClientOpId).Append("\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            // Enum fields print by member name, and an unset or null enum prints as an empty
            // value.
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  FxRate: ").Append(FxRate).Append("\n");
            sb.Append("  PaymentMethod: ").Append(PaymentMethod).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  CreditOf: ").Append(CreditOf).Append("\n");
            sb.Append("  CreditReason: ").Append(CreditReason).Append("\n");
            sb.Append("  CorrectsLineId: ").Append(CorrectsLineId).Append("\n");
            sb.Append("  WbsNodeId: ").Append(WbsNodeId).Append("\n");
            sb.Append("  BoqLineId: ").Append(BoqLineId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  CpVariationId: ").Append(CpVariationId).Append("\n");
            sb.Append("  DailyLogId: ").Append(DailyLogId).Append("\n");
            // StringBuilder.Append(object) calls List<string>.ToString(), which gives the list's
            // type name, not its receipt ids.
            sb.Append("  ReceiptIds: ").Append(ReceiptIds).Append("\n");
            sb.Append("  ReceiptNote: ").Append(ReceiptNote).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            // The DateTimeOffset is formatted with the current culture, so this line can read
            // differently on devices with different regional settings.
            sb.Append("  CapturedAt: ").Append(CapturedAt).Append("\n");
            sb.Append("  Gps: ").Append(Gps).Append("\n");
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
            // Each check runs only when the field is non-null, so an unset field and one set to
            // null both pass; requiring a field needs its own check. Length counts UTF-16 code
            // units: an Arabic description counts one per letter, while a character outside the
            // Basic Multilingual Plane counts two. A 300-unit description passes and a 301-unit
            // one fails.
            if (this.Description != null && this.Description.Length > 300)
            {
                yield return new ValidationResult("Invalid value for Description, length must be less than 300.", new [] { "Description" });
            }

            // Qty (string) pattern
            if (this.QtyOption.Value != null)
            {
                // Allows an optional leading minus, 1 to 12 integer digits and, if a dot is
                // present, 1 to 3 fractional digits. For example "-12.5" and "0.125" pass, while
                // "12.", ".5", "+3", "1,5" and "1.2345" fail. No exponent or thousands separator
                // is accepted, so the value reaches the server already in plain invariant form.
                Regex regexQty = new Regex(@"^-?\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
                // Without RegexOptions.ECMAScript, \d matches any Unicode decimal digit, so
                // Arabic-Indic digits also pass here. $ also matches before a single trailing
                // newline, so "12\n" passes as well.
                if (false == regexQty.Match(this.QtyOption.Value).Success)
                {
                    // The message embeds the pattern through Regex.ToString(), which returns the
                    // pattern text.
                    yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
                }
            }

            // A 20-unit unit string passes and a 21-unit one fails. An empty string passes,
            // because only the upper bound is checked.
            if (this.Unit != null && this.Unit.Length > 20)
            {
                yield return new ValidationResult("Invalid value for Unit, length must be less than 20.", new [] { "Unit" });
            }

            // UnitPrice (string) pattern
            if (this.UnitPriceOption.Value != null)
            {
                // Unlike Qty, UnitPrice has no sign, so "-1" fails. It allows up to 14 integer
                // digits and 6 fractional digits, so "99999999999999.999999" passes and
                // "1.1234567" fails. The same \d and trailing-newline behaviour as the Qty pattern
                // applies.
                Regex regexUnitPrice = new Regex(@"^\d{1,14}(\.\d{1,6})?$", RegexOptions.CultureInvariant);
                if (false == regexUnitPrice.Match(this.UnitPriceOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for UnitPrice, must match a pattern of " + regexUnitPrice, new [] { "UnitPrice" });
                }
            }

            // A 120-unit id passes and a 121-unit one fails.
            if (this.ClientOpId != null && this.ClientOpId.Length > 120)
            {
                yield return new ValidationResult("Invalid value for ClientOpId, length must be less than 120.", new [] { "ClientOpId" });
            }

            // For a non-null string this fires only on the empty string, so "" is rejected while
            // null is skipped and passes.
            if (this.ClientOpId != null && this.ClientOpId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for ClientOpId, length must be greater than 1.", new [] { "ClientOpId" });
            }

            // Supplier is free text, bounded only by length: 200 units pass and 201 fail.
            if (this.Supplier != null && this.Supplier.Length > 200)
            {
                yield return new ValidationResult("Invalid value for Supplier, length must be less than 200.", new [] { "Supplier" });
            }

            // FxRate (string) pattern
            if (this.FxRateOption.Value != null)
            {
                // Same shape as UnitPrice but with at most 9 integer digits, so "1", "1.000000"
                // and "3.672500" pass and "1234567890" fails. No sign is allowed. "0" and
                // "0.000000" also pass, because the pattern does not bound the value, only the
                // digit counts.
                Regex regexFxRate = new Regex(@"^\d{1,9}(\.\d{1,6})?$", RegexOptions.CultureInvariant);
                if (false == regexFxRate.Match(this.FxRateOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for FxRate, must match a pattern of " + regexFxRate, new [] { "FxRate" });
                }
            }

            // 500 units pass and 501 fail.
            if (this.ReceiptNote != null && this.ReceiptNote.Length > 500)
            {
                yield return new ValidationResult("Invalid value for ReceiptNote, length must be less than 500.", new [] { "ReceiptNote" });
            }

            // 1000 units pass and 1001 fail.
            if (this.Note != null && this.Note.Length > 1000)
            {
                yield return new ValidationResult("Invalid value for Note, length must be less than 1000.", new [] { "Note" });
            }

            // 60 units pass and 60 + 1 fail. Reference, date and id fields such as CategoryId,
            // CreditOf, BudgetId, OccurredOn and CapturedAt get no check in this method.
            if (this.InvoiceNo != null && this.InvoiceNo.Length > 60)
            {
                yield return new ValidationResult("Invalid value for InvoiceNo, length must be less than 60.", new [] { "InvoiceNo" });
            }

            // The method is an iterator, so no check runs until the caller enumerates it. Every
            // failing field yields its own result instead of stopping at the first, and ClientOpId
            // can yield at most one of its two results.
            yield break;
        }
    }
}
