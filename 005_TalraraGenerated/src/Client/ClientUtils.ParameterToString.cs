/*
 * Converts one value into the text used for a request parameter. A single static method tests the
 * argument's runtime type against a long chain of type patterns and returns at the first one that
 * matches. Date and time values use the caller's format string. Booleans become lowercase words.
 * Each listed model enum goes to its own conversion method, which gives the wire text for that
 * member. Collections are flattened by calling the method again on each element and joining the
 * pieces with commas. Anything else, null included, goes to Convert.ToString with the invariant
 * culture.
 */
using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Model;

namespace Talrara.Generated.Client
{
    /// <summary>
    /// Utility functions providing some benefit to API client consumers.
    /// </summary>
    public static partial class ClientUtils
    {
        /// <summary>
        /// Convert key/value pairs to serialized string according to their format string
        /// </summary>
        /// <param name="obj">Object</param>
        /// <param name="format">Format string</param>
        /// <returns>String representation of `obj`</returns>
        public static string ParameterToString(object obj, string format = "o")
        {
            // For a value type, a type pattern matches the boxed runtime type. A DateTime
            // therefore lands here when the caller passed a DateTime, or a nullable DateTime that
            // has a value, since that boxes to a plain DateTime. With the default "o", the output
            // follows the round-trip pattern yyyy-MM-ddTHH:mm:ss.fffffffK. K is Z for UTC kind, an
            // offset such as +02:00 for local kind, and empty for unspecified kind. No provider is
            // passed, so any other format string is read with the current culture.
            if (obj is DateTime dateTime)
                return dateTime.ToString(format);
            // A DateTimeOffset is not a DateTime, so it would miss the test above and needs its
            // own branch. Because it carries its own offset, "o" ends with that offset, written as
            // +00:00 for a zero offset rather than the Z that a UTC DateTime gets.
            if (obj is DateTimeOffset dateTimeOffset)
                return dateTimeOffset.ToString(format);
            // DateOnly also accepts "o" and prints only the yyyy-MM-dd part, with no time and no
            // zone suffix. The format argument matters only for these three date branches; every
            // later branch ignores it.
            if (obj is DateOnly dateOnly)
                return dateOnly.ToString(format);
            // The words are written out by hand because bool.ToString, which the Convert.ToString
            // fallback would reach, gives "True" and "False" with a capital letter. This branch
            // returns the lowercase forms instead.
            if (obj is bool boolean)
                return boolean ? "true" : "false";
            // From here on, almost every branch handles one model enum. A nested enum like this
            // one is passed to a static method on the model class that declares it, and that
            // method returns the wire text. A boxed enum carries exactly one type, so it can match
            // only its own branch, and the order of these branches does not change any result. A
            // null nullable enum boxes to null, matches none of them, and ends at the fallback as
            // an empty string.
            if (obj is AccountDeletionRequestDraft.SourceEnum accountDeletionRequestDraftSourceEnum)
                return AccountDeletionRequestDraft.SourceEnumToJsonValue(accountDeletionRequestDraftSourceEnum);
            // Several model classes declare a nested enum called StateEnum: this one,
            // ApprovalStep, Connection, DailyEquipment and NotifyChannelResult. The declaring
            // class is part of the type, so each is matched and converted separately.
            if (obj is ActivationCode.StateEnum activationCodeStateEnum)
                return ActivationCode.StateEnumToJsonValue(activationCodeStateEnum);
            // Top-level enums such as ActivityAction do not use a method on a model class. Each
            // pairs with a static class named after the enum plus ValueConverter, and the branch
            // returns that converter's string unchanged.
            if (obj is ActivityAction activityAction)
                return ActivityActionValueConverter.ToJsonValue(activityAction);
            // ActivityEntity sits next to ActivityAction and takes the same converter-class route.
            // An ActivityAction value can never reach this converter, because the pattern checks
            // the exact enum type.
            if (obj is ActivityEntity activityEntity)
                return ActivityEntityValueConverter.ToJsonValue(activityEntity);
            // Six AlertTarget classes each declare their own ScreenEnum: plain, Boq, Ipc, Makebuy,
            // Prices and Sync. The names match, but they are separate types, so each needs its own
            // branch and its own declaring class's converter.
            if (obj is AlertTarget.ScreenEnum alertTargetScreenEnum)
                return AlertTarget.ScreenEnumToJsonValue(alertTargetScreenEnum);
            // The Boq variant's screen values are converted only by AlertTargetBoq's method, even
            // where a member name matches one in the plain AlertTarget enum.
            if (obj is AlertTargetBoq.ScreenEnum alertTargetBoqScreenEnum)
                return AlertTargetBoq.ScreenEnumToJsonValue(alertTargetBoqScreenEnum);
            if (obj is AlertTargetIpc.ScreenEnum alertTargetIpcScreenEnum)
                return AlertTargetIpc.ScreenEnumToJsonValue(alertTargetIpcScreenEnum);
            if (obj is AlertTargetMakebuy.ScreenEnum alertTargetMakebuyScreenEnum)
                return AlertTargetMakebuy.ScreenEnumToJsonValue(alertTargetMakebuyScreenEnum);
            if (obj is AlertTargetPrices.ScreenEnum alertTargetPricesScreenEnum)
                return AlertTargetPrices.ScreenEnumToJsonValue(alertTargetPricesScreenEnum);
            // AlertTargetPrices declares two nested enums, one for the screen and one for the
            // filter, and each has its own conversion method on the same class. A filter value is
            // never passed to the screen converter, because the two enums are distinct types.
            if (obj is AlertTargetPrices.FilterEnum alertTargetPricesFilterEnum)
                return AlertTargetPrices.FilterEnumToJsonValue(alertTargetPricesFilterEnum);
            if (obj is AlertTargetSync.ScreenEnum alertTargetSyncScreenEnum)
                return AlertTargetSync.ScreenEnumToJsonValue(alertTargetSyncScreenEnum);
            // ApprovalStep.StateEnum shares only its simple name with ActivationCode.StateEnum
            // above. The qualified name in the pattern is what picks the conversion method.
            if (obj is ApprovalStep.StateEnum approvalStepStateEnum)
                return ApprovalStep.StateEnumToJsonValue(approvalStepStateEnum);
            // Like the other top-level enums in this chain, AttachmentKind pairs with a converter
            // class whose name is the enum name followed by ValueConverter.
            if (obj is AttachmentKind attachmentKind)
                return AttachmentKindValueConverter.ToJsonValue(attachmentKind);
            // The currency enum is a plain nested-enum branch. The periods enum right after it
            // needs an extra step.
            if (obj is BillingPlan.CurrencyEnum billingPlanCurrencyEnum)
                return BillingPlan.CurrencyEnumToJsonValue(billingPlanCurrencyEnum);
            // Unlike the branches around it, this converter's result goes through ToString before
            // being returned. That ToString call has no culture argument, unlike the
            // invariant-culture fallback at the end of the method.
            if (obj is BillingPlan.PeriodsEnum billingPlanPeriodsEnum)
                return BillingPlan.PeriodsEnumToJsonValue(billingPlanPeriodsEnum).ToString();
            // BoqAssignRequest.ModeEnum and SheetDuties.ModeEnum further down share a member name
            // but are unrelated types with separate converters.
            if (obj is BoqAssignRequest.ModeEnum boqAssignRequestModeEnum)
                return BoqAssignRequest.ModeEnumToJsonValue(boqAssignRequestModeEnum);
            // BoqFilter is a top-level enum, so it takes the converter-class route, not a method
            // on a model class.
            if (obj is BoqFilter boqFilter)
                return BoqFilterValueConverter.ToJsonValue(boqFilter);
            if (obj is BreachKind breachKind)
                return BreachKindValueConverter.ToJsonValue(breachKind);
            // BuildingLayoutDraft has two nested enums, handled back to back: one for the kind and
            // one for the structural system. CompoundLayoutDraft and LayoutDraft also declare a
            // KindEnum of their own, and each of those has its own branch.
            if (obj is BuildingLayoutDraft.KindEnum buildingLayoutDraftKindEnum)
                return BuildingLayoutDraft.KindEnumToJsonValue(buildingLayoutDraftKindEnum);
            if (obj is BuildingLayoutDraft.StructuralSystemEnum buildingLayoutDraftStructuralSystemEnum)
                return BuildingLayoutDraft.StructuralSystemEnumToJsonValue(buildingLayoutDraftStructuralSystemEnum);
            // ChainStepKey values become their wire text through ChainStepKeyValueConverter. As
            // with every enum branch here, the format argument plays no part.
            if (obj is ChainStepKey chainStepKey)
                return ChainStepKeyValueConverter.ToJsonValue(chainStepKey);
            // CheckoutRequest.MonthsEnum is another branch whose converter output goes through
            // ToString. The same extra step appears for IssueCodeRequest, StudioCreateOrgRequest,
            // StudioPaymentCode and WorkflowConfig further down. The plain branches return the
            // converter result as it is.
            if (obj is CheckoutRequest.MonthsEnum checkoutRequestMonthsEnum)
                return CheckoutRequest.MonthsEnumToJsonValue(checkoutRequestMonthsEnum).ToString();
            if (obj is CompoundLayoutDraft.KindEnum compoundLayoutDraftKindEnum)
                return CompoundLayoutDraft.KindEnumToJsonValue(compoundLayoutDraftKindEnum);
            // ConflictKeep is a top-level enum, and its converter class follows the usual
            // name-plus-ValueConverter pattern.
            if (obj is ConflictKeep conflictKeep)
                return ConflictKeepValueConverter.ToJsonValue(conflictKeep);
            if (obj is Connection.StateEnum connectionStateEnum)
                return Connection.StateEnumToJsonValue(connectionStateEnum);
            // ContactRequestDraft adds two branches, one for each of its nested enums.
            // StudioContactRequest.SourceEnum, further down, is a different type and has its own
            // converter.
            if (obj is ContactRequestDraft.SourceEnum contactRequestDraftSourceEnum)
                return ContactRequestDraft.SourceEnumToJsonValue(contactRequestDraftSourceEnum);
            if (obj is ContactRequestDraft.KindEnum contactRequestDraftKindEnum)
                return ContactRequestDraft.KindEnumToJsonValue(contactRequestDraftKindEnum);
            // ContactTopic and ContractBasis are adjacent top-level enums with unrelated
            // converters. Being next to each other in the chain has no effect on how either is
            // matched.
            if (obj is ContactTopic contactTopic)
                return ContactTopicValueConverter.ToJsonValue(contactTopic);
            if (obj is ContractBasis contractBasis)
                return ContractBasisValueConverter.ToJsonValue(contractBasis);
            if (obj is CorrectionKind correctionKind)
                return CorrectionKindValueConverter.ToJsonValue(correctionKind);
            // CostDocument is a top-level enum converted through its own converter class.
            // CostLineReceipt, in the next branch, uses a nested enum and a method on the model
            // class instead.
            if (obj is CostDocument costDocument)
                return CostDocumentValueConverter.ToJsonValue(costDocument);
            if (obj is CostLineReceipt.KindEnum costLineReceiptKindEnum)
                return CostLineReceipt.KindEnumToJsonValue(costLineReceiptKindEnum);
            // From CpAnomalyKind to CpVariationStatus, the Cp-prefixed types are top-level enums
            // with converter classes. The two exceptions are CpImportPreview.FormatEnum and
            // CpVariationDecision.DecisionEnum, which are nested and use methods on their model
            // classes.
            if (obj is CpAnomalyKind cpAnomalyKind)
                return CpAnomalyKindValueConverter.ToJsonValue(cpAnomalyKind);
            if (obj is CpAnomalyResolution cpAnomalyResolution)
                return CpAnomalyResolutionValueConverter.ToJsonValue(cpAnomalyResolution);
            if (obj is CpApprovalMode cpApprovalMode)
                return CpApprovalModeValueConverter.ToJsonValue(cpApprovalMode);
            if (obj is CpCreditReason cpCreditReason)
                return CpCreditReasonValueConverter.ToJsonValue(cpCreditReason);
            // CpCurrency is a separate type from BillingPlan.CurrencyEnum above, so a value of one
            // never goes through the other's converter, even where their members share names.
            if (obj is CpCurrency cpCurrency)
                return CpCurrencyValueConverter.ToJsonValue(cpCurrency);
            if (obj is CpFeeMethod cpFeeMethod)
                return CpFeeMethodValueConverter.ToJsonValue(cpFeeMethod);
            if (obj is CpFeeTiming cpFeeTiming)
                return CpFeeTimingValueConverter.ToJsonValue(cpFeeTiming);
            if (obj is CpFinalStatus cpFinalStatus)
                return CpFinalStatusValueConverter.ToJsonValue(cpFinalStatus);
            if (obj is CpFunding cpFunding)
                return CpFundingValueConverter.ToJsonValue(cpFunding);
            if (obj is CpFundingKind cpFundingKind)
                return CpFundingKindValueConverter.ToJsonValue(cpFundingKind);
            if (obj is CpGmpScope cpGmpScope)
                return CpGmpScopeValueConverter.ToJsonValue(cpGmpScope);
            if (obj is CpImportKind cpImportKind)
                return CpImportKindValueConverter.ToJsonValue(cpImportKind);
            // ImportPreview.FormatEnum, further down, has the same nested name but lives in a
            // different class. This branch handles only the Cp variant.
            if (obj is CpImportPreview.FormatEnum cpImportPreviewFormatEnum)
                return CpImportPreview.FormatEnumToJsonValue(cpImportPreviewFormatEnum);
            if (obj is CpLineKind cpLineKind)
                return CpLineKindValueConverter.ToJsonValue(cpLineKind);
            if (obj is CpLineStatus cpLineStatus)
                return CpLineStatusValueConverter.ToJsonValue(cpLineStatus);
            if (obj is CpOverrunRule cpOverrunRule)
                return CpOverrunRuleValueConverter.ToJsonValue(cpOverrunRule);
            if (obj is CpOwnerDirectInBase cpOwnerDirectInBase)
                return CpOwnerDirectInBaseValueConverter.ToJsonValue(cpOwnerDirectInBase);
            // CpParty and FinalParty, further down, are separate top-level enums with separate
            // converters.
            if (obj is CpParty cpParty)
                return CpPartyValueConverter.ToJsonValue(cpParty);
            if (obj is CpPaymentMethod cpPaymentMethod)
                return CpPaymentMethodValueConverter.ToJsonValue(cpPaymentMethod);
            if (obj is CpPeriod cpPeriod)
                return CpPeriodValueConverter.ToJsonValue(cpPeriod);
            if (obj is CpRateOrigin cpRateOrigin)
                return CpRateOriginValueConverter.ToJsonValue(cpRateOrigin);
            if (obj is CpReviewDecision cpReviewDecision)
                return CpReviewDecisionValueConverter.ToJsonValue(cpReviewDecision);
            if (obj is CpSeverity cpSeverity)
                return CpSeverityValueConverter.ToJsonValue(cpSeverity);
            if (obj is CpStatementStatus cpStatementStatus)
                return CpStatementStatusValueConverter.ToJsonValue(cpStatementStatus);
            // CpVariationDecision nests its own DecisionEnum. VariationDecision.OutcomeEnum, near
            // the end of the chain, is an unrelated type with its own branch.
            if (obj is CpVariationDecision.DecisionEnum cpVariationDecisionDecisionEnum)
                return CpVariationDecision.DecisionEnumToJsonValue(cpVariationDecisionDecisionEnum);
            // CpVariationStatus and VariationStatus, further down, are distinct enums, each mapped
            // through its own converter class.
            if (obj is CpVariationStatus cpVariationStatus)
                return CpVariationStatusValueConverter.ToJsonValue(cpVariationStatus);
            // CredentialLinkRequest.PurposeEnum and RedeemCredentialResult.PurposeEnum, further
            // down, share a nested name but are matched and converted independently.
            if (obj is CredentialLinkRequest.PurposeEnum credentialLinkRequestPurposeEnum)
                return CredentialLinkRequest.PurposeEnumToJsonValue(credentialLinkRequestPurposeEnum);
            if (obj is DailyEquipment.StateEnum dailyEquipmentStateEnum)
                return DailyEquipment.StateEnumToJsonValue(dailyEquipmentStateEnum);
            // DailyWeather is a top-level enum, while DailyEquipment's state, in the branch just
            // above, is nested in its model class. The two use different conversion routes.
            if (obj is DailyWeather dailyWeather)
                return DailyWeatherValueConverter.ToJsonValue(dailyWeather);
            if (obj is DeductionBasis deductionBasis)
                return DeductionBasisValueConverter.ToJsonValue(deductionBasis);
            // EmptyReason and EnforcedSetting are top-level enums, each with its own converter
            // class.
            if (obj is EmptyReason emptyReason)
                return EmptyReasonValueConverter.ToJsonValue(emptyReason);
            if (obj is EnforcedSetting enforcedSetting)
                return EnforcedSettingValueConverter.ToJsonValue(enforcedSetting);
            // The four Export-prefixed top-level enums — document, failure, format and job state —
            // each have their own converter. NavTargetExport.ScreenEnum, further down, is
            // unrelated to them.
            if (obj is ExportDocument exportDocument)
                return ExportDocumentValueConverter.ToJsonValue(exportDocument);
            if (obj is ExportFailure exportFailure)
                return ExportFailureValueConverter.ToJsonValue(exportFailure);
            if (obj is ExportFormat exportFormat)
                return ExportFormatValueConverter.ToJsonValue(exportFormat);
            if (obj is ExportJobState exportJobState)
                return ExportJobStateValueConverter.ToJsonValue(exportJobState);
            // Nine Figure classes follow, from FigureCount to FigureValue. Each declares a nested
            // enum named TEnum and converts it through its own TEnumToJsonValue method. The shared
            // name does not let one class's method handle another's values.
            if (obj is FigureCount.TEnum figureCountTEnum)
                return FigureCount.TEnumToJsonValue(figureCountTEnum);
            if (obj is FigureMoney.TEnum figureMoneyTEnum)
                return FigureMoney.TEnumToJsonValue(figureMoneyTEnum);
            if (obj is FigureNone.TEnum figureNoneTEnum)
                return FigureNone.TEnumToJsonValue(figureNoneTEnum);
            if (obj is FigurePercent.TEnum figurePercentTEnum)
                return FigurePercent.TEnumToJsonValue(figurePercentTEnum);
            if (obj is FigureQty.TEnum figureQtyTEnum)
                return FigureQty.TEnumToJsonValue(figureQtyTEnum);
            if (obj is FigureRatio.TEnum figureRatioTEnum)
                return FigureRatio.TEnumToJsonValue(figureRatioTEnum);
            if (obj is FigureSpec.TEnum figureSpecTEnum)
                return FigureSpec.TEnumToJsonValue(figureSpecTEnum);
            if (obj is FigureText.TEnum figureTextTEnum)
                return FigureText.TEnumToJsonValue(figureTextTEnum);
            if (obj is FigureValue.TEnum figureValueTEnum)
                return FigureValue.TEnumToJsonValue(figureValueTEnum);
            // FinalAccountStatus, FinalCheckKey, FinalNextStep and FinalParty are top-level enums,
            // each handled by its own converter class.
            if (obj is FinalAccountStatus finalAccountStatus)
                return FinalAccountStatusValueConverter.ToJsonValue(finalAccountStatus);
            if (obj is FinalCheckKey finalCheckKey)
                return FinalCheckKeyValueConverter.ToJsonValue(finalCheckKey);
            if (obj is FinalNextStep finalNextStep)
                return FinalNextStepValueConverter.ToJsonValue(finalNextStep);
            if (obj is FinalParty finalParty)
                return FinalPartyValueConverter.ToJsonValue(finalParty);
            // FloorKind and FormulaKey are each converted through their own converter class.
            if (obj is FloorKind floorKind)
                return FloorKindValueConverter.ToJsonValue(floorKind);
            if (obj is FormulaKey formulaKey)
                return FormulaKeyValueConverter.ToJsonValue(formulaKey);
            if (obj is GateReason gateReason)
                return GateReasonValueConverter.ToJsonValue(gateReason);
            // IconName is a top-level enum. Its wire text comes from IconNameValueConverter, not
            // from the enum member name, which the fallback would have produced.
            if (obj is IconName iconName)
                return IconNameValueConverter.ToJsonValue(iconName);
            // The Import-prefixed group mixes two shapes. ImportColumnRole, ImportFailure and
            // ImportIssueKind use converter classes. ImportDecidedRow.AsEnum and
            // ImportPreview.FormatEnum use methods on their model classes.
            if (obj is ImportColumnRole importColumnRole)
                return ImportColumnRoleValueConverter.ToJsonValue(importColumnRole);
            // ImportDecidedRow's nested enum is named AsEnum, not KindEnum, so its conversion
            // method is AsEnumToJsonValue.
            if (obj is ImportDecidedRow.AsEnum importDecidedRowAsEnum)
                return ImportDecidedRow.AsEnumToJsonValue(importDecidedRowAsEnum);
            if (obj is ImportFailure importFailure)
                return ImportFailureValueConverter.ToJsonValue(importFailure);
            if (obj is ImportIssueKind importIssueKind)
                return ImportIssueKindValueConverter.ToJsonValue(importIssueKind);
            if (obj is ImportPreview.FormatEnum importPreviewFormatEnum)
                return ImportPreview.FormatEnumToJsonValue(importPreviewFormatEnum);
            // IpcNextStep and IpcStatus are top-level enums. Ipc-related nested enums such as
            // AlertTargetIpc.ScreenEnum are handled in their own branches elsewhere.
            if (obj is IpcNextStep ipcNextStep)
                return IpcNextStepValueConverter.ToJsonValue(ipcNextStep);
            if (obj is IpcStatus ipcStatus)
                return IpcStatusValueConverter.ToJsonValue(ipcStatus);
            // IssueCodeRequest.MonthsEnum also passes its converter result through ToString, with
            // no culture argument, before returning.
            if (obj is IssueCodeRequest.MonthsEnum issueCodeRequestMonthsEnum)
                return IssueCodeRequest.MonthsEnumToJsonValue(issueCodeRequestMonthsEnum).ToString();
            if (obj is JournalKind journalKind)
                return JournalKindValueConverter.ToJsonValue(journalKind);
            // LayoutDraft.KindEnum is separate from BuildingLayoutDraft.KindEnum and
            // CompoundLayoutDraft.KindEnum above, and from the top-level LayoutKind in the next
            // branch. Each of the four has its own converter.
            if (obj is LayoutDraft.KindEnum layoutDraftKindEnum)
                return LayoutDraft.KindEnumToJsonValue(layoutDraftKindEnum);
            if (obj is LayoutKind layoutKind)
                return LayoutKindValueConverter.ToJsonValue(layoutKind);
            // MfaEnrollment declares its own AlgorithmEnum, converted only by MfaEnrollment's
            // method.
            if (obj is MfaEnrollment.AlgorithmEnum mfaEnrollmentAlgorithmEnum)
                return MfaEnrollment.AlgorithmEnumToJsonValue(mfaEnrollmentAlgorithmEnum);
            // MixMethod uses a converter class, while MixRemedy's kind, in the next branch, is a
            // nested enum converted by a method on MixRemedy.
            if (obj is MixMethod mixMethod)
                return MixMethodValueConverter.ToJsonValue(mixMethod);
            if (obj is MixRemedy.KindEnum mixRemedyKindEnum)
                return MixRemedy.KindEnumToJsonValue(mixRemedyKindEnum);
            // Eleven NavTarget classes follow: plain, Boq, Export, Ipc, Journal, Person, Price,
            // Project, Sheet, Sync and Variation. Each declares its own ScreenEnum and has one
            // branch calling its own ScreenEnumToJsonValue.
            if (obj is NavTarget.ScreenEnum navTargetScreenEnum)
                return NavTarget.ScreenEnumToJsonValue(navTargetScreenEnum);
            if (obj is NavTargetBoq.ScreenEnum navTargetBoqScreenEnum)
                return NavTargetBoq.ScreenEnumToJsonValue(navTargetBoqScreenEnum);
            if (obj is NavTargetExport.ScreenEnum navTargetExportScreenEnum)
                return NavTargetExport.ScreenEnumToJsonValue(navTargetExportScreenEnum);
            if (obj is NavTargetIpc.ScreenEnum navTargetIpcScreenEnum)
                return NavTargetIpc.ScreenEnumToJsonValue(navTargetIpcScreenEnum);
            if (obj is NavTargetJournal.ScreenEnum navTargetJournalScreenEnum)
                return NavTargetJournal.ScreenEnumToJsonValue(navTargetJournalScreenEnum);
            if (obj is NavTargetPerson.ScreenEnum navTargetPersonScreenEnum)
                return NavTargetPerson.ScreenEnumToJsonValue(navTargetPersonScreenEnum);
            if (obj is NavTargetPrice.ScreenEnum navTargetPriceScreenEnum)
                return NavTargetPrice.ScreenEnumToJsonValue(navTargetPriceScreenEnum);
            if (obj is NavTargetProject.ScreenEnum navTargetProjectScreenEnum)
                return NavTargetProject.ScreenEnumToJsonValue(navTargetProjectScreenEnum);
            if (obj is NavTargetSheet.ScreenEnum navTargetSheetScreenEnum)
                return NavTargetSheet.ScreenEnumToJsonValue(navTargetSheetScreenEnum);
            if (obj is NavTargetSync.ScreenEnum navTargetSyncScreenEnum)
                return NavTargetSync.ScreenEnumToJsonValue(navTargetSyncScreenEnum);
            if (obj is NavTargetVariation.ScreenEnum navTargetVariationScreenEnum)
                return NavTargetVariation.ScreenEnumToJsonValue(navTargetVariationScreenEnum);
            // NodeType is a top-level enum converted by NodeTypeValueConverter.
            if (obj is NodeType nodeType)
                return NodeTypeValueConverter.ToJsonValue(nodeType);
            // NotifyAccess.TokenTypeEnum and TokenPair.TokenTypeEnum, near the end of the chain,
            // share a nested name but are separate types with separate converters.
            if (obj is NotifyAccess.TokenTypeEnum notifyAccessTokenTypeEnum)
                return NotifyAccess.TokenTypeEnumToJsonValue(notifyAccessTokenTypeEnum);
            // The Notify-prefixed types mix shapes. NotifyCap, NotifyDeviceChannel, NotifyKind,
            // NotifyPlatform and NotifyPrefKind use converter classes. NotifyChannelResult has two
            // nested enums, channel and state, with methods on the model class.
            if (obj is NotifyCap notifyCap)
                return NotifyCapValueConverter.ToJsonValue(notifyCap);
            // NotifyChannelResult's channel and state enums get one branch each, and each is
            // converted by its own method on NotifyChannelResult.
            if (obj is NotifyChannelResult.ChannelEnum notifyChannelResultChannelEnum)
                return NotifyChannelResult.ChannelEnumToJsonValue(notifyChannelResultChannelEnum);
            if (obj is NotifyChannelResult.StateEnum notifyChannelResultStateEnum)
                return NotifyChannelResult.StateEnumToJsonValue(notifyChannelResultStateEnum);
            if (obj is NotifyDeviceChannel notifyDeviceChannel)
                return NotifyDeviceChannelValueConverter.ToJsonValue(notifyDeviceChannel);
            if (obj is NotifyKind notifyKind)
                return NotifyKindValueConverter.ToJsonValue(notifyKind);
            if (obj is NotifyPlatform notifyPlatform)
                return NotifyPlatformValueConverter.ToJsonValue(notifyPlatform);
            if (obj is NotifyPrefKind notifyPrefKind)
                return NotifyPrefKindValueConverter.ToJsonValue(notifyPrefKind);
            // OnboardingStep is a top-level enum with its own converter class.
            if (obj is OnboardingStep onboardingStep)
                return OnboardingStepValueConverter.ToJsonValue(onboardingStep);
            // The four Ops-prefixed top-level enums — event kind, event level, event source and
            // health status — each have their own converter class.
            if (obj is OpsEventKind opsEventKind)
                return OpsEventKindValueConverter.ToJsonValue(opsEventKind);
            if (obj is OpsEventLevel opsEventLevel)
                return OpsEventLevelValueConverter.ToJsonValue(opsEventLevel);
            if (obj is OpsEventSource opsEventSource)
                return OpsEventSourceValueConverter.ToJsonValue(opsEventSource);
            if (obj is OpsHealthStatus opsHealthStatus)
                return OpsHealthStatusValueConverter.ToJsonValue(opsHealthStatus);
            // OrderStatus is converted through OrderStatusValueConverter.
            if (obj is OrderStatus orderStatus)
                return OrderStatusValueConverter.ToJsonValue(orderStatus);
            // The converter name is the type name followed by ValueConverter. For
            // OrgClosureStatusValue this gives OrgClosureStatusValueValueConverter, with Value
            // appearing twice.
            if (obj is OrgClosureStatusValue orgClosureStatusValue)
                return OrgClosureStatusValueValueConverter.ToJsonValue(orgClosureStatusValue);
            // PaymentProvider is a top-level enum with its own converter class.
            if (obj is PaymentProvider paymentProvider)
                return PaymentProviderValueConverter.ToJsonValue(paymentProvider);
            // PieceworkAgreement.StatusEnum is nested and converted by StatusEnumToJsonValue on
            // its model class.
            if (obj is PieceworkAgreement.StatusEnum pieceworkAgreementStatusEnum)
                return PieceworkAgreement.StatusEnumToJsonValue(pieceworkAgreementStatusEnum);
            // PlanType is a top-level enum with its own converter class.
            if (obj is PlanType planType)
                return PlanTypeValueConverter.ToJsonValue(planType);
            // PlatformSettings declares two nested enums, a gateway provider and a mail driver,
            // each converted by its own method on the class.
            if (obj is PlatformSettings.GatewayProviderEnum platformSettingsGatewayProviderEnum)
                return PlatformSettings.GatewayProviderEnumToJsonValue(platformSettingsGatewayProviderEnum);
            if (obj is PlatformSettings.MailDriverEnum platformSettingsMailDriverEnum)
                return PlatformSettings.MailDriverEnumToJsonValue(platformSettingsMailDriverEnum);
            // Five Preview classes follow, each with a nested KindEnum: PreviewFailed, then an Ok
            // and an Outcome class for each of the CpImportPreview and ImportPreview models. Each
            // is matched and converted on its own.
            if (obj is PreviewFailed.KindEnum previewFailedKindEnum)
                return PreviewFailed.KindEnumToJsonValue(previewFailedKindEnum);
            if (obj is PreviewOkCpImportPreview.KindEnum previewOkCpImportPreviewKindEnum)
                return PreviewOkCpImportPreview.KindEnumToJsonValue(previewOkCpImportPreviewKindEnum);
            if (obj is PreviewOkImportPreview.KindEnum previewOkImportPreviewKindEnum)
                return PreviewOkImportPreview.KindEnumToJsonValue(previewOkImportPreviewKindEnum);
            if (obj is PreviewOutcomeCpImportPreview.KindEnum previewOutcomeCpImportPreviewKindEnum)
                return PreviewOutcomeCpImportPreview.KindEnumToJsonValue(previewOutcomeCpImportPreviewKindEnum);
            if (obj is PreviewOutcomeImportPreview.KindEnum previewOutcomeImportPreviewKindEnum)
                return PreviewOutcomeImportPreview.KindEnumToJsonValue(previewOutcomeImportPreviewKindEnum);
            // PriceChange is top-level. The Price-prefixed branches after it are all nested enums
            // on PriceDraft, PriceIndexRow, PriceRow and PriceSuggestion.
            if (obj is PriceChange priceChange)
                return PriceChangeValueConverter.ToJsonValue(priceChange);
            // PriceDraft.TierEnum and PriceRow.TierEnum, two branches below, share a nested name
            // but are separate types. A PriceRow tier reaches only PriceRow's method.
            if (obj is PriceDraft.TierEnum priceDraftTierEnum)
                return PriceDraft.TierEnumToJsonValue(priceDraftTierEnum);
            if (obj is PriceIndexRow.SourceKindEnum priceIndexRowSourceKindEnum)
                return PriceIndexRow.SourceKindEnumToJsonValue(priceIndexRowSourceKindEnum);
            if (obj is PriceRow.TierEnum priceRowTierEnum)
                return PriceRow.TierEnumToJsonValue(priceRowTierEnum);
            // PriceRow declares two nested enums, tier and origin, handled in separate branches by
            // separate methods on the same class.
            if (obj is PriceRow.OriginEnum priceRowOriginEnum)
                return PriceRow.OriginEnumToJsonValue(priceRowOriginEnum);
            if (obj is PriceSuggestion.SourceEnum priceSuggestionSourceEnum)
                return PriceSuggestion.SourceEnumToJsonValue(priceSuggestionSourceEnum);
            // ProjectMemberAccess, ProjectShape and ProjectStatus are top-level enums, each with
            // its own converter class.
            if (obj is ProjectMemberAccess projectMemberAccess)
                return ProjectMemberAccessValueConverter.ToJsonValue(projectMemberAccess);
            if (obj is ProjectShape projectShape)
                return ProjectShapeValueConverter.ToJsonValue(projectShape);
            if (obj is ProjectStatus projectStatus)
                return ProjectStatusValueConverter.ToJsonValue(projectStatus);
            // QueueKind and QueueState are separate top-level enums, each with its own converter.
            if (obj is QueueKind queueKind)
                return QueueKindValueConverter.ToJsonValue(queueKind);
            if (obj is QueueState queueState)
                return QueueStateValueConverter.ToJsonValue(queueState);
            // QuoteScope is converted through QuoteScopeValueConverter.
            if (obj is QuoteScope quoteScope)
                return QuoteScopeValueConverter.ToJsonValue(quoteScope);
            // The read-result classes start here. ReadDenied, ReadEmpty and ReadFailed each nest a
            // KindEnum, while ReadError nests a WhatEnum. Each is converted by its own model
            // class's method.
            if (obj is ReadDenied.KindEnum readDeniedKindEnum)
                return ReadDenied.KindEnumToJsonValue(readDeniedKindEnum);
            if (obj is ReadEmpty.KindEnum readEmptyKindEnum)
                return ReadEmpty.KindEnumToJsonValue(readEmptyKindEnum);
            // ReadError's nested enum is named WhatEnum, so this branch calls WhatEnumToJsonValue,
            // not a KindEnum method.
            if (obj is ReadError.WhatEnum readErrorWhatEnum)
                return ReadError.WhatEnumToJsonValue(readErrorWhatEnum);
            if (obj is ReadFailed.KindEnum readFailedKindEnum)
                return ReadFailed.KindEnumToJsonValue(readFailedKindEnum);
            // A long run of ReadOk classes follows, from ReadOkActivityPage to
            // ReadOkWeatherAlerts. Each nests its own KindEnum and converts it through its own
            // KindEnumToJsonValue. The shared nested name still makes each a distinct type, so
            // each class needs its own branch.
            if (obj is ReadOkActivityPage.KindEnum readOkActivityPageKindEnum)
                return ReadOkActivityPage.KindEnumToJsonValue(readOkActivityPageKindEnum);
            if (obj is ReadOkAdvancePaymentList.KindEnum readOkAdvancePaymentListKindEnum)
                return ReadOkAdvancePaymentList.KindEnumToJsonValue(readOkAdvancePaymentListKindEnum);
            if (obj is ReadOkAlertList.KindEnum readOkAlertListKindEnum)
                return ReadOkAlertList.KindEnumToJsonValue(readOkAlertListKindEnum);
            if (obj is ReadOkAttachment.KindEnum readOkAttachmentKindEnum)
                return ReadOkAttachment.KindEnumToJsonValue(readOkAttachmentKindEnum);
            if (obj is ReadOkBoqLineList.KindEnum readOkBoqLineListKindEnum)
                return ReadOkBoqLineList.KindEnumToJsonValue(readOkBoqLineListKindEnum);
            if (obj is ReadOkBoqTotals.KindEnum readOkBoqTotalsKindEnum)
                return ReadOkBoqTotals.KindEnumToJsonValue(readOkBoqTotalsKindEnum);
            if (obj is ReadOkBuildingFloorList.KindEnum readOkBuildingFloorListKindEnum)
                return ReadOkBuildingFloorList.KindEnumToJsonValue(readOkBuildingFloorListKindEnum);
            if (obj is ReadOkCertificationTerms.KindEnum readOkCertificationTermsKindEnum)
                return ReadOkCertificationTerms.KindEnumToJsonValue(readOkCertificationTermsKindEnum);
            if (obj is ReadOkConsumptionRates.KindEnum readOkConsumptionRatesKindEnum)
                return ReadOkConsumptionRates.KindEnumToJsonValue(readOkConsumptionRatesKindEnum);
            if (obj is ReadOkCostBudget.KindEnum readOkCostBudgetKindEnum)
                return ReadOkCostBudget.KindEnumToJsonValue(readOkCostBudgetKindEnum);
            if (obj is ReadOkCostCategoryList.KindEnum readOkCostCategoryListKindEnum)
                return ReadOkCostCategoryList.KindEnumToJsonValue(readOkCostCategoryListKindEnum);
            if (obj is ReadOkCostExportJobList.KindEnum readOkCostExportJobListKindEnum)
                return ReadOkCostExportJobList.KindEnumToJsonValue(readOkCostExportJobListKindEnum);
            if (obj is ReadOkCostFloat.KindEnum readOkCostFloatKindEnum)
                return ReadOkCostFloat.KindEnumToJsonValue(readOkCostFloatKindEnum);
            if (obj is ReadOkCostLine.KindEnum readOkCostLineKindEnum)
                return ReadOkCostLine.KindEnumToJsonValue(readOkCostLineKindEnum);
            if (obj is ReadOkCostLineList.KindEnum readOkCostLineListKindEnum)
                return ReadOkCostLineList.KindEnumToJsonValue(readOkCostLineListKindEnum);
            if (obj is ReadOkCostLineThread.KindEnum readOkCostLineThreadKindEnum)
                return ReadOkCostLineThread.KindEnumToJsonValue(readOkCostLineThreadKindEnum);
            if (obj is ReadOkCostPlusContract.KindEnum readOkCostPlusContractKindEnum)
                return ReadOkCostPlusContract.KindEnumToJsonValue(readOkCostPlusContractKindEnum);
            if (obj is ReadOkCostPlusDashboard.KindEnum readOkCostPlusDashboardKindEnum)
                return ReadOkCostPlusDashboard.KindEnumToJsonValue(readOkCostPlusDashboardKindEnum);
            if (obj is ReadOkCostStatement.KindEnum readOkCostStatementKindEnum)
                return ReadOkCostStatement.KindEnumToJsonValue(readOkCostStatementKindEnum);
            if (obj is ReadOkCostStatementList.KindEnum readOkCostStatementListKindEnum)
                return ReadOkCostStatementList.KindEnumToJsonValue(readOkCostStatementListKindEnum);
            // The ReadOkCp classes are separate from the ReadOk classes without the Cp prefix,
            // such as ReadOkFinalAccount and ReadOkCpFinalAccount, and each has its own converter.
            if (obj is ReadOkCpAnomalyList.KindEnum readOkCpAnomalyListKindEnum)
                return ReadOkCpAnomalyList.KindEnumToJsonValue(readOkCpAnomalyListKindEnum);
            if (obj is ReadOkCpDuplicateProbe.KindEnum readOkCpDuplicateProbeKindEnum)
                return ReadOkCpDuplicateProbe.KindEnumToJsonValue(readOkCpDuplicateProbeKindEnum);
            if (obj is ReadOkCpFinalAccount.KindEnum readOkCpFinalAccountKindEnum)
                return ReadOkCpFinalAccount.KindEnumToJsonValue(readOkCpFinalAccountKindEnum);
            if (obj is ReadOkCpVariationList.KindEnum readOkCpVariationListKindEnum)
                return ReadOkCpVariationList.KindEnumToJsonValue(readOkCpVariationListKindEnum);
            if (obj is ReadOkDailyLog.KindEnum readOkDailyLogKindEnum)
                return ReadOkDailyLog.KindEnumToJsonValue(readOkDailyLogKindEnum);
            if (obj is ReadOkDailyLogVocabulary.KindEnum readOkDailyLogVocabularyKindEnum)
                return ReadOkDailyLogVocabulary.KindEnumToJsonValue(readOkDailyLogVocabularyKindEnum);
            if (obj is ReadOkDashboard.KindEnum readOkDashboardKindEnum)
                return ReadOkDashboard.KindEnumToJsonValue(readOkDashboardKindEnum);
            if (obj is ReadOkExportJobList.KindEnum readOkExportJobListKindEnum)
                return ReadOkExportJobList.KindEnumToJsonValue(readOkExportJobListKindEnum);
            if (obj is ReadOkFinalAccount.KindEnum readOkFinalAccountKindEnum)
                return ReadOkFinalAccount.KindEnumToJsonValue(readOkFinalAccountKindEnum);
            if (obj is ReadOkFinalExportJobList.KindEnum readOkFinalExportJobListKindEnum)
                return ReadOkFinalExportJobList.KindEnumToJsonValue(readOkFinalExportJobListKindEnum);
            if (obj is ReadOkInboxPage.KindEnum readOkInboxPageKindEnum)
                return ReadOkInboxPage.KindEnumToJsonValue(readOkInboxPageKindEnum);
            if (obj is ReadOkIpcDetail.KindEnum readOkIpcDetailKindEnum)
                return ReadOkIpcDetail.KindEnumToJsonValue(readOkIpcDetailKindEnum);
            if (obj is ReadOkIpcReadiness.KindEnum readOkIpcReadinessKindEnum)
                return ReadOkIpcReadiness.KindEnumToJsonValue(readOkIpcReadinessKindEnum);
            if (obj is ReadOkIpcSummaryList.KindEnum readOkIpcSummaryListKindEnum)
                return ReadOkIpcSummaryList.KindEnumToJsonValue(readOkIpcSummaryListKindEnum);
            if (obj is ReadOkJournalEntryList.KindEnum readOkJournalEntryListKindEnum)
                return ReadOkJournalEntryList.KindEnumToJsonValue(readOkJournalEntryListKindEnum);
            if (obj is ReadOkMakeVsBuy.KindEnum readOkMakeVsBuyKindEnum)
                return ReadOkMakeVsBuy.KindEnumToJsonValue(readOkMakeVsBuyKindEnum);
            if (obj is ReadOkMaterialReconciliation.KindEnum readOkMaterialReconciliationKindEnum)
                return ReadOkMaterialReconciliation.KindEnumToJsonValue(readOkMaterialReconciliationKindEnum);
            if (obj is ReadOkMixDesign.KindEnum readOkMixDesignKindEnum)
                return ReadOkMixDesign.KindEnumToJsonValue(readOkMixDesignKindEnum);
            if (obj is ReadOkMixReference.KindEnum readOkMixReferenceKindEnum)
                return ReadOkMixReference.KindEnumToJsonValue(readOkMixReferenceKindEnum);
            if (obj is ReadOkMyWork.KindEnum readOkMyWorkKindEnum)
                return ReadOkMyWork.KindEnumToJsonValue(readOkMyWorkKindEnum);
            if (obj is ReadOkNotifyConfig.KindEnum readOkNotifyConfigKindEnum)
                return ReadOkNotifyConfig.KindEnumToJsonValue(readOkNotifyConfigKindEnum);
            if (obj is ReadOkNotifyDeviceList.KindEnum readOkNotifyDeviceListKindEnum)
                return ReadOkNotifyDeviceList.KindEnumToJsonValue(readOkNotifyDeviceListKindEnum);
            if (obj is ReadOkNotifyEventPage.KindEnum readOkNotifyEventPageKindEnum)
                return ReadOkNotifyEventPage.KindEnumToJsonValue(readOkNotifyEventPageKindEnum);
            if (obj is ReadOkNotifyPrefs.KindEnum readOkNotifyPrefsKindEnum)
                return ReadOkNotifyPrefs.KindEnumToJsonValue(readOkNotifyPrefsKindEnum);
            if (obj is ReadOkOnboarding.KindEnum readOkOnboardingKindEnum)
                return ReadOkOnboarding.KindEnumToJsonValue(readOkOnboardingKindEnum);
            if (obj is ReadOkOrg.KindEnum readOkOrgKindEnum)
                return ReadOkOrg.KindEnumToJsonValue(readOkOrgKindEnum);
            if (obj is ReadOkPaymentLedger.KindEnum readOkPaymentLedgerKindEnum)
                return ReadOkPaymentLedger.KindEnumToJsonValue(readOkPaymentLedgerKindEnum);
            if (obj is ReadOkPieceworkList.KindEnum readOkPieceworkListKindEnum)
                return ReadOkPieceworkList.KindEnumToJsonValue(readOkPieceworkListKindEnum);
            if (obj is ReadOkPortfolio.KindEnum readOkPortfolioKindEnum)
                return ReadOkPortfolio.KindEnumToJsonValue(readOkPortfolioKindEnum);
            if (obj is ReadOkPricePointList.KindEnum readOkPricePointListKindEnum)
                return ReadOkPricePointList.KindEnumToJsonValue(readOkPricePointListKindEnum);
            if (obj is ReadOkPriceRowList.KindEnum readOkPriceRowListKindEnum)
                return ReadOkPriceRowList.KindEnumToJsonValue(readOkPriceRowListKindEnum);
            if (obj is ReadOkPriceSeed.KindEnum readOkPriceSeedKindEnum)
                return ReadOkPriceSeed.KindEnumToJsonValue(readOkPriceSeedKindEnum);
            if (obj is ReadOkPriceSuggestionList.KindEnum readOkPriceSuggestionListKindEnum)
                return ReadOkPriceSuggestionList.KindEnumToJsonValue(readOkPriceSuggestionListKindEnum);
            if (obj is ReadOkProjectApprovalChain.KindEnum readOkProjectApprovalChainKindEnum)
                return ReadOkProjectApprovalChain.KindEnumToJsonValue(readOkProjectApprovalChainKindEnum);
            if (obj is ReadOkProjectClientList.KindEnum readOkProjectClientListKindEnum)
                return ReadOkProjectClientList.KindEnumToJsonValue(readOkProjectClientListKindEnum);
            if (obj is ReadOkProjectDeductionList.KindEnum readOkProjectDeductionListKindEnum)
                return ReadOkProjectDeductionList.KindEnumToJsonValue(readOkProjectDeductionListKindEnum);
            // ReadOkProjectDetail.KindEnum differs from WriteOkProjectDetail.KindEnum and
            // ReadOutcomeProjectDetail.KindEnum. A value of any of them reaches only its own
            // class's converter.
            if (obj is ReadOkProjectDetail.KindEnum readOkProjectDetailKindEnum)
                return ReadOkProjectDetail.KindEnumToJsonValue(readOkProjectDetailKindEnum);
            if (obj is ReadOkProjectMembers.KindEnum readOkProjectMembersKindEnum)
                return ReadOkProjectMembers.KindEnumToJsonValue(readOkProjectMembersKindEnum);
            if (obj is ReadOkProjectSite.KindEnum readOkProjectSiteKindEnum)
                return ReadOkProjectSite.KindEnumToJsonValue(readOkProjectSiteKindEnum);
            if (obj is ReadOkProjectSummaryList.KindEnum readOkProjectSummaryListKindEnum)
                return ReadOkProjectSummaryList.KindEnumToJsonValue(readOkProjectSummaryListKindEnum);
            if (obj is ReadOkProjectTemplateList.KindEnum readOkProjectTemplateListKindEnum)
                return ReadOkProjectTemplateList.KindEnumToJsonValue(readOkProjectTemplateListKindEnum);
            if (obj is ReadOkProjectTerms.KindEnum readOkProjectTermsKindEnum)
                return ReadOkProjectTerms.KindEnumToJsonValue(readOkProjectTermsKindEnum);
            if (obj is ReadOkProjectTypeList.KindEnum readOkProjectTypeListKindEnum)
                return ReadOkProjectTypeList.KindEnumToJsonValue(readOkProjectTypeListKindEnum);
            if (obj is ReadOkPushConfig.KindEnum readOkPushConfigKindEnum)
                return ReadOkPushConfig.KindEnumToJsonValue(readOkPushConfigKindEnum);
            if (obj is ReadOkQueueItemList.KindEnum readOkQueueItemListKindEnum)
                return ReadOkQueueItemList.KindEnumToJsonValue(readOkQueueItemListKindEnum);
            if (obj is ReadOkRateAnalysis.KindEnum readOkRateAnalysisKindEnum)
                return ReadOkRateAnalysis.KindEnumToJsonValue(readOkRateAnalysisKindEnum);
            if (obj is ReadOkRateMixLines.KindEnum readOkRateMixLinesKindEnum)
                return ReadOkRateMixLines.KindEnumToJsonValue(readOkRateMixLinesKindEnum);
            if (obj is ReadOkRegionList.KindEnum readOkRegionListKindEnum)
                return ReadOkRegionList.KindEnumToJsonValue(readOkRegionListKindEnum);
            if (obj is ReadOkReport.KindEnum readOkReportKindEnum)
                return ReadOkReport.KindEnumToJsonValue(readOkReportKindEnum);
            if (obj is ReadOkSearchHitList.KindEnum readOkSearchHitListKindEnum)
                return ReadOkSearchHitList.KindEnumToJsonValue(readOkSearchHitListKindEnum);
            // ReadOkSettings.KindEnum is unrelated to the Settings and SettingsDraft enums further
            // down, which have their own branches.
            if (obj is ReadOkSettings.KindEnum readOkSettingsKindEnum)
                return ReadOkSettings.KindEnumToJsonValue(readOkSettingsKindEnum);
            if (obj is ReadOkSheet.KindEnum readOkSheetKindEnum)
                return ReadOkSheet.KindEnumToJsonValue(readOkSheetKindEnum);
            if (obj is ReadOkSheetList.KindEnum readOkSheetListKindEnum)
                return ReadOkSheetList.KindEnumToJsonValue(readOkSheetListKindEnum);
            if (obj is ReadOkSheetPage.KindEnum readOkSheetPageKindEnum)
                return ReadOkSheetPage.KindEnumToJsonValue(readOkSheetPageKindEnum);
            if (obj is ReadOkUnitCatalogue.KindEnum readOkUnitCatalogueKindEnum)
                return ReadOkUnitCatalogue.KindEnumToJsonValue(readOkUnitCatalogueKindEnum);
            if (obj is ReadOkUnitTypeList.KindEnum readOkUnitTypeListKindEnum)
                return ReadOkUnitTypeList.KindEnumToJsonValue(readOkUnitTypeListKindEnum);
            if (obj is ReadOkVariationDraft.KindEnum readOkVariationDraftKindEnum)
                return ReadOkVariationDraft.KindEnumToJsonValue(readOkVariationDraftKindEnum);
            if (obj is ReadOkVariationList.KindEnum readOkVariationListKindEnum)
                return ReadOkVariationList.KindEnumToJsonValue(readOkVariationListKindEnum);
            if (obj is ReadOkVariationPreview.KindEnum readOkVariationPreviewKindEnum)
                return ReadOkVariationPreview.KindEnumToJsonValue(readOkVariationPreviewKindEnum);
            if (obj is ReadOkWbsNode.KindEnum readOkWbsNodeKindEnum)
                return ReadOkWbsNode.KindEnumToJsonValue(readOkWbsNodeKindEnum);
            // This is the last ReadOk branch. The ReadOutcome branches that follow cover the same
            // suffixes in the same order.
            if (obj is ReadOkWeatherAlerts.KindEnum readOkWeatherAlertsKindEnum)
                return ReadOkWeatherAlerts.KindEnumToJsonValue(readOkWeatherAlertsKindEnum);
            // ReadOutcome classes mirror the ReadOk list above, from ActivityPage to
            // WeatherAlerts. Each nests its own KindEnum with its own conversion method, so a
            // ReadOk value and a ReadOutcome value with the same suffix are matched by different
            // branches.
            if (obj is ReadOutcomeActivityPage.KindEnum readOutcomeActivityPageKindEnum)
                return ReadOutcomeActivityPage.KindEnumToJsonValue(readOutcomeActivityPageKindEnum);
            if (obj is ReadOutcomeAdvancePaymentList.KindEnum readOutcomeAdvancePaymentListKindEnum)
                return ReadOutcomeAdvancePaymentList.KindEnumToJsonValue(readOutcomeAdvancePaymentListKindEnum);
            if (obj is ReadOutcomeAlertList.KindEnum readOutcomeAlertListKindEnum)
                return ReadOutcomeAlertList.KindEnumToJsonValue(readOutcomeAlertListKindEnum);
            if (obj is ReadOutcomeAttachment.KindEnum readOutcomeAttachmentKindEnum)
                return ReadOutcomeAttachment.KindEnumToJsonValue(readOutcomeAttachmentKindEnum);
            if (obj is ReadOutcomeBoqLineList.KindEnum readOutcomeBoqLineListKindEnum)
                return ReadOutcomeBoqLineList.KindEnumToJsonValue(readOutcomeBoqLineListKindEnum);
            if (obj is ReadOutcomeBoqTotals.KindEnum readOutcomeBoqTotalsKindEnum)
                return ReadOutcomeBoqTotals.KindEnumToJsonValue(readOutcomeBoqTotalsKindEnum);
            if (obj is ReadOutcomeBuildingFloorList.KindEnum readOutcomeBuildingFloorListKindEnum)
                return ReadOutcomeBuildingFloorList.KindEnumToJsonValue(readOutcomeBuildingFloorListKindEnum);
            if (obj is ReadOutcomeCertificationTerms.KindEnum readOutcomeCertificationTermsKindEnum)
                return ReadOutcomeCertificationTerms.KindEnumToJsonValue(readOutcomeCertificationTermsKindEnum);
            if (obj is ReadOutcomeConsumptionRates.KindEnum readOutcomeConsumptionRatesKindEnum)
                return ReadOutcomeConsumptionRates.KindEnumToJsonValue(readOutcomeConsumptionRatesKindEnum);
            if (obj is ReadOutcomeCostBudget.KindEnum readOutcomeCostBudgetKindEnum)
                return ReadOutcomeCostBudget.KindEnumToJsonValue(readOutcomeCostBudgetKindEnum);
            if (obj is ReadOutcomeCostCategoryList.KindEnum readOutcomeCostCategoryListKindEnum)
                return ReadOutcomeCostCategoryList.KindEnumToJsonValue(readOutcomeCostCategoryListKindEnum);
            if (obj is ReadOutcomeCostExportJobList.KindEnum readOutcomeCostExportJobListKindEnum)
                return ReadOutcomeCostExportJobList.KindEnumToJsonValue(readOutcomeCostExportJobListKindEnum);
            if (obj is ReadOutcomeCostFloat.KindEnum readOutcomeCostFloatKindEnum)
                return ReadOutcomeCostFloat.KindEnumToJsonValue(readOutcomeCostFloatKindEnum);
            if (obj is ReadOutcomeCostLine.KindEnum readOutcomeCostLineKindEnum)
                return ReadOutcomeCostLine.KindEnumToJsonValue(readOutcomeCostLineKindEnum);
            if (obj is ReadOutcomeCostLineList.KindEnum readOutcomeCostLineListKindEnum)
                return ReadOutcomeCostLineList.KindEnumToJsonValue(readOutcomeCostLineListKindEnum);
            if (obj is ReadOutcomeCostLineThread.KindEnum readOutcomeCostLineThreadKindEnum)
                return ReadOutcomeCostLineThread.KindEnumToJsonValue(readOutcomeCostLineThreadKindEnum);
            if (obj is ReadOutcomeCostPlusContract.KindEnum readOutcomeCostPlusContractKindEnum)
                return ReadOutcomeCostPlusContract.KindEnumToJsonValue(readOutcomeCostPlusContractKindEnum);
            if (obj is ReadOutcomeCostPlusDashboard.KindEnum readOutcomeCostPlusDashboardKindEnum)
                return ReadOutcomeCostPlusDashboard.KindEnumToJsonValue(readOutcomeCostPlusDashboardKindEnum);
            if (obj is ReadOutcomeCostStatement.KindEnum readOutcomeCostStatementKindEnum)
                return ReadOutcomeCostStatement.KindEnumToJsonValue(readOutcomeCostStatementKindEnum);
            if (obj is ReadOutcomeCostStatementList.KindEnum readOutcomeCostStatementListKindEnum)
                return ReadOutcomeCostStatementList.KindEnumToJsonValue(readOutcomeCostStatementListKindEnum);
            // The ReadOutcomeCp classes are, like their ReadOk counterparts, separate from the
            // classes without the Cp prefix.
            if (obj is ReadOutcomeCpAnomalyList.KindEnum readOutcomeCpAnomalyListKindEnum)
                return ReadOutcomeCpAnomalyList.KindEnumToJsonValue(readOutcomeCpAnomalyListKindEnum);
            if (obj is ReadOutcomeCpDuplicateProbe.KindEnum readOutcomeCpDuplicateProbeKindEnum)
                return ReadOutcomeCpDuplicateProbe.KindEnumToJsonValue(readOutcomeCpDuplicateProbeKindEnum);
            if (obj is ReadOutcomeCpFinalAccount.KindEnum readOutcomeCpFinalAccountKindEnum)
                return ReadOutcomeCpFinalAccount.KindEnumToJsonValue(readOutcomeCpFinalAccountKindEnum);
            if (obj is ReadOutcomeCpVariationList.KindEnum readOutcomeCpVariationListKindEnum)
                return ReadOutcomeCpVariationList.KindEnumToJsonValue(readOutcomeCpVariationListKindEnum);
            if (obj is ReadOutcomeDailyLog.KindEnum readOutcomeDailyLogKindEnum)
                return ReadOutcomeDailyLog.KindEnumToJsonValue(readOutcomeDailyLogKindEnum);
            if (obj is ReadOutcomeDailyLogVocabulary.KindEnum readOutcomeDailyLogVocabularyKindEnum)
                return ReadOutcomeDailyLogVocabulary.KindEnumToJsonValue(readOutcomeDailyLogVocabularyKindEnum);
            if (obj is ReadOutcomeDashboard.KindEnum readOutcomeDashboardKindEnum)
                return ReadOutcomeDashboard.KindEnumToJsonValue(readOutcomeDashboardKindEnum);
            if (obj is ReadOutcomeExportJobList.KindEnum readOutcomeExportJobListKindEnum)
                return ReadOutcomeExportJobList.KindEnumToJsonValue(readOutcomeExportJobListKindEnum);
            if (obj is ReadOutcomeFinalAccount.KindEnum readOutcomeFinalAccountKindEnum)
                return ReadOutcomeFinalAccount.KindEnumToJsonValue(readOutcomeFinalAccountKindEnum);
            if (obj is ReadOutcomeFinalExportJobList.KindEnum readOutcomeFinalExportJobListKindEnum)
                return ReadOutcomeFinalExportJobList.KindEnumToJsonValue(readOutcomeFinalExportJobListKindEnum);
            if (obj is ReadOutcomeInboxPage.KindEnum readOutcomeInboxPageKindEnum)
                return ReadOutcomeInboxPage.KindEnumToJsonValue(readOutcomeInboxPageKindEnum);
            if (obj is ReadOutcomeIpcDetail.KindEnum readOutcomeIpcDetailKindEnum)
                return ReadOutcomeIpcDetail.KindEnumToJsonValue(readOutcomeIpcDetailKindEnum);
            if (obj is ReadOutcomeIpcReadiness.KindEnum readOutcomeIpcReadinessKindEnum)
                return ReadOutcomeIpcReadiness.KindEnumToJsonValue(readOutcomeIpcReadinessKindEnum);
            if (obj is ReadOutcomeIpcSummaryList.KindEnum readOutcomeIpcSummaryListKindEnum)
                return ReadOutcomeIpcSummaryList.KindEnumToJsonValue(readOutcomeIpcSummaryListKindEnum);
            if (obj is ReadOutcomeJournalEntryList.KindEnum readOutcomeJournalEntryListKindEnum)
                return ReadOutcomeJournalEntryList.KindEnumToJsonValue(readOutcomeJournalEntryListKindEnum);
            if (obj is ReadOutcomeMakeVsBuy.KindEnum readOutcomeMakeVsBuyKindEnum)
                return ReadOutcomeMakeVsBuy.KindEnumToJsonValue(readOutcomeMakeVsBuyKindEnum);
            if (obj is ReadOutcomeMaterialReconciliation.KindEnum readOutcomeMaterialReconciliationKindEnum)
                return ReadOutcomeMaterialReconciliation.KindEnumToJsonValue(readOutcomeMaterialReconciliationKindEnum);
            if (obj is ReadOutcomeMixDesign.KindEnum readOutcomeMixDesignKindEnum)
                return ReadOutcomeMixDesign.KindEnumToJsonValue(readOutcomeMixDesignKindEnum);
            if (obj is ReadOutcomeMixReference.KindEnum readOutcomeMixReferenceKindEnum)
                return ReadOutcomeMixReference.KindEnumToJsonValue(readOutcomeMixReferenceKindEnum);
            if (obj is ReadOutcomeMyWork.KindEnum readOutcomeMyWorkKindEnum)
                return ReadOutcomeMyWork.KindEnumToJsonValue(readOutcomeMyWorkKindEnum);
            if (obj is ReadOutcomeNotifyConfig.KindEnum readOutcomeNotifyConfigKindEnum)
                return ReadOutcomeNotifyConfig.KindEnumToJsonValue(readOutcomeNotifyConfigKindEnum);
            if (obj is ReadOutcomeNotifyDeviceList.KindEnum readOutcomeNotifyDeviceListKindEnum)
                return ReadOutcomeNotifyDeviceList.KindEnumToJsonValue(readOutcomeNotifyDeviceListKindEnum);
            if (obj is ReadOutcomeNotifyEventPage.KindEnum readOutcomeNotifyEventPageKindEnum)
                return ReadOutcomeNotifyEventPage.KindEnumToJsonValue(readOutcomeNotifyEventPageKindEnum);
            if (obj is ReadOutcomeNotifyPrefs.KindEnum readOutcomeNotifyPrefsKindEnum)
                return ReadOutcomeNotifyPrefs.KindEnumToJsonValue(readOutcomeNotifyPrefsKindEnum);
            if (obj is ReadOutcomeOnboarding.KindEnum readOutcomeOnboardingKindEnum)
                return ReadOutcomeOnboarding.KindEnumToJsonValue(readOutcomeOnboardingKindEnum);
            if (obj is ReadOutcomeOrg.KindEnum readOutcomeOrgKindEnum)
                return ReadOutcomeOrg.KindEnumToJsonValue(readOutcomeOrgKindEnum);
            if (obj is ReadOutcomePaymentLedger.KindEnum readOutcomePaymentLedgerKindEnum)
                return ReadOutcomePaymentLedger.KindEnumToJsonValue(readOutcomePaymentLedgerKindEnum);
            if (obj is ReadOutcomePieceworkList.KindEnum readOutcomePieceworkListKindEnum)
                return ReadOutcomePieceworkList.KindEnumToJsonValue(readOutcomePieceworkListKindEnum);
            if (obj is ReadOutcomePortfolio.KindEnum readOutcomePortfolioKindEnum)
                return ReadOutcomePortfolio.KindEnumToJsonValue(readOutcomePortfolioKindEnum);
            if (obj is ReadOutcomePricePointList.KindEnum readOutcomePricePointListKindEnum)
                return ReadOutcomePricePointList.KindEnumToJsonValue(readOutcomePricePointListKindEnum);
            if (obj is ReadOutcomePriceRowList.KindEnum readOutcomePriceRowListKindEnum)
                return ReadOutcomePriceRowList.KindEnumToJsonValue(readOutcomePriceRowListKindEnum);
            if (obj is ReadOutcomePriceSeed.KindEnum readOutcomePriceSeedKindEnum)
                return ReadOutcomePriceSeed.KindEnumToJsonValue(readOutcomePriceSeedKindEnum);
            if (obj is ReadOutcomePriceSuggestionList.KindEnum readOutcomePriceSuggestionListKindEnum)
                return ReadOutcomePriceSuggestionList.KindEnumToJsonValue(readOutcomePriceSuggestionListKindEnum);
            if (obj is ReadOutcomeProjectApprovalChain.KindEnum readOutcomeProjectApprovalChainKindEnum)
                return ReadOutcomeProjectApprovalChain.KindEnumToJsonValue(readOutcomeProjectApprovalChainKindEnum);
            if (obj is ReadOutcomeProjectClientList.KindEnum readOutcomeProjectClientListKindEnum)
                return ReadOutcomeProjectClientList.KindEnumToJsonValue(readOutcomeProjectClientListKindEnum);
            if (obj is ReadOutcomeProjectDeductionList.KindEnum readOutcomeProjectDeductionListKindEnum)
                return ReadOutcomeProjectDeductionList.KindEnumToJsonValue(readOutcomeProjectDeductionListKindEnum);
            // ReadOutcomeProjectDetail is one of several ProjectDetail-related classes, each
            // converted only through its own KindEnumToJsonValue method.
            if (obj is ReadOutcomeProjectDetail.KindEnum readOutcomeProjectDetailKindEnum)
                return ReadOutcomeProjectDetail.KindEnumToJsonValue(readOutcomeProjectDetailKindEnum);
            if (obj is ReadOutcomeProjectMembers.KindEnum readOutcomeProjectMembersKindEnum)
                return ReadOutcomeProjectMembers.KindEnumToJsonValue(readOutcomeProjectMembersKindEnum);
            if (obj is ReadOutcomeProjectSite.KindEnum readOutcomeProjectSiteKindEnum)
                return ReadOutcomeProjectSite.KindEnumToJsonValue(readOutcomeProjectSiteKindEnum);
            if (obj is ReadOutcomeProjectSummaryList.KindEnum readOutcomeProjectSummaryListKindEnum)
                return ReadOutcomeProjectSummaryList.KindEnumToJsonValue(readOutcomeProjectSummaryListKindEnum);
            if (obj is ReadOutcomeProjectTemplateList.KindEnum readOutcomeProjectTemplateListKindEnum)
                return ReadOutcomeProjectTemplateList.KindEnumToJsonValue(readOutcomeProjectTemplateListKindEnum);
            if (obj is ReadOutcomeProjectTerms.KindEnum readOutcomeProjectTermsKindEnum)
                return ReadOutcomeProjectTerms.KindEnumToJsonValue(readOutcomeProjectTermsKindEnum);
            if (obj is ReadOutcomeProjectTypeList.KindEnum readOutcomeProjectTypeListKindEnum)
                return ReadOutcomeProjectTypeList.KindEnumToJsonValue(readOutcomeProjectTypeListKindEnum);
            if (obj is ReadOutcomePushConfig.KindEnum readOutcomePushConfigKindEnum)
                return ReadOutcomePushConfig.KindEnumToJsonValue(readOutcomePushConfigKindEnum);
            if (obj is ReadOutcomeQueueItemList.KindEnum readOutcomeQueueItemListKindEnum)
                return ReadOutcomeQueueItemList.KindEnumToJsonValue(readOutcomeQueueItemListKindEnum);
            if (obj is ReadOutcomeRateAnalysis.KindEnum readOutcomeRateAnalysisKindEnum)
                return ReadOutcomeRateAnalysis.KindEnumToJsonValue(readOutcomeRateAnalysisKindEnum);
            if (obj is ReadOutcomeRateMixLines.KindEnum readOutcomeRateMixLinesKindEnum)
                return ReadOutcomeRateMixLines.KindEnumToJsonValue(readOutcomeRateMixLinesKindEnum);
            if (obj is ReadOutcomeRegionList.KindEnum readOutcomeRegionListKindEnum)
                return ReadOutcomeRegionList.KindEnumToJsonValue(readOutcomeRegionListKindEnum);
            if (obj is ReadOutcomeReport.KindEnum readOutcomeReportKindEnum)
                return ReadOutcomeReport.KindEnumToJsonValue(readOutcomeReportKindEnum);
            if (obj is ReadOutcomeSearchHitList.KindEnum readOutcomeSearchHitListKindEnum)
                return ReadOutcomeSearchHitList.KindEnumToJsonValue(readOutcomeSearchHitListKindEnum);
            if (obj is ReadOutcomeSettings.KindEnum readOutcomeSettingsKindEnum)
                return ReadOutcomeSettings.KindEnumToJsonValue(readOutcomeSettingsKindEnum);
            if (obj is ReadOutcomeSheet.KindEnum readOutcomeSheetKindEnum)
                return ReadOutcomeSheet.KindEnumToJsonValue(readOutcomeSheetKindEnum);
            if (obj is ReadOutcomeSheetList.KindEnum readOutcomeSheetListKindEnum)
                return ReadOutcomeSheetList.KindEnumToJsonValue(readOutcomeSheetListKindEnum);
            if (obj is ReadOutcomeSheetPage.KindEnum readOutcomeSheetPageKindEnum)
                return ReadOutcomeSheetPage.KindEnumToJsonValue(readOutcomeSheetPageKindEnum);
            if (obj is ReadOutcomeUnitCatalogue.KindEnum readOutcomeUnitCatalogueKindEnum)
                return ReadOutcomeUnitCatalogue.KindEnumToJsonValue(readOutcomeUnitCatalogueKindEnum);
            if (obj is ReadOutcomeUnitTypeList.KindEnum readOutcomeUnitTypeListKindEnum)
                return ReadOutcomeUnitTypeList.KindEnumToJsonValue(readOutcomeUnitTypeListKindEnum);
            if (obj is ReadOutcomeVariationDraft.KindEnum readOutcomeVariationDraftKindEnum)
                return ReadOutcomeVariationDraft.KindEnumToJsonValue(readOutcomeVariationDraftKindEnum);
            if (obj is ReadOutcomeVariationList.KindEnum readOutcomeVariationListKindEnum)
                return ReadOutcomeVariationList.KindEnumToJsonValue(readOutcomeVariationListKindEnum);
            if (obj is ReadOutcomeVariationPreview.KindEnum readOutcomeVariationPreviewKindEnum)
                return ReadOutcomeVariationPreview.KindEnumToJsonValue(readOutcomeVariationPreviewKindEnum);
            if (obj is ReadOutcomeWbsNode.KindEnum readOutcomeWbsNodeKindEnum)
                return ReadOutcomeWbsNode.KindEnumToJsonValue(readOutcomeWbsNodeKindEnum);
            // This is the last ReadOutcome branch. The top-level Readiness enums come next.
            if (obj is ReadOutcomeWeatherAlerts.KindEnum readOutcomeWeatherAlertsKindEnum)
                return ReadOutcomeWeatherAlerts.KindEnumToJsonValue(readOutcomeWeatherAlertsKindEnum);
            // ReadinessKey and ReadinessState are top-level enums with their own converter
            // classes.
            if (obj is ReadinessKey readinessKey)
                return ReadinessKeyValueConverter.ToJsonValue(readinessKey);
            if (obj is ReadinessState readinessState)
                return ReadinessStateValueConverter.ToJsonValue(readinessState);
            // RedeemCredentialResult.PurposeEnum is distinct from
            // CredentialLinkRequest.PurposeEnum above.
            if (obj is RedeemCredentialResult.PurposeEnum redeemCredentialResultPurposeEnum)
                return RedeemCredentialResult.PurposeEnumToJsonValue(redeemCredentialResultPurposeEnum);
            // ReportBlockKind is converted through ReportBlockKindValueConverter.
            if (obj is ReportBlockKind reportBlockKind)
                return ReportBlockKindValueConverter.ToJsonValue(reportBlockKind);
            // RetentionReleaseKind is a top-level enum. The WriteOk and WriteOutcome
            // RetentionRelease KindEnum types further down are separate nested enums.
            if (obj is RetentionReleaseKind retentionReleaseKind)
                return RetentionReleaseKindValueConverter.ToJsonValue(retentionReleaseKind);
            // SearchKind and SearchScope are two top-level enums, each with its own converter.
            if (obj is SearchKind searchKind)
                return SearchKindValueConverter.ToJsonValue(searchKind);
            if (obj is SearchScope searchScope)
                return SearchScopeValueConverter.ToJsonValue(searchScope);
            // SeatStatus is converted through SeatStatusValueConverter.
            if (obj is SeatStatus seatStatus)
                return SeatStatusValueConverter.ToJsonValue(seatStatus);
            // Settings declares five nested enums — density, numerals, calendar, duty separation
            // and duty rule — and each gets a branch calling its matching method on Settings.
            if (obj is Settings.DensityEnum settingsDensityEnum)
                return Settings.DensityEnumToJsonValue(settingsDensityEnum);
            if (obj is Settings.NumeralsEnum settingsNumeralsEnum)
                return Settings.NumeralsEnumToJsonValue(settingsNumeralsEnum);
            if (obj is Settings.CalendarEnum settingsCalendarEnum)
                return Settings.CalendarEnumToJsonValue(settingsCalendarEnum);
            if (obj is Settings.DutySeparationEnum settingsDutySeparationEnum)
                return Settings.DutySeparationEnumToJsonValue(settingsDutySeparationEnum);
            if (obj is Settings.DutyRuleEnum settingsDutyRuleEnum)
                return Settings.DutyRuleEnumToJsonValue(settingsDutyRuleEnum);
            // SettingsDraft repeats density, numerals, calendar and duty separation as its own
            // nested types. A Settings.DensityEnum value cannot match SettingsDraft.DensityEnum,
            // so both sets of branches are needed.
            if (obj is SettingsDraft.DensityEnum settingsDraftDensityEnum)
                return SettingsDraft.DensityEnumToJsonValue(settingsDraftDensityEnum);
            if (obj is SettingsDraft.NumeralsEnum settingsDraftNumeralsEnum)
                return SettingsDraft.NumeralsEnumToJsonValue(settingsDraftNumeralsEnum);
            if (obj is SettingsDraft.CalendarEnum settingsDraftCalendarEnum)
                return SettingsDraft.CalendarEnumToJsonValue(settingsDraftCalendarEnum);
            if (obj is SettingsDraft.DutySeparationEnum settingsDraftDutySeparationEnum)
                return SettingsDraft.DutySeparationEnumToJsonValue(settingsDraftDutySeparationEnum);
            // SharedDraft nests a TypeEnum, converted through TypeEnumToJsonValue on that class.
            if (obj is SharedDraft.TypeEnum sharedDraftTypeEnum)
                return SharedDraft.TypeEnumToJsonValue(sharedDraftTypeEnum);
            // SheetAction, SheetStageStep and SheetStatus are top-level enums with converter
            // classes. SheetDuties contributes two nested enums, mode and held.
            if (obj is SheetAction sheetAction)
                return SheetActionValueConverter.ToJsonValue(sheetAction);
            // SheetDuties.ModeEnum is unrelated to BoqAssignRequest.ModeEnum above.
            // SheetDuties.HeldEnum, in the next branch, is converted by its own method.
            if (obj is SheetDuties.ModeEnum sheetDutiesModeEnum)
                return SheetDuties.ModeEnumToJsonValue(sheetDutiesModeEnum);
            if (obj is SheetDuties.HeldEnum sheetDutiesHeldEnum)
                return SheetDuties.HeldEnumToJsonValue(sheetDutiesHeldEnum);
            if (obj is SheetStageStep sheetStageStep)
                return SheetStageStepValueConverter.ToJsonValue(sheetStageStep);
            if (obj is SheetStatus sheetStatus)
                return SheetStatusValueConverter.ToJsonValue(sheetStatus);
            // Eleven Spec classes follow: Spec, then Band, Chainage, Grade, Mark, Mix, Range,
            // Scale, Size, Slope and Spacing. Each nests a KindEnum and converts it through its
            // own class's method.
            if (obj is Spec.KindEnum specKindEnum)
                return Spec.KindEnumToJsonValue(specKindEnum);
            if (obj is SpecBand.KindEnum specBandKindEnum)
                return SpecBand.KindEnumToJsonValue(specBandKindEnum);
            if (obj is SpecChainage.KindEnum specChainageKindEnum)
                return SpecChainage.KindEnumToJsonValue(specChainageKindEnum);
            if (obj is SpecGrade.KindEnum specGradeKindEnum)
                return SpecGrade.KindEnumToJsonValue(specGradeKindEnum);
            if (obj is SpecMark.KindEnum specMarkKindEnum)
                return SpecMark.KindEnumToJsonValue(specMarkKindEnum);
            if (obj is SpecMix.KindEnum specMixKindEnum)
                return SpecMix.KindEnumToJsonValue(specMixKindEnum);
            if (obj is SpecRange.KindEnum specRangeKindEnum)
                return SpecRange.KindEnumToJsonValue(specRangeKindEnum);
            if (obj is SpecScale.KindEnum specScaleKindEnum)
                return SpecScale.KindEnumToJsonValue(specScaleKindEnum);
            if (obj is SpecSize.KindEnum specSizeKindEnum)
                return SpecSize.KindEnumToJsonValue(specSizeKindEnum);
            if (obj is SpecSlope.KindEnum specSlopeKindEnum)
                return SpecSlope.KindEnumToJsonValue(specSlopeKindEnum);
            if (obj is SpecSpacing.KindEnum specSpacingKindEnum)
                return SpecSpacing.KindEnumToJsonValue(specSpacingKindEnum);
            // StaffAuditEntry.OutcomeEnum is separate from the other OutcomeEnum types, such as
            // StudioDeletionHandled, SyncOpResult and VariationDecision.
            if (obj is StaffAuditEntry.OutcomeEnum staffAuditEntryOutcomeEnum)
                return StaffAuditEntry.OutcomeEnumToJsonValue(staffAuditEntryOutcomeEnum);
            // StaffRole and TenantRole, further down, are distinct top-level enums with separate
            // converters.
            if (obj is StaffRole staffRole)
                return StaffRoleValueConverter.ToJsonValue(staffRole);
            // The Studio-prefixed branches are all nested enums on their request or result
            // classes. StudioCreateOrgRequest contributes two of them: activation and months.
            if (obj is StudioContactRequest.SourceEnum studioContactRequestSourceEnum)
                return StudioContactRequest.SourceEnumToJsonValue(studioContactRequestSourceEnum);
            if (obj is StudioCreateOrgRequest.ActivationEnum studioCreateOrgRequestActivationEnum)
                return StudioCreateOrgRequest.ActivationEnumToJsonValue(studioCreateOrgRequestActivationEnum);
            // StudioCreateOrgRequest.MonthsEnum passes its converter result through ToString, with
            // no culture argument, like the other months branches.
            if (obj is StudioCreateOrgRequest.MonthsEnum studioCreateOrgRequestMonthsEnum)
                return StudioCreateOrgRequest.MonthsEnumToJsonValue(studioCreateOrgRequestMonthsEnum).ToString();
            if (obj is StudioDeletionHandled.OutcomeEnum studioDeletionHandledOutcomeEnum)
                return StudioDeletionHandled.OutcomeEnumToJsonValue(studioDeletionHandledOutcomeEnum);
            if (obj is StudioDeletionRequest.SourceEnum studioDeletionRequestSourceEnum)
                return StudioDeletionRequest.SourceEnumToJsonValue(studioDeletionRequestSourceEnum);
            // StudioPaymentCode.MonthsEnum is another branch whose converter output goes through
            // ToString before being returned.
            if (obj is StudioPaymentCode.MonthsEnum studioPaymentCodeMonthsEnum)
                return StudioPaymentCode.MonthsEnumToJsonValue(studioPaymentCodeMonthsEnum).ToString();
            if (obj is StudioPaymentOffsetRequest.KindEnum studioPaymentOffsetRequestKindEnum)
                return StudioPaymentOffsetRequest.KindEnumToJsonValue(studioPaymentOffsetRequestKindEnum);
            // SubscriptionStatus is converted through its own converter class.
            if (obj is SubscriptionStatus subscriptionStatus)
                return SubscriptionStatusValueConverter.ToJsonValue(subscriptionStatus);
            // SyncChange.EntityEnum and SyncOpResult.OutcomeEnum are nested. SyncOpKind, between
            // them, is a top-level enum with a converter class.
            if (obj is SyncChange.EntityEnum syncChangeEntityEnum)
                return SyncChange.EntityEnumToJsonValue(syncChangeEntityEnum);
            if (obj is SyncOpKind syncOpKind)
                return SyncOpKindValueConverter.ToJsonValue(syncOpKind);
            if (obj is SyncOpResult.OutcomeEnum syncOpResultOutcomeEnum)
                return SyncOpResult.OutcomeEnumToJsonValue(syncOpResultOutcomeEnum);
            // TenantRole is converted through TenantRoleValueConverter.
            if (obj is TenantRole tenantRole)
                return TenantRoleValueConverter.ToJsonValue(tenantRole);
            // TokenPair.TokenTypeEnum is matched separately from NotifyAccess.TokenTypeEnum above.
            if (obj is TokenPair.TokenTypeEnum tokenPairTokenTypeEnum)
                return TokenPair.TokenTypeEnumToJsonValue(tokenPairTokenTypeEnum);
            // Tone and Unit are top-level enums converted by their own converter classes.
            if (obj is Tone tone)
                return ToneValueConverter.ToJsonValue(tone);
            if (obj is Unit unit)
                return UnitValueConverter.ToJsonValue(unit);
            // VariationDecision.OutcomeEnum is nested. VariationKind, VariationReason and
            // VariationStatus, which follow, are top-level enums with converter classes.
            if (obj is VariationDecision.OutcomeEnum variationDecisionOutcomeEnum)
                return VariationDecision.OutcomeEnumToJsonValue(variationDecisionOutcomeEnum);
            if (obj is VariationKind variationKind)
                return VariationKindValueConverter.ToJsonValue(variationKind);
            if (obj is VariationReason variationReason)
                return VariationReasonValueConverter.ToJsonValue(variationReason);
            if (obj is VariationStatus variationStatus)
                return VariationStatusValueConverter.ToJsonValue(variationStatus);
            // WbsAllocation declares two nested enums, source and verdict, each with its own
            // method.
            if (obj is WbsAllocation.SourceEnum wbsAllocationSourceEnum)
                return WbsAllocation.SourceEnumToJsonValue(wbsAllocationSourceEnum);
            if (obj is WbsAllocation.VerdictEnum wbsAllocationVerdictEnum)
                return WbsAllocation.VerdictEnumToJsonValue(wbsAllocationVerdictEnum);
            // The Weather group mixes shapes. WeatherAlertType and WeatherFeedState use converter
            // classes. WeatherAlerts.SourceEnum and WeatherTarget's two enums are nested.
            if (obj is WeatherAlertType weatherAlertType)
                return WeatherAlertTypeValueConverter.ToJsonValue(weatherAlertType);
            if (obj is WeatherAlerts.SourceEnum weatherAlertsSourceEnum)
                return WeatherAlerts.SourceEnumToJsonValue(weatherAlertsSourceEnum);
            if (obj is WeatherFeedState weatherFeedState)
                return WeatherFeedStateValueConverter.ToJsonValue(weatherFeedState);
            // WeatherTarget has both a source and a screen enum, handled in adjacent branches by
            // separate methods on WeatherTarget.
            if (obj is WeatherTarget.SourceEnum weatherTargetSourceEnum)
                return WeatherTarget.SourceEnumToJsonValue(weatherTargetSourceEnum);
            if (obj is WeatherTarget.ScreenEnum weatherTargetScreenEnum)
                return WeatherTarget.ScreenEnumToJsonValue(weatherTargetScreenEnum);
            // WorkKind and WorkflowKind are separate top-level enums with separate converters.
            if (obj is WorkKind workKind)
                return WorkKindValueConverter.ToJsonValue(workKind);
            // WorkflowConfig.VarVersionEnum is the last branch that passes its converter result
            // through ToString, again with no culture argument.
            if (obj is WorkflowConfig.VarVersionEnum workflowConfigVarVersionEnum)
                return WorkflowConfig.VarVersionEnumToJsonValue(workflowConfigVarVersionEnum).ToString();
            if (obj is WorkflowKind workflowKind)
                return WorkflowKindValueConverter.ToJsonValue(workflowKind);
            // WorkflowStep.KeyEnum is converted through KeyEnumToJsonValue on WorkflowStep.
            if (obj is WorkflowStep.KeyEnum workflowStepKeyEnum)
                return WorkflowStep.KeyEnumToJsonValue(workflowStepKeyEnum);
            // The write-result classes start here. WriteBlocked, WriteDenied, WriteFailed and
            // WriteLocked each nest a KindEnum converted by their own class's method.
            if (obj is WriteBlocked.KindEnum writeBlockedKindEnum)
                return WriteBlocked.KindEnumToJsonValue(writeBlockedKindEnum);
            if (obj is WriteDenied.KindEnum writeDeniedKindEnum)
                return WriteDenied.KindEnumToJsonValue(writeDeniedKindEnum);
            if (obj is WriteFailed.KindEnum writeFailedKindEnum)
                return WriteFailed.KindEnumToJsonValue(writeFailedKindEnum);
            if (obj is WriteLocked.KindEnum writeLockedKindEnum)
                return WriteLocked.KindEnumToJsonValue(writeLockedKindEnum);
            // A run of WriteOk classes follows, from AdvancePaymentList to Workflow. Each nests
            // its own KindEnum, distinct from the ReadOk enums with similar suffixes, and each has
            // its own branch.
            if (obj is WriteOkAdvancePaymentList.KindEnum writeOkAdvancePaymentListKindEnum)
                return WriteOkAdvancePaymentList.KindEnumToJsonValue(writeOkAdvancePaymentListKindEnum);
            if (obj is WriteOkAttachment.KindEnum writeOkAttachmentKindEnum)
                return WriteOkAttachment.KindEnumToJsonValue(writeOkAttachmentKindEnum);
            if (obj is WriteOkBoqLine.KindEnum writeOkBoqLineKindEnum)
                return WriteOkBoqLine.KindEnumToJsonValue(writeOkBoqLineKindEnum);
            if (obj is WriteOkBoqLineList.KindEnum writeOkBoqLineListKindEnum)
                return WriteOkBoqLineList.KindEnumToJsonValue(writeOkBoqLineListKindEnum);
            if (obj is WriteOkBuildingFloor.KindEnum writeOkBuildingFloorKindEnum)
                return WriteOkBuildingFloor.KindEnumToJsonValue(writeOkBuildingFloorKindEnum);
            if (obj is WriteOkConsumptionRates.KindEnum writeOkConsumptionRatesKindEnum)
                return WriteOkConsumptionRates.KindEnumToJsonValue(writeOkConsumptionRatesKindEnum);
            if (obj is WriteOkCostBudget.KindEnum writeOkCostBudgetKindEnum)
                return WriteOkCostBudget.KindEnumToJsonValue(writeOkCostBudgetKindEnum);
            if (obj is WriteOkCostCategoryList.KindEnum writeOkCostCategoryListKindEnum)
                return WriteOkCostCategoryList.KindEnumToJsonValue(writeOkCostCategoryListKindEnum);
            if (obj is WriteOkCostExportJob.KindEnum writeOkCostExportJobKindEnum)
                return WriteOkCostExportJob.KindEnumToJsonValue(writeOkCostExportJobKindEnum);
            if (obj is WriteOkCostFloat.KindEnum writeOkCostFloatKindEnum)
                return WriteOkCostFloat.KindEnumToJsonValue(writeOkCostFloatKindEnum);
            if (obj is WriteOkCostLine.KindEnum writeOkCostLineKindEnum)
                return WriteOkCostLine.KindEnumToJsonValue(writeOkCostLineKindEnum);
            if (obj is WriteOkCostPlusContract.KindEnum writeOkCostPlusContractKindEnum)
                return WriteOkCostPlusContract.KindEnumToJsonValue(writeOkCostPlusContractKindEnum);
            if (obj is WriteOkCostStatement.KindEnum writeOkCostStatementKindEnum)
                return WriteOkCostStatement.KindEnumToJsonValue(writeOkCostStatementKindEnum);
            if (obj is WriteOkCpAnomaly.KindEnum writeOkCpAnomalyKindEnum)
                return WriteOkCpAnomaly.KindEnumToJsonValue(writeOkCpAnomalyKindEnum);
            if (obj is WriteOkCpFinalAccount.KindEnum writeOkCpFinalAccountKindEnum)
                return WriteOkCpFinalAccount.KindEnumToJsonValue(writeOkCpFinalAccountKindEnum);
            if (obj is WriteOkCpImportResult.KindEnum writeOkCpImportResultKindEnum)
                return WriteOkCpImportResult.KindEnumToJsonValue(writeOkCpImportResultKindEnum);
            if (obj is WriteOkCpVariation.KindEnum writeOkCpVariationKindEnum)
                return WriteOkCpVariation.KindEnumToJsonValue(writeOkCpVariationKindEnum);
            if (obj is WriteOkDailyLog.KindEnum writeOkDailyLogKindEnum)
                return WriteOkDailyLog.KindEnumToJsonValue(writeOkDailyLogKindEnum);
            if (obj is WriteOkExportJob.KindEnum writeOkExportJobKindEnum)
                return WriteOkExportJob.KindEnumToJsonValue(writeOkExportJobKindEnum);
            if (obj is WriteOkFinalAccount.KindEnum writeOkFinalAccountKindEnum)
                return WriteOkFinalAccount.KindEnumToJsonValue(writeOkFinalAccountKindEnum);
            if (obj is WriteOkFinalExportJob.KindEnum writeOkFinalExportJobKindEnum)
                return WriteOkFinalExportJob.KindEnumToJsonValue(writeOkFinalExportJobKindEnum);
            if (obj is WriteOkIpcDetail.KindEnum writeOkIpcDetailKindEnum)
                return WriteOkIpcDetail.KindEnumToJsonValue(writeOkIpcDetailKindEnum);
            if (obj is WriteOkIpcSummary.KindEnum writeOkIpcSummaryKindEnum)
                return WriteOkIpcSummary.KindEnumToJsonValue(writeOkIpcSummaryKindEnum);
            if (obj is WriteOkJournalEntry.KindEnum writeOkJournalEntryKindEnum)
                return WriteOkJournalEntry.KindEnumToJsonValue(writeOkJournalEntryKindEnum);
            if (obj is WriteOkNotifyDevice.KindEnum writeOkNotifyDeviceKindEnum)
                return WriteOkNotifyDevice.KindEnumToJsonValue(writeOkNotifyDeviceKindEnum);
            if (obj is WriteOkNotifyPrefs.KindEnum writeOkNotifyPrefsKindEnum)
                return WriteOkNotifyPrefs.KindEnumToJsonValue(writeOkNotifyPrefsKindEnum);
            if (obj is WriteOkNotifyTestResult.KindEnum writeOkNotifyTestResultKindEnum)
                return WriteOkNotifyTestResult.KindEnumToJsonValue(writeOkNotifyTestResultKindEnum);
            // WriteOkNull is a class name like any other here. Its nested KindEnum is matched and
            // converted just like its neighbours.
            if (obj is WriteOkNull.KindEnum writeOkNullKindEnum)
                return WriteOkNull.KindEnumToJsonValue(writeOkNullKindEnum);
            if (obj is WriteOkOnboarding.KindEnum writeOkOnboardingKindEnum)
                return WriteOkOnboarding.KindEnumToJsonValue(writeOkOnboardingKindEnum);
            if (obj is WriteOkPayment.KindEnum writeOkPaymentKindEnum)
                return WriteOkPayment.KindEnumToJsonValue(writeOkPaymentKindEnum);
            if (obj is WriteOkPerson.KindEnum writeOkPersonKindEnum)
                return WriteOkPerson.KindEnumToJsonValue(writeOkPersonKindEnum);
            if (obj is WriteOkPieceworkAgreement.KindEnum writeOkPieceworkAgreementKindEnum)
                return WriteOkPieceworkAgreement.KindEnumToJsonValue(writeOkPieceworkAgreementKindEnum);
            if (obj is WriteOkPriceRow.KindEnum writeOkPriceRowKindEnum)
                return WriteOkPriceRow.KindEnumToJsonValue(writeOkPriceRowKindEnum);
            if (obj is WriteOkPriceRowList.KindEnum writeOkPriceRowListKindEnum)
                return WriteOkPriceRowList.KindEnumToJsonValue(writeOkPriceRowListKindEnum);
            if (obj is WriteOkProjectApprovalChain.KindEnum writeOkProjectApprovalChainKindEnum)
                return WriteOkProjectApprovalChain.KindEnumToJsonValue(writeOkProjectApprovalChainKindEnum);
            if (obj is WriteOkProjectClient.KindEnum writeOkProjectClientKindEnum)
                return WriteOkProjectClient.KindEnumToJsonValue(writeOkProjectClientKindEnum);
            if (obj is WriteOkProjectClientInvited.KindEnum writeOkProjectClientInvitedKindEnum)
                return WriteOkProjectClientInvited.KindEnumToJsonValue(writeOkProjectClientInvitedKindEnum);
            if (obj is WriteOkProjectDeductionList.KindEnum writeOkProjectDeductionListKindEnum)
                return WriteOkProjectDeductionList.KindEnumToJsonValue(writeOkProjectDeductionListKindEnum);
            if (obj is WriteOkProjectDetail.KindEnum writeOkProjectDetailKindEnum)
                return WriteOkProjectDetail.KindEnumToJsonValue(writeOkProjectDetailKindEnum);
            if (obj is WriteOkProjectMembers.KindEnum writeOkProjectMembersKindEnum)
                return WriteOkProjectMembers.KindEnumToJsonValue(writeOkProjectMembersKindEnum);
            if (obj is WriteOkProjectSite.KindEnum writeOkProjectSiteKindEnum)
                return WriteOkProjectSite.KindEnumToJsonValue(writeOkProjectSiteKindEnum);
            if (obj is WriteOkProjectTerms.KindEnum writeOkProjectTermsKindEnum)
                return WriteOkProjectTerms.KindEnumToJsonValue(writeOkProjectTermsKindEnum);
            if (obj is WriteOkPushRegistration.KindEnum writeOkPushRegistrationKindEnum)
                return WriteOkPushRegistration.KindEnumToJsonValue(writeOkPushRegistrationKindEnum);
            if (obj is WriteOkQueueItem.KindEnum writeOkQueueItemKindEnum)
                return WriteOkQueueItem.KindEnumToJsonValue(writeOkQueueItemKindEnum);
            if (obj is WriteOkRateAnalysis.KindEnum writeOkRateAnalysisKindEnum)
                return WriteOkRateAnalysis.KindEnumToJsonValue(writeOkRateAnalysisKindEnum);
            if (obj is WriteOkRetentionRelease.KindEnum writeOkRetentionReleaseKindEnum)
                return WriteOkRetentionRelease.KindEnumToJsonValue(writeOkRetentionReleaseKindEnum);
            if (obj is WriteOkSeatAssignment.KindEnum writeOkSeatAssignmentKindEnum)
                return WriteOkSeatAssignment.KindEnumToJsonValue(writeOkSeatAssignmentKindEnum);
            if (obj is WriteOkSettings.KindEnum writeOkSettingsKindEnum)
                return WriteOkSettings.KindEnumToJsonValue(writeOkSettingsKindEnum);
            if (obj is WriteOkSheet.KindEnum writeOkSheetKindEnum)
                return WriteOkSheet.KindEnumToJsonValue(writeOkSheetKindEnum);
            if (obj is WriteOkUnitTypeList.KindEnum writeOkUnitTypeListKindEnum)
                return WriteOkUnitTypeList.KindEnumToJsonValue(writeOkUnitTypeListKindEnum);
            if (obj is WriteOkVariation.KindEnum writeOkVariationKindEnum)
                return WriteOkVariation.KindEnumToJsonValue(writeOkVariationKindEnum);
            if (obj is WriteOkWbsNode.KindEnum writeOkWbsNodeKindEnum)
                return WriteOkWbsNode.KindEnumToJsonValue(writeOkWbsNodeKindEnum);
            if (obj is WriteOkWeatherAlerts.KindEnum writeOkWeatherAlertsKindEnum)
                return WriteOkWeatherAlerts.KindEnumToJsonValue(writeOkWeatherAlertsKindEnum);
            // This is the last WriteOk branch. The WriteOutcome branches that follow cover the
            // same suffixes in the same order.
            if (obj is WriteOkWorkflow.KindEnum writeOkWorkflowKindEnum)
                return WriteOkWorkflow.KindEnumToJsonValue(writeOkWorkflowKindEnum);
            // The WriteOutcome classes mirror the WriteOk list above. Each nested KindEnum is a
            // separate type with its own conversion method.
            if (obj is WriteOutcomeAdvancePaymentList.KindEnum writeOutcomeAdvancePaymentListKindEnum)
                return WriteOutcomeAdvancePaymentList.KindEnumToJsonValue(writeOutcomeAdvancePaymentListKindEnum);
            if (obj is WriteOutcomeAttachment.KindEnum writeOutcomeAttachmentKindEnum)
                return WriteOutcomeAttachment.KindEnumToJsonValue(writeOutcomeAttachmentKindEnum);
            if (obj is WriteOutcomeBoqLine.KindEnum writeOutcomeBoqLineKindEnum)
                return WriteOutcomeBoqLine.KindEnumToJsonValue(writeOutcomeBoqLineKindEnum);
            if (obj is WriteOutcomeBoqLineList.KindEnum writeOutcomeBoqLineListKindEnum)
                return WriteOutcomeBoqLineList.KindEnumToJsonValue(writeOutcomeBoqLineListKindEnum);
            if (obj is WriteOutcomeBuildingFloor.KindEnum writeOutcomeBuildingFloorKindEnum)
                return WriteOutcomeBuildingFloor.KindEnumToJsonValue(writeOutcomeBuildingFloorKindEnum);
            if (obj is WriteOutcomeConsumptionRates.KindEnum writeOutcomeConsumptionRatesKindEnum)
                return WriteOutcomeConsumptionRates.KindEnumToJsonValue(writeOutcomeConsumptionRatesKindEnum);
            if (obj is WriteOutcomeCostBudget.KindEnum writeOutcomeCostBudgetKindEnum)
                return WriteOutcomeCostBudget.KindEnumToJsonValue(writeOutcomeCostBudgetKindEnum);
            if (obj is WriteOutcomeCostCategoryList.KindEnum writeOutcomeCostCategoryListKindEnum)
                return WriteOutcomeCostCategoryList.KindEnumToJsonValue(writeOutcomeCostCategoryListKindEnum);
            if (obj is WriteOutcomeCostExportJob.KindEnum writeOutcomeCostExportJobKindEnum)
                return WriteOutcomeCostExportJob.KindEnumToJsonValue(writeOutcomeCostExportJobKindEnum);
            if (obj is WriteOutcomeCostFloat.KindEnum writeOutcomeCostFloatKindEnum)
                return WriteOutcomeCostFloat.KindEnumToJsonValue(writeOutcomeCostFloatKindEnum);
            if (obj is WriteOutcomeCostLine.KindEnum writeOutcomeCostLineKindEnum)
                return WriteOutcomeCostLine.KindEnumToJsonValue(writeOutcomeCostLineKindEnum);
            if (obj is WriteOutcomeCostPlusContract.KindEnum writeOutcomeCostPlusContractKindEnum)
                return WriteOutcomeCostPlusContract.KindEnumToJsonValue(writeOutcomeCostPlusContractKindEnum);
            if (obj is WriteOutcomeCostStatement.KindEnum writeOutcomeCostStatementKindEnum)
                return WriteOutcomeCostStatement.KindEnumToJsonValue(writeOutcomeCostStatementKindEnum);
            if (obj is WriteOutcomeCpAnomaly.KindEnum writeOutcomeCpAnomalyKindEnum)
                return WriteOutcomeCpAnomaly.KindEnumToJsonValue(writeOutcomeCpAnomalyKindEnum);
            if (obj is WriteOutcomeCpFinalAccount.KindEnum writeOutcomeCpFinalAccountKindEnum)
                return WriteOutcomeCpFinalAccount.KindEnumToJsonValue(writeOutcomeCpFinalAccountKindEnum);
            if (obj is WriteOutcomeCpImportResult.KindEnum writeOutcomeCpImportResultKindEnum)
                return WriteOutcomeCpImportResult.KindEnumToJsonValue(writeOutcomeCpImportResultKindEnum);
            if (obj is WriteOutcomeCpVariation.KindEnum writeOutcomeCpVariationKindEnum)
                return WriteOutcomeCpVariation.KindEnumToJsonValue(writeOutcomeCpVariationKindEnum);
            if (obj is WriteOutcomeDailyLog.KindEnum writeOutcomeDailyLogKindEnum)
                return WriteOutcomeDailyLog.KindEnumToJsonValue(writeOutcomeDailyLogKindEnum);
            if (obj is WriteOutcomeExportJob.KindEnum writeOutcomeExportJobKindEnum)
                return WriteOutcomeExportJob.KindEnumToJsonValue(writeOutcomeExportJobKindEnum);
            if (obj is WriteOutcomeFinalAccount.KindEnum writeOutcomeFinalAccountKindEnum)
                return WriteOutcomeFinalAccount.KindEnumToJsonValue(writeOutcomeFinalAccountKindEnum);
            if (obj is WriteOutcomeFinalExportJob.KindEnum writeOutcomeFinalExportJobKindEnum)
                return WriteOutcomeFinalExportJob.KindEnumToJsonValue(writeOutcomeFinalExportJobKindEnum);
            if (obj is WriteOutcomeIpcDetail.KindEnum writeOutcomeIpcDetailKindEnum)
                return WriteOutcomeIpcDetail.KindEnumToJsonValue(writeOutcomeIpcDetailKindEnum);
            if (obj is WriteOutcomeIpcSummary.KindEnum writeOutcomeIpcSummaryKindEnum)
                return WriteOutcomeIpcSummary.KindEnumToJsonValue(writeOutcomeIpcSummaryKindEnum);
            if (obj is WriteOutcomeJournalEntry.KindEnum writeOutcomeJournalEntryKindEnum)
                return WriteOutcomeJournalEntry.KindEnumToJsonValue(writeOutcomeJournalEntryKindEnum);
            if (obj is WriteOutcomeNotifyDevice.KindEnum writeOutcomeNotifyDeviceKindEnum)
                return WriteOutcomeNotifyDevice.KindEnumToJsonValue(writeOutcomeNotifyDeviceKindEnum);
            if (obj is WriteOutcomeNotifyPrefs.KindEnum writeOutcomeNotifyPrefsKindEnum)
                return WriteOutcomeNotifyPrefs.KindEnumToJsonValue(writeOutcomeNotifyPrefsKindEnum);
            if (obj is WriteOutcomeNotifyTestResult.KindEnum writeOutcomeNotifyTestResultKindEnum)
                return WriteOutcomeNotifyTestResult.KindEnumToJsonValue(writeOutcomeNotifyTestResultKindEnum);
            // WriteOutcomeNull.KindEnum is converted through its own class's method, separately
            // from WriteOkNull.KindEnum.
            if (obj is WriteOutcomeNull.KindEnum writeOutcomeNullKindEnum)
                return WriteOutcomeNull.KindEnumToJsonValue(writeOutcomeNullKindEnum);
            if (obj is WriteOutcomeOnboarding.KindEnum writeOutcomeOnboardingKindEnum)
                return WriteOutcomeOnboarding.KindEnumToJsonValue(writeOutcomeOnboardingKindEnum);
            if (obj is WriteOutcomePayment.KindEnum writeOutcomePaymentKindEnum)
                return WriteOutcomePayment.KindEnumToJsonValue(writeOutcomePaymentKindEnum);
            if (obj is WriteOutcomePerson.KindEnum writeOutcomePersonKindEnum)
                return WriteOutcomePerson.KindEnumToJsonValue(writeOutcomePersonKindEnum);
            if (obj is WriteOutcomePieceworkAgreement.KindEnum writeOutcomePieceworkAgreementKindEnum)
                return WriteOutcomePieceworkAgreement.KindEnumToJsonValue(writeOutcomePieceworkAgreementKindEnum);
            if (obj is WriteOutcomePriceRow.KindEnum writeOutcomePriceRowKindEnum)
                return WriteOutcomePriceRow.KindEnumToJsonValue(writeOutcomePriceRowKindEnum);
            if (obj is WriteOutcomePriceRowList.KindEnum writeOutcomePriceRowListKindEnum)
                return WriteOutcomePriceRowList.KindEnumToJsonValue(writeOutcomePriceRowListKindEnum);
            if (obj is WriteOutcomeProjectApprovalChain.KindEnum writeOutcomeProjectApprovalChainKindEnum)
                return WriteOutcomeProjectApprovalChain.KindEnumToJsonValue(writeOutcomeProjectApprovalChainKindEnum);
            if (obj is WriteOutcomeProjectClient.KindEnum writeOutcomeProjectClientKindEnum)
                return WriteOutcomeProjectClient.KindEnumToJsonValue(writeOutcomeProjectClientKindEnum);
            if (obj is WriteOutcomeProjectClientInvited.KindEnum writeOutcomeProjectClientInvitedKindEnum)
                return WriteOutcomeProjectClientInvited.KindEnumToJsonValue(writeOutcomeProjectClientInvitedKindEnum);
            if (obj is WriteOutcomeProjectDeductionList.KindEnum writeOutcomeProjectDeductionListKindEnum)
                return WriteOutcomeProjectDeductionList.KindEnumToJsonValue(writeOutcomeProjectDeductionListKindEnum);
            if (obj is WriteOutcomeProjectDetail.KindEnum writeOutcomeProjectDetailKindEnum)
                return WriteOutcomeProjectDetail.KindEnumToJsonValue(writeOutcomeProjectDetailKindEnum);
            if (obj is WriteOutcomeProjectMembers.KindEnum writeOutcomeProjectMembersKindEnum)
                return WriteOutcomeProjectMembers.KindEnumToJsonValue(writeOutcomeProjectMembersKindEnum);
            if (obj is WriteOutcomeProjectSite.KindEnum writeOutcomeProjectSiteKindEnum)
                return WriteOutcomeProjectSite.KindEnumToJsonValue(writeOutcomeProjectSiteKindEnum);
            if (obj is WriteOutcomeProjectTerms.KindEnum writeOutcomeProjectTermsKindEnum)
                return WriteOutcomeProjectTerms.KindEnumToJsonValue(writeOutcomeProjectTermsKindEnum);
            if (obj is WriteOutcomePushRegistration.KindEnum writeOutcomePushRegistrationKindEnum)
                return WriteOutcomePushRegistration.KindEnumToJsonValue(writeOutcomePushRegistrationKindEnum);
            if (obj is WriteOutcomeQueueItem.KindEnum writeOutcomeQueueItemKindEnum)
                return WriteOutcomeQueueItem.KindEnumToJsonValue(writeOutcomeQueueItemKindEnum);
            if (obj is WriteOutcomeRateAnalysis.KindEnum writeOutcomeRateAnalysisKindEnum)
                return WriteOutcomeRateAnalysis.KindEnumToJsonValue(writeOutcomeRateAnalysisKindEnum);
            if (obj is WriteOutcomeRetentionRelease.KindEnum writeOutcomeRetentionReleaseKindEnum)
                return WriteOutcomeRetentionRelease.KindEnumToJsonValue(writeOutcomeRetentionReleaseKindEnum);
            if (obj is WriteOutcomeSeatAssignment.KindEnum writeOutcomeSeatAssignmentKindEnum)
                return WriteOutcomeSeatAssignment.KindEnumToJsonValue(writeOutcomeSeatAssignmentKindEnum);
            if (obj is WriteOutcomeSettings.KindEnum writeOutcomeSettingsKindEnum)
                return WriteOutcomeSettings.KindEnumToJsonValue(writeOutcomeSettingsKindEnum);
            if (obj is WriteOutcomeSheet.KindEnum writeOutcomeSheetKindEnum)
                return WriteOutcomeSheet.KindEnumToJsonValue(writeOutcomeSheetKindEnum);
            if (obj is WriteOutcomeUnitTypeList.KindEnum writeOutcomeUnitTypeListKindEnum)
                return WriteOutcomeUnitTypeList.KindEnumToJsonValue(writeOutcomeUnitTypeListKindEnum);
            if (obj is WriteOutcomeVariation.KindEnum writeOutcomeVariationKindEnum)
                return WriteOutcomeVariation.KindEnumToJsonValue(writeOutcomeVariationKindEnum);
            if (obj is WriteOutcomeWbsNode.KindEnum writeOutcomeWbsNodeKindEnum)
                return WriteOutcomeWbsNode.KindEnumToJsonValue(writeOutcomeWbsNodeKindEnum);
            if (obj is WriteOutcomeWeatherAlerts.KindEnum writeOutcomeWeatherAlertsKindEnum)
                return WriteOutcomeWeatherAlerts.KindEnumToJsonValue(writeOutcomeWeatherAlertsKindEnum);
            if (obj is WriteOutcomeWorkflow.KindEnum writeOutcomeWorkflowKindEnum)
                return WriteOutcomeWorkflow.KindEnumToJsonValue(writeOutcomeWorkflowKindEnum);
            // WriteQueued.KindEnum is the last enum branch. A value that reaches the collection
            // test below has been checked against every earlier pattern without a match, and an
            // enum type not listed above falls through to the fallback.
            if (obj is WriteQueued.KindEnum writeQueuedKindEnum)
                return WriteQueued.KindEnumToJsonValue(writeQueuedKindEnum);
            // This branch is reached only when no scalar or enum pattern matched. Arrays, List<T>
            // and other types that implement the non-generic ICollection are flattened here.
            // String does not implement ICollection, so text goes to the fallback whole instead of
            // being split into characters. A type that implements only IEnumerable or the generic
            // ICollection<T> skips this branch too. Convert.ToString then gives its ToString
            // result, which is the type name unless ToString is overridden.
            if (obj is System.Collections.ICollection collection)
            {
                // Each element's text is collected first, so string.Join can put commas only
                // between entries. An empty collection gives an empty string, and a single element
                // gives its text with no comma.
                List<string> entries = new List<string>();
                // Each element goes through a recursive call that passes only the element, so
                // DateTime, DateTimeOffset and DateOnly elements use the default "o" even when the
                // caller supplied another format. Booleans and listed enums inside the collection
                // get the same text as on their own. A nested collection is flattened into the
                // same list: a list holding {1, 2} and then 3 gives "1,2,3". A null element gives
                // an empty entry, so {1, null, 2} gives "1,,2".
                foreach (var entry in collection)
                    entries.Add(ParameterToString(entry));
                // The separator is a bare comma, with no spaces and no escaping of commas inside
                // entries. The entries "a,b" and "c" join to "a,b,c". A dictionary enumerates as
                // key/value pairs, each formatted by the fallback as "[key, value]".
                return string.Join(",", entries);
            }

            // This is the final fallback for numbers, strings, Guids, unlisted enums and null. The
            // invariant culture gives the same output on every machine: the double 1234.5 becomes
            // "1234.5" even where the current culture would write "1234,5", and the decimal 2.50m
            // keeps its scale as "2.50". Strings come back unchanged. An unlisted enum gives its
            // member name, not a wire value. Convert.ToString returns an empty string for null, so
            // a null argument gives "" and does not throw.
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }
    }
}
