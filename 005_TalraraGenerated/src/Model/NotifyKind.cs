/*
 * Sixteen notification kinds numbered 1 to 16, with no zero member, so default(NotifyKind) has no
 * name.
 */
namespace Talrara.Generated.Model;

public enum NotifyKind { SheetSubmitted = 1, SheetReturned = 2, SheetApproved = 3, IpcSubmitted = 4, IpcReturned = 5, IpcCertified = 6, VariationDecided = 7, PaymentRecorded = 8, ExportReady = 9, FinalPrepared = 10, FinalAgreed = 11, FinalCertified = 12, RetentionReleased = 13, Test = 14, WeatherRain = 15, CostStatementQuestioned = 16 }
