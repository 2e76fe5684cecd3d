/*
 * Builds one System.Text.Json options object and the dependency-injection registrations the
 * generated Talrara API clients rely on. The constructor fills the options with enum, date and
 * model converters. It then hands that object to a JsonSerializerOptionsProvider singleton and to
 * the static ClientUtils.JsonSerializerOptions, and registers the API factory and one events
 * singleton per API. AddApiHttpClients registers a typed, named HttpClient for each API interface
 * and lets the caller customise every builder. ConfigureJsonOptions, AddTokens and UseProvider
 * change the same options object or service collection, so they have to run before the container
 * is built and before any serialization uses the options.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Api;
using Polly;
using Polly.Extensions.Http;
using Microsoft.Extensions.DependencyInjection;

namespace Talrara.Generated.Client
{
    /// <summary>
    /// An instance of this class can be used to configure the Talrara host.
    /// </summary>
    public class HostConfiguration
    {
        /// <summary>
        /// The collection every registration method writes into; it is the same object the
        /// constructor received. Registrations only reach service providers built after they are
        /// made. A provider created from this collection earlier does not see tokens or HttpClients
        /// added later, so AddApiHttpClients, AddTokens and UseProvider belong in startup code that
        /// runs before the host or service provider is built.
        /// </summary>
        private readonly IServiceCollection _services;

        /// <summary>
        /// Starts false and is only ever set to true, at the end of AddApiHttpClients, after every
        /// client and every builder callback has been registered. If the caller's builder callback
        /// throws part way through that loop, the flag stays false even though some clients are
        /// already in the collection. Being internal with a private setter, other code in the
        /// assembly can read it, but only this class changes it.
        /// </summary>
        internal bool HttpClientsAdded { get; private set; }

        /// <summary>
        /// One options instance per HostConfiguration. It is created with default settings (no
        /// naming policy, case-sensitive property matching, default depth limit) and then filled by
        /// the constructor. The same object is passed on to the provider and to ClientUtils, and
        /// ConfigureJsonOptions changes it later. System.Text.Json makes an options object
        /// read-only once it has been used to serialize or deserialize, after which any change to
        /// it throws InvalidOperationException.
        /// </summary>
        private readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions();

        /// <summary>
        /// Instantiates the class.
        /// </summary>
        /// <param name="services"></param>
        public HostConfiguration(IServiceCollection services)
        {
            // Kept so the instance methods can add registrations after construction; the
            // constructor itself registers through the parameter, which is the same reference. A
            // null collection is not rejected here. The failure comes at the first AddSingleton
            // call further down, which throws ArgumentNullException, and by then the converters
            // are added and ClientUtils.JsonSerializerOptions has already been assigned.
            _services = services;
            // Converters are consulted in list order, and the first one whose CanConvert accepts a
            // type handles it. Entries registered on this and the next few lines therefore take
            // precedence over every model converter further down, for any type they accept. Built
            // with its parameterless constructor, JsonStringEnumConverter writes an enum as its
            // member name unchanged, with no naming policy, and on reading it also accepts integer
            // values.
            _jsonOptions.Converters.Add(new JsonStringEnumConverter());
            // A converter in Options.Converters is used in place of System.Text.Json's own
            // built-in handling for the types it accepts, and because this entry sits ahead of the
            // model converters it is chosen before any of them for such a type. The output format
            // is whatever DateTimeJsonConverter itself implements.
            _jsonOptions.Converters.Add(new DateTimeJsonConverter());
            _jsonOptions.Converters.Add(new DateTimeNullableJsonConverter());
            // The DateOnly pair is registered the same way as the DateTime pair. A model converter
            // that writes such a value straight to the Utf8JsonWriter bypasses these entries. One
            // that passes the value back to JsonSerializer with these same options goes through
            // them.
            _jsonOptions.Converters.Add(new DateOnlyJsonConverter());
            _jsonOptions.Converters.Add(new DateOnlyNullableJsonConverter());

            
                // A converter in Options.Converters outranks a [JsonConverter] attribute placed on
                // the model type itself, while an attribute on an individual property still
                // outranks the list. If an entry here accepts a model whose class also carries its
                // own converter attribute, the entry here is the one used. From this line on, each
                // generated converter is instantiated once, when the HostConfiguration is
                // constructed, and kept for the lifetime of the options.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AcceptedResultJsonConverter());
                // The entries run in alphabetical order by type name. That order only matters when
                // two converters accept the same type. If the converter on this line and one
                // hundreds of lines below both returned true from CanConvert for some type, this
                // earlier one would handle it and the later one would never be reached for that
                // type. A new model converter can be slotted in alphabetically unless it is meant
                // to override an existing one, in which case it must come first.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AccountDeleteRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AccountDeletedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AccountDeletionRequestDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActionChoiceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActivationCodeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActivationCodeListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActivityActionJsonConverter());
                // Each ...NullableJsonConverter is a separate object from its ...JsonConverter
                // partner and is registered on its own line, so removing or moving one leaves the
                // other in place. Whichever member of a pair reaches a given type first, by list
                // position, handles that type. Here the nullable entry sits directly after its
                // partner.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActivityActionNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActivityEntityJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActivityEntityNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActivityEntryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ActivityPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AddonCheckoutRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AdvancePaymentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AdvancePaymentDraftJsonConverter());
                // The model converters are written with the full Talrara.Generated.Model namespace
                // because the usings at the top import Talrara.Generated.Api and library
                // namespaces but not the Model namespace. A new line without the prefix would not
                // compile unless such a using were added. The full name also keeps a converter
                // name from binding to a same-named type in one of the imported namespaces.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AlertJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AlertTargetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AlertTargetBoqJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AlertTargetIpcJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AlertTargetMakebuyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AlertTargetPricesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AlertTargetSyncJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AllowedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ApprovalStepJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AssignSeatRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AttachmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AttachmentKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AttachmentKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.AuditHideRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingAdminRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingAdminResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingOrderJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingOrderListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingOverviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingPlanJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingPlanListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingPriceVisibilityJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingReceiptJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingReceiptListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BillingReceiptPdfJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BoqAssignRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BoqFilterJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BoqFilterNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BoqFilteredTotalsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BoqLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BoqLineDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BoqLinePatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BoqTotalsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BreachJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BreachFigureJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BreachKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BreachKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BuildingFloorJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BuildingFloorAreaJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BuildingLayoutDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.BuildupLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CertificationTermsJsonConverter());
                // Each line runs a converter constructor inside this HostConfiguration
                // constructor. If any of them throws, construction stops at that line. The options
                // then hold only the converters added so far, ClientUtils.JsonSerializerOptions is
                // not assigned, and none of the singletons below are registered, so the exception
                // surfaces during host setup rather than at the first API call.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ChainRoleJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ChainStepKeyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ChainStepKeyNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ChangePasswordRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CheckoutRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ChoosePlanRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CompoundLayoutDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ConflictKeepJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ConflictKeepNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ConflictSideJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ConnectionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ConsumptionRateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ConsumptionRateEditJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ConsumptionRatesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ConsumptionRatesEditJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ContactRequestDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ContactTopicJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ContactTopicNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ContractBasisJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ContractBasisNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CorporateProfileJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CorrectionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CorrectionGateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CorrectionKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CorrectionKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostBudgetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostBudgetEditJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostBudgetLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostBudgetRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostCategoriesEditJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostCategoryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostCategoryEditJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostDocumentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostDocumentNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostExportRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostFieldChangeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostFloatJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostLineArchiveJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostLineChangeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostLineDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostLineFlagJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostLinePatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostLineReceiptJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostLineThreadJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostPlusContractJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostPlusContractDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostPlusConversionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostPlusConversionPhaseJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostPlusDashboardJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostReceiptDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostReviewMessageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostReviewRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostStatementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostStatementDraftRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostStatementLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostStatementQuestionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostStatementSummaryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CostStatementTotalsJsonConverter());
                // Each converter here is a single instance held by one options object. Every
                // serialization that uses these options shares that instance, so calls made on
                // several threads at once run the same converter objects concurrently. Any
                // per-call state belongs in locals inside Read and Write, not in fields of a
                // converter class.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpAllowedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpAnomalyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpAnomalyKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpAnomalyKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpAnomalyResolutionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpAnomalyResolutionNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpAnomalyResolveJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpApprovalModeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpApprovalModeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpAreaRuleJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpBreakdownRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpCreditReasonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpCreditReasonNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpCrewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpCurrencyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpCurrencyNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpDraftUnreviewedLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpDuplicateCheckJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpDuplicateProbeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFeeMethodJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFeeMethodNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFeeRuleJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFeeRuleDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFeeTierJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFeeTimingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFeeTimingNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFinalPrepareJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFinalStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFinalStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFundingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFundingNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFundingKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpFundingKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpGmpPositionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpGmpScopeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpGmpScopeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpGpsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpHandoverItemJsonConverter());
                // System.Text.Json scans this list only the first time it meets a type under these
                // options, and it caches the converter it picks. The length of the list therefore
                // costs one linear search per type rather than one per call. It also means the
                // choice for a type is fixed from its first use onward.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportColumnJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportCommitJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportIssueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpImportTotalsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpLedgerColumnJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpLedgerColumnsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpLineKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpLineKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpLineStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpLineStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpMilestoneJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpMilestoneDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpMonthJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpOverrunRuleJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpOverrunRuleNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpOwnedEquipmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpOwnerDirectInBaseJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpOwnerDirectInBaseNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpPartyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpPartyNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpPaymentMethodJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpPaymentMethodNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpPeriodJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpPeriodNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpRateOriginJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpRateOriginNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpReviewDecisionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpReviewDecisionNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpSeverityJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpSeverityNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpStatementDraftPlanJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpStatementStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpStatementStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpVariationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpVariationDecisionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpVariationDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpVariationStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpVariationStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CpWorkItemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CreateStaffRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CredentialLinkRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.CredentialLinkResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyDeliveryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyEquipmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyLogJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyLogDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyLogVocabularyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyManpowerJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyPourJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyWeatherJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyWeatherNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DailyWorkJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DashboardJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DeductionBasisJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DeductionBasisNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.DenialJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.EmptyReasonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.EmptyReasonNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.EnforcedSettingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.EnforcedSettingNullableJsonConverter());
                // A model type that no entry here accepts is handled by System.Text.Json's
                // reflection-based default: public properties under their C# names, since no
                // naming policy is set, and a public parameterless or [JsonConstructor]
                // constructor for reading. Such a type compiles and runs, but its JSON shape is
                // whatever that default produces, not what a converter here would write.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportDocumentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportDocumentNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportFailureJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportFailureNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportFormatJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportFormatNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportJobStateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportJobStateNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ExportSpecJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FieldProblemJsonConverter());
                // When writing, the converter is chosen by the declared type of the value or
                // property, and only a value declared as object is looked up by its runtime type.
                // A model passed through a variable of a base or interface type is therefore
                // written by whatever accepts that declared type, not by the entry for its
                // concrete class.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigureCountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigureMoneyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigureNoneJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigurePercentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigureQtyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigureRatioJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigureSpecJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigureTextJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FigureValueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalAccountCheckJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalAccountDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalAccountLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalAccountStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalAccountStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalActionGateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalActionsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalAgreeRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalAgreementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalCheckKeyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalCheckKeyNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalExportRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalNextStepJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalNextStepNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalPartyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FinalPartyNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FloorDetachRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FloorKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FloorKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ForgotPasswordRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FormulaKeyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FormulaKeyNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.FormulaRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.GateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.GateReasonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.GateReasonNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.GatewayToggleRequestJsonConverter());
                // When reading, the type requested, either by the caller or by the property being
                // filled, selects the converter. Deserializing to a type that no entry accepts
                // falls back to default handling, even if there is an entry for a type derived
                // from it.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IconNameJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IconNameNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IdentityJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IdentityAnnouncementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IdentityMaintenanceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IdentityRenewalJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IdentitySupportAccessJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IdentityTrialJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportColumnJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportColumnRoleJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportColumnRoleNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportDecidedRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportFailureJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportFailureNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportIssueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportIssueKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportIssueKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ImportSampleRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.InboxPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.InstanceOverrideJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.InstanceOverrideDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.InviteDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcCreateDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcLayerJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcLineReturnJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcNextStepJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcNextStepNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcPaymentStateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcReadinessJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcRejectionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcReturnRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcRuleDeductionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcRulesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcRulesDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IpcSummaryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IssueCodeRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.IssuedActivationCodeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.JournalCorrectionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.JournalDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.JournalEntryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.JournalKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.JournalKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.JournalPatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LayoutDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LayoutKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LayoutKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LicenseJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LicenseActivateRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LifecycleReauthJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LinkInfoJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LinkInfoRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LockJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.LoginRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MakeVsBuyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MaterialReconciliationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MaterialRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MaterialSourceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MfaAdvisoryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MfaCodeRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MfaEnrollmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MfaLoginRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MfaStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixComplianceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixDesignJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixExposureJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixGradeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixMethodJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixMethodNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixMethodOptionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixPlainAssumptionsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixPlainWorkingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixReferenceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MixRemedyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.MyWorkJsonConverter());
                // Once these options have been used for any serialization, the Converters list is
                // locked along with the rest of the options, and Add, Insert, Remove and Clear all
                // throw InvalidOperationException. Any change to the set of converters has to
                // happen in this constructor, or through ConfigureJsonOptions before the first
                // call that serializes.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetBoqJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetExportJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetIpcJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetJournalJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetPersonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetPriceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetProjectJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetSheetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetSyncJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NavTargetVariationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NodeTypeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NodeTypeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyAccessJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyAccessRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyCapJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyCapNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyChannelResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyConfigJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyDeviceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyDeviceChannelJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyDeviceChannelNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyDeviceDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyDeviceListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyEventJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyEventPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyPlatformJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyPlatformNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyPrefJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyPrefKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyPrefKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyPrefsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyTestResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.NotifyTokenJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OfficePricesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OnboardingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OnboardingStepJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OnboardingStepNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsBackupStateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsConsoleAuditEntryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsConsoleAuditPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventBatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventLevelJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventLevelNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventRecordJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventSourceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsEventSourceNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsHealthJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsHealthStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsHealthStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsIngestResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OpsJobBeatJsonConverter());
                // A custom converter reads and writes tokens itself. Settings such as
                // PropertyNamingPolicy or PropertyNameCaseInsensitive affect a type handled here
                // only if that converter's code consults them through the options it receives.
                // Changing those settings in ConfigureJsonOptions mainly affects types left to
                // default handling.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrderStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrderStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgAuditPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgAuditRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgClosureJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgClosureDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgClosureStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgClosureStatusValueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgClosureStatusValueNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgExportJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgExportListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OrgSecurityJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OwnerFundingDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OwnerFundingEntryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OwnershipTransferRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.OwnershipTransferredJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PaymentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PaymentChannelJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PaymentDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PaymentLedgerJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PaymentProviderJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PaymentProviderNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PaymentReversalJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PaymentTotalsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PendingVariationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PersonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PieceworkAgreementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PieceworkDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PieceworkPayRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PieceworkPaymentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PlanTypeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PlanTypeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PlatformAnnouncementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PlatformMaintenanceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PlatformPolicySettingsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PlatformPolicyUpdateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PlatformSettingsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PortfolioJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PortfolioProjectJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PortfolioTotalsJsonConverter());
                // A converter that reads or writes a nested model by calling JsonSerializer with
                // the options it was given goes back through this same list, so nested models also
                // get their registered converters. Nesting is bounded by MaxDepth. It is left at
                // 0, which means the library default of 64, and deeper JSON makes the reader throw
                // JsonException.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PreviewFailedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PreviewOkCpImportPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PreviewOkImportPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PreviewOutcomeCpImportPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PreviewOutcomeImportPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PreviewProblemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PreviewWbsRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceChangeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceChangeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceCopyDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceIndexImportJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceIndexImportResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceIndexImportResultRefusedInnerJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceIndexRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PricePointJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceSeedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceSeedRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceSuggestionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PriceVisibilityJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProblemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectAllowanceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectApprovalChainJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectArchiveRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectChainDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectChainStepJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectClientJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectClientInviteJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectClientInvitedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectDeductionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectDeductionDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectDeductionsReplaceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectLayoutJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectMemberJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectMemberAccessJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectMemberAccessNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectMemberCandidateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectMemberDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectMembersJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectMembersDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectOptionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectPatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectShapeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectShapeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectSiteJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectSiteDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectSummaryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectTemplateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectTermsDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProjectTypeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProrateTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProratedOfferJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ProratedOptionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PublicPriceVisibilityJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PublicSupportJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PublicTrialOfferJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PushConfigJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PushKeysJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PushRegistrationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.PushSubscriptionDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QueueConflictJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QueueItemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QueueKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QueueKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QueueRejectionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QueueStateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QueueStateNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QuoteRequestDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QuoteScopeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.QuoteScopeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RateAnalysisJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RateAnalysisDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RateMixLinesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RateMixRefJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RatePctJsonConverter());
                // Removing a line here still compiles. The affected type quietly falls back to
                // default handling, and any converter that reached it through the options gets the
                // default output instead. The effect of such a change shows up only in the
                // serialized JSON, not in the build.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadDeniedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadEmptyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadErrorJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadFailedJsonConverter());
                // The ReadOk... lines name each payload type one by one. Nothing in this
                // constructor derives converters from a naming pattern or scans assemblies. A new
                // type in this family therefore gets a converter only if a line for it is added
                // here.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkActivityPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkAdvancePaymentListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkAlertListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkAttachmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkBoqLineListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkBoqTotalsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkBuildingFloorListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCertificationTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkConsumptionRatesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostBudgetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostCategoryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostExportJobListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostFloatJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostLineListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostLineThreadJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostPlusContractJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostPlusDashboardJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostStatementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCostStatementListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCpAnomalyListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCpDuplicateProbeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCpFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkCpVariationListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkDailyLogJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkDailyLogVocabularyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkDashboardJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkExportJobListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkFinalExportJobListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkInboxPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkIpcDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkIpcReadinessJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkIpcSummaryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkJournalEntryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkMakeVsBuyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkMaterialReconciliationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkMixDesignJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkMixReferenceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkMyWorkJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkNotifyConfigJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkNotifyDeviceListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkNotifyEventPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkNotifyPrefsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkOnboardingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkOrgJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkPaymentLedgerJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkPieceworkListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkPortfolioJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkPricePointListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkPriceRowListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkPriceSeedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkPriceSuggestionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectApprovalChainJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectClientListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectDeductionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectMembersJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectSiteJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectSummaryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectTemplateListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkProjectTypeListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkPushConfigJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkQueueItemListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkRateAnalysisJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkRateMixLinesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkRegionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkReportJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkSearchHitListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkSettingsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkSheetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkSheetListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkSheetPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkUnitCatalogueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkUnitTypeListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkVariationDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkVariationListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkVariationPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkWbsNodeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOkWeatherAlertsJsonConverter());
                // Every ReadOutcome... entry comes after all the ReadOk... entries. If a converter
                // in the earlier block ever accepted a type meant for one of these, the earlier
                // block would win by position. Keeping each converter's CanConvert limited to its
                // own type keeps this block in effect.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeActivityPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeAdvancePaymentListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeAlertListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeAttachmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeBoqLineListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeBoqTotalsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeBuildingFloorListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCertificationTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeConsumptionRatesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostBudgetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostCategoryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostExportJobListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostFloatJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostLineListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostLineThreadJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostPlusContractJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostPlusDashboardJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostStatementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCostStatementListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCpAnomalyListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCpDuplicateProbeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCpFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeCpVariationListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeDailyLogJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeDailyLogVocabularyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeDashboardJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeExportJobListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeFinalExportJobListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeInboxPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeIpcDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeIpcReadinessJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeIpcSummaryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeJournalEntryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeMakeVsBuyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeMaterialReconciliationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeMixDesignJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeMixReferenceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeMyWorkJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeNotifyConfigJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeNotifyDeviceListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeNotifyEventPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeNotifyPrefsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeOnboardingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeOrgJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomePaymentLedgerJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomePieceworkListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomePortfolioJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomePricePointListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomePriceRowListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomePriceSeedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomePriceSuggestionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectApprovalChainJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectClientListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectDeductionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectMembersJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectSiteJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectSummaryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectTemplateListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeProjectTypeListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomePushConfigJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeQueueItemListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeRateAnalysisJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeRateMixLinesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeRegionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeReportJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeSearchHitListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeSettingsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeSheetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeSheetListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeSheetPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeUnitCatalogueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeUnitTypeListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeVariationDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeVariationListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeVariationPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeWbsNodeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadOutcomeWeatherAlertsJsonConverter());
                // The Converters list accepts duplicates. A second instance of a converter type
                // that is already registered, whether added here or through ConfigureJsonOptions,
                // leaves the first one in charge of every type both accept, so the second has no
                // effect. Nothing in this constructor checks for repeats.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadinessAdvisoryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadinessCheckJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadinessKeyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadinessKeyNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadinessStateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReadinessStateNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReasonRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReauthRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RecoveryCodesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RedeemCodeRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RedeemCredentialRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RedeemCredentialResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RefreshRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RegionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReportJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReportBlockJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReportBlockKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReportBlockKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReportColumnJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReportFieldJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReportTableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ReportTableRowsInnerValueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ResetPasswordRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ResolveConflictRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RetentionReleaseJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RetentionReleaseKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RetentionReleaseKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RetentionReleaseRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RetentionReversalRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.RoleChangeRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SaveOnboardingRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SearchHitJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SearchKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SearchKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SearchScopeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SearchScopeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SeatJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SeatAssignmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SeatCountsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SeatListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SeatStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SeatStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SectorDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SettingsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SettingsDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SettlementDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SettlementLineDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SharedDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetActionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetActionNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetDutiesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetEndorsementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetPageSummaryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetReturnJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetStageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetStageStepJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetStageStepNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetSummaryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetTransitionRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SheetUnitOverJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SignatureSlotJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SignupRequestJsonConverter());
                // All of these converters are built whether or not the program ever calls an API
                // that uses their models. A client that talks to only one API still allocates the
                // full list once per HostConfiguration, and each instance lives as long as the
                // options object that holds it.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecBandJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecChainageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecGradeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecMarkJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecMixJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecRangeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecScaleJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecSizeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecSlopeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SpecSpacingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffAuditEntryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffAuditPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffCreatedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffLinkRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffLoginRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffMfaChallengeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffMfaTokenRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffMfaVerifyRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyAnswerJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyChallengeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyLoginRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyPolicyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyPolicyRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyRegisterRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasskeyRenameRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPasswordChangeRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffPatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffRoleJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffRoleNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffSessionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffSessionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffSessionRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffStepUpJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffStepUpRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffUserJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffUserListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StaffWorkspaceRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioAccountDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioAccountPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioAccountPasswordRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioAccountPatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioAddMemberRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioContactHandledJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioContactRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioContactRequestListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioCreateOrgRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDashboardJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDashboardAddonsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDashboardMrrJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDashboardOfficesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDashboardRevenueThisMonthJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDashboardSubscriptionsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDashboardWaitingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDeletionHandledJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDeletionRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioDeletionRequestListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioGrantProjectsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioGrantRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioMemberJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioMemberAddedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioMembershipJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioMetricsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioMonthRevenueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioNoteJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioNoteDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioNoteListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOfficeTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOfficeTermsUpdateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrderJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrderPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgBillingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgClosureJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgClosureListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgCreatedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgPatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOrgSignupJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioOwnerTransferRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioPaymentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioPaymentCodeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioPaymentEventJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioPaymentEventPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioPaymentOffsetRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioPaymentPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioPaymentRecordedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioPaymentRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioReasonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioReasonRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioReleaseBuildJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioReleasePlatformJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioReleasesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioRenewalJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioRenewalListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioRenewalNoticeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioSecurityJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioSecurityRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioSubscriptionPatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioTicketJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioTicketMessageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioTicketPatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioTicketReplyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioTodayJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioTodayItemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioWatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.StudioWatchComponentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SubscriptionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SubscriptionGrantJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SubscriptionStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SubscriptionStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupplierQuoteJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupportGrantJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupportGrantListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupportGrantOfferJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupportGrantRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupportGrantRevokeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupportOfficeViewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupportRequestCreatedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SupportRequestDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SyncChangeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SyncOpJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SyncOpKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SyncOpKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SyncOpResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SyncPullPageJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SyncPushRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.SyncPushResponseJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.TemplateDimensionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.TenantRoleJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.TenantRoleNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.TermsDeductionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.TokenPairJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ToneJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.ToneNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UnitJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UnitNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UnitCatalogueJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UnitEntryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UnitTypeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UnitTypeDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UnitTypeEditJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UnitTypesReplaceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.UpliftRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationCounterJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationDecisionJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationNewItemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationPatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationPreviewJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationRaiseJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationReasonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationReasonNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationStatusJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VariationStatusNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.VerifyEmailRequestJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WbsAllocationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WbsAreaDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WbsNodeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WbsNodeDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WbsNodePatchJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherAlertTypeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherAlertTypeNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherAlertsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherAlertsDraftJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherFeedStateJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherFeedStateNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherOutlookPlaceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherPlaceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WeatherTargetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkCountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkItemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkflowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkflowConfigJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkflowKindJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkflowKindNullableJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkflowListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WorkflowStepJsonConverter());
                // The Write... block follows the same pattern as the Read... blocks: a list of
                // converter types written out by hand, in alphabetical order. Nothing checks that
                // every model class in these families has an entry. A missing one does not stop
                // the build and only changes how that type's JSON is produced.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteBlockedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteDeniedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteFailedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteLockedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkAdvancePaymentListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkAttachmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkBoqLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkBoqLineListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkBuildingFloorJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkConsumptionRatesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCostBudgetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCostCategoryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCostExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCostFloatJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCostLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCostPlusContractJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCostStatementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCpAnomalyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCpFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCpImportResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkCpVariationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkDailyLogJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkFinalExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkIpcDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkIpcSummaryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkJournalEntryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkNotifyDeviceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkNotifyPrefsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkNotifyTestResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkNullJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkOnboardingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkPaymentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkPersonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkPieceworkAgreementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkPriceRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkPriceRowListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkProjectApprovalChainJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkProjectClientJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkProjectClientInvitedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkProjectDeductionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkProjectDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkProjectMembersJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkProjectSiteJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkProjectTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkPushRegistrationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkQueueItemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkRateAnalysisJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkRetentionReleaseJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkSeatAssignmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkSettingsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkSheetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkUnitTypeListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkVariationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkWbsNodeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkWeatherAlertsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOkWorkflowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeAdvancePaymentListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeAttachmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeBoqLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeBoqLineListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeBuildingFloorJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeConsumptionRatesJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCostBudgetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCostCategoryListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCostExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCostFloatJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCostLineJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCostPlusContractJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCostStatementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCpAnomalyJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCpFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCpImportResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeCpVariationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeDailyLogJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeFinalAccountJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeFinalExportJobJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeIpcDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeIpcSummaryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeJournalEntryJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeNotifyDeviceJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeNotifyPrefsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeNotifyTestResultJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeNullJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeOnboardingJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomePaymentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomePersonJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomePieceworkAgreementJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomePriceRowJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomePriceRowListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeProjectApprovalChainJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeProjectClientJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeProjectClientInvitedJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeProjectDeductionListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeProjectDetailJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeProjectMembersJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeProjectSiteJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeProjectTermsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomePushRegistrationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeQueueItemJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeRateAnalysisJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeRetentionReleaseJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeSeatAssignmentJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeSettingsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeSheetJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeUnitTypeListJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeVariationJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeWbsNodeJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeWeatherAlertsJsonConverter());
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteOutcomeWorkflowJsonConverter());
                // Last generated entry. Everything above is in the list before the options are
                // handed to the provider and to ClientUtils on the next lines. Converters added
                // later through ConfigureJsonOptions are appended after this one, so they come
                // last in the first-match search.
                _jsonOptions.Converters.Add(new Talrara.Generated.Model.WriteQueuedJsonConverter());

            // Wraps the options now that the generated list is complete. The provider receives the
            // _jsonOptions reference. Whether it keeps that reference or copies it is up to
            // JsonSerializerOptionsProvider, so a later ConfigureJsonOptions call is only certain
            // to change _jsonOptions itself.
            var jsonOptionsProvider = new JsonSerializerOptionsProvider(_jsonOptions);
            // Assigns a static member, so the value is shared by the whole process rather than by
            // this instance or its service provider. Constructing a second HostConfiguration, for
            // example in a test that sets up two hosts, replaces it with the second instance's
            // options. The first instance's provider singleton was given the first options object,
            // so the two can differ.
            ClientUtils.JsonSerializerOptions = _jsonOptions;


            // Registers the already-built provider object, so every resolve returns this exact
            // instance. The container did not create it and does not dispose it. It is registered
            // in the constructor rather than in AddApiHttpClients, so it exists even if no
            // HttpClients are ever added.
            services.AddSingleton<JsonSerializerOptionsProvider>(jsonOptionsProvider);
            // A singleton type mapping: the container creates ApiFactory on the first request for
            // IApiFactory and returns that one object afterwards. Whatever ApiFactory's
            // constructor asks for is resolved from the root provider at that moment, so those
            // services must be registered by then.
            services.AddSingleton<IApiFactory, ApiFactory>();

            
                // Each ...ApiEvents class is registered by its concrete type as a singleton, one
                // for each API that AddApiHttpClients registers (27 in both lists). With one
                // instance per provider, resolving AuthApiEvents in two places gives the same
                // object, and anything set on it through one reference is seen through the other.
                // These registrations are made in the constructor, so they exist whether or not
                // AddApiHttpClients is ever called.
                services.AddSingleton<Talrara.Generated.Api.AccountSecurityApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.AttachmentsApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.AuthApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.BillingApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.BoqApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.CloseoutApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.CostPlusApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.ExportApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.HomeApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.IpcApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.JournalApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.LicensingApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.MeasurementsApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.NotifyApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.OnboardingApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.OpsApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.OrgApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.PricesApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.ProjectsApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.PushApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.QueueApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.RatesApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.ReportsApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.StudioApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.SyncApiEvents>();
                services.AddSingleton<Talrara.Generated.Api.VariationsApiEvents>();
                // This list and the client list in AddApiHttpClients are kept in step by hand. A
                // new API needs a line here and a line there, because nothing in this class
                // generates one list from the other.
                services.AddSingleton<Talrara.Generated.Api.WbsApiEvents>();
            

        }

        /// <summary>
        /// Adds a named/typed HttpClient for each API used, bound to its API interface.
        /// </summary>
        /// <param name="builder">A builder allowing the customization of the HttpClientBuilder, such as adding Polly policies.</param>
        public HostConfiguration AddApiHttpClients(Action<IHttpClientBuilder>? builder = null)
        {
            // The cast selects the third overload explicitly. A bare null would match both the
            // Action<HttpClient> and the Action<IServiceProvider, HttpClient>? parameters, and the
            // call would fail to compile as ambiguous. Passing null through means the target
            // overload installs its default delegate, which sets BaseAddress from
            // ClientUtils.BASE_ADDRESS.
            return AddApiHttpClients((Action<IServiceProvider, HttpClient>?)null, builder);
        }

        /// <summary>
        /// Adds a named/typed HttpClient for each API used, bound to its API interface.
        /// </summary>
        /// <param name="client"></param>
        /// <param name="builder">A builder allowing the customization of the HttpClientBuilder, such as adding Polly policies.</param>
        public HostConfiguration AddApiHttpClients(Action<HttpClient> client, Action<IHttpClientBuilder>? builder = null)
        {
            // Adapts a one-argument delegate to the two-argument form by ignoring the
            // IServiceProvider. The null check covers callers that pass null despite the
            // non-nullable parameter; they get the default BaseAddress delegate. A non-null
            // delegate replaces that default entirely, so it has to set BaseAddress itself if a
            // base address is wanted.
            Action<IServiceProvider, HttpClient>? clientDelegate = client is not null ? (_, httpClient) => client(httpClient) : null;
            return AddApiHttpClients(clientDelegate, builder);
        }

        /// <summary>
        /// Adds a named/typed HttpClient for each API used, bound to its API interface.
        /// </summary>
        /// <param name="client"></param>
        /// <param name="builder">A builder allowing the customization of the HttpClientBuilder, such as adding Polly policies.</param>
        public HostConfiguration AddApiHttpClients(Action<IServiceProvider, HttpClient>? client, Action<IHttpClientBuilder>? builder = null)
        {
            // Applies only when no delegate was supplied. The default lambda runs each time the
            // factory creates an HttpClient for one of these names, not now. A relative or
            // malformed BASE_ADDRESS therefore surfaces as a UriFormatException at the first
            // client creation rather than during registration, and a fresh Uri is built for every
            // client. The same delegate instance is passed to every registration below.
            client ??= (_, c) => c.BaseAddress = new Uri(ClientUtils.BASE_ADDRESS);
            // Each AddHttpClient<TClient, TImplementation> call registers TClient as a transient
            // service built through the HTTP client factory, configures a named client under the
            // given string, and returns that client's builder. Resolving IAuthApi yields a new
            // AuthApi with a new HttpClient each time, while the factory pools and recycles the
            // underlying message handlers. The name strings are the keys for any further
            // configuration of a named client elsewhere; a different spelling configures a client
            // that none of these APIs use.
            var httpClientBuilders = new List<IHttpClientBuilder>
            {
            
                _services.AddHttpClient<Talrara.Generated.Api.IAccountSecurityApi, AccountSecurityApi>("Talrara.Generated.Api.IAccountSecurityApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IAttachmentsApi, AttachmentsApi>("Talrara.Generated.Api.IAttachmentsApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IAuthApi, AuthApi>("Talrara.Generated.Api.IAuthApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IBillingApi, BillingApi>("Talrara.Generated.Api.IBillingApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IBoqApi, BoqApi>("Talrara.Generated.Api.IBoqApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.ICloseoutApi, CloseoutApi>("Talrara.Generated.Api.ICloseoutApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.ICostPlusApi, CostPlusApi>("Talrara.Generated.Api.ICostPlusApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IExportApi, ExportApi>("Talrara.Generated.Api.IExportApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IHomeApi, HomeApi>("Talrara.Generated.Api.IHomeApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IIpcApi, IpcApi>("Talrara.Generated.Api.IIpcApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IJournalApi, JournalApi>("Talrara.Generated.Api.IJournalApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.ILicensingApi, LicensingApi>("Talrara.Generated.Api.ILicensingApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IMeasurementsApi, MeasurementsApi>("Talrara.Generated.Api.IMeasurementsApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.INotifyApi, NotifyApi>("Talrara.Generated.Api.INotifyApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IOnboardingApi, OnboardingApi>("Talrara.Generated.Api.IOnboardingApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IOpsApi, OpsApi>("Talrara.Generated.Api.IOpsApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IOrgApi, OrgApi>("Talrara.Generated.Api.IOrgApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IPricesApi, PricesApi>("Talrara.Generated.Api.IPricesApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IProjectsApi, ProjectsApi>("Talrara.Generated.Api.IProjectsApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IPushApi, PushApi>("Talrara.Generated.Api.IPushApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IQueueApi, QueueApi>("Talrara.Generated.Api.IQueueApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IRatesApi, RatesApi>("Talrara.Generated.Api.IRatesApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IReportsApi, ReportsApi>("Talrara.Generated.Api.IReportsApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IStudioApi, StudioApi>("Talrara.Generated.Api.IStudioApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.ISyncApi, SyncApi>("Talrara.Generated.Api.ISyncApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IVariationsApi, VariationsApi>("Talrara.Generated.Api.IVariationsApi", client),
                _services.AddHttpClient<Talrara.Generated.Api.IWbsApi, WbsApi>("Talrara.Generated.Api.IWbsApi", client)
            };

            // The one builder callback is applied to every client builder, in list order, after
            // all registrations. A Polly policy added through it, for example b =>
            // b.AddPolicyHandler(policy) with policy created outside the lambda, becomes one
            // shared policy object behind all 27 clients. Creating the policy inside the lambda
            // gives each client its own, which matters for stateful policies such as a circuit
            // breaker, where failures on one API would otherwise open the breaker for all of them.
            foreach (var httpClientBuilder in httpClientBuilders)
            {
                // With a null builder nothing is invoked, and the clients keep only the
                // configuration set above. An exception from the callback leaves this method at
                // once, with earlier builders already customised and later ones untouched.
                builder?.Invoke(httpClientBuilder);
            }

            // Reached only after the whole loop completes. Calling this method a second time
            // registers the typed clients again and appends a second client delegate to each named
            // client's configuration. Both delegates then run, in call order, whenever a client is
            // created, and this flag simply stays true.
            HttpClientsAdded = true;

            // Returns the same instance so calls can be chained, for example
            // AddApiHttpClients().AddTokens(token).
            return this;
        }

        internal void NotifyServicesAdded(IServiceCollection services)
        {
        }

        /// <summary>
        /// Sets the JsonSerializerOptions used when deserializing models.
        /// </summary>
        public HostConfiguration ConfigureJsonOptions(Action<JsonSerializerOptions> options)
        {
            // Runs the caller's action against the options object the constructor filled, so it
            // can change settings or add converters. Converters added with Converters.Add land
            // after the whole generated list, and because the first match wins they are reached
            // only for types no earlier entry accepts. To override an existing converter, insert
            // it at index 0, as in o => o.Converters.Insert(0, myConverter). A null action throws
            // NullReferenceException here, and calling this after the options have been used for
            // serialization throws InvalidOperationException.
            options(_jsonOptions);
            // The action is applied once, at call time, and is not stored, so options objects
            // created elsewhere later are not affected by it.
            return this;
        }

        /// <summary>
        /// Adds a single token to the container. If more than one
        /// token is added of the same type, the last one will be used.
        /// </summary>
        public HostConfiguration AddTokens<TTokenBase>(TTokenBase token) where TTokenBase : TokenBase => AddTokens(new[] { token });

        /// <summary>
        /// Adds tokens to the container. If more than one
        /// token is added of the same type, the latest one in the
        /// enumerable will be used.
        /// </summary>
        public HostConfiguration AddTokens<TTokenBase>(IEnumerable<TTokenBase> tokens) where TTokenBase : TokenBase
        {
            // The container is built now from the caller's sequence, not when it is first
            // resolved, so whatever TokenContainer does with that sequence happens at this call.
            // The single-token overload arrives here with a one-element array. TTokenBase comes
            // from the argument's static type: a list of a derived token type registers
            // TokenContainer of that derived type, which is a different service from
            // TokenContainer of the base type.
            var container = new TokenContainer<TTokenBase>(tokens);
            // Registers a factory that returns the captured object, so every resolve hands out
            // this one instance. Calling AddTokens twice for the same TTokenBase adds two
            // registrations. Resolving a single TokenContainer of that type returns the one added
            // last, while resolving an IEnumerable of it returns both.
            _services.AddSingleton(_ => container);

            return this;
        }

        /// <summary>
        /// Maps a TokenProvider to TokenContainer and injects it. When the container is resolved for use, the map is looked up to find
        /// the relevant token provider service, which is then used to get a relevant token.
        /// </summary>
        /// <typeparam name="TTokenProvider">A token provider which provides tokens of type TTokenBase</typeparam>
        /// <typeparam name="TTokenBase">The base token type getting provided</typeparam>
        public HostConfiguration UseProvider<TTokenProvider, TTokenBase>()
            where TTokenProvider : TokenProvider<TTokenBase>
            where TTokenBase : TokenBase
        {
            // Registers the concrete provider as a singleton. The container constructs it on first
            // request, with its constructor dependencies resolved from the root provider.
            _services.AddSingleton<TTokenProvider>();
            // Forwards the base provider type to that same singleton instead of registering the
            // concrete type a second time. A plain AddSingleton<TokenProvider<TTokenBase>,
            // TTokenProvider>() would make the container create a second, separate instance, so
            // code resolving the concrete type and code resolving the base type would see
            // different objects. If UseProvider is called again for the same TTokenBase with
            // another provider type, the later registration is the one returned for
            // TokenProvider<TTokenBase>.
            _services.AddSingleton<TokenProvider<TTokenBase>>(services => services.GetRequiredService<TTokenProvider>());

            return this;
        }
    }
}
