/*
 * Numbers the fourteen work kinds from 1, so the default value 0 matches none of them.
 */
namespace Talrara.Generated.Model;

public enum WorkKind { SheetSubmit = 1, SheetCheck = 2, SheetApprove = 3, SheetReturned = 4, IpcSubmit = 5, IpcApprove = 6, IpcCertify = 7, IpcReturned = 8, IpcPayment = 9, VariationDecide = 10, OverLimit = 11, ExportFailed = 12, ExportReady = 13, SyncRefused = 14 }
