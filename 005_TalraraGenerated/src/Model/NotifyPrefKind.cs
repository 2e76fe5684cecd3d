/*
 * Thirteen preference kinds, numbered 1 to 13 like the first thirteen NotifyKind members.
 */
namespace Talrara.Generated.Model;

public enum NotifyPrefKind { SheetSubmitted = 1, SheetReturned = 2, SheetApproved = 3, IpcSubmitted = 4, IpcReturned = 5, IpcCertified = 6, VariationDecided = 7, PaymentRecorded = 8, ExportReady = 9, FinalPrepared = 10, FinalAgreed = 11, FinalCertified = 12, RetentionReleased = 13 }
