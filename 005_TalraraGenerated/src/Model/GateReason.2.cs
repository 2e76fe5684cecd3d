/*
 * Fourteen gate reasons numbered 1 to 14; the default value 0 matches no member.
 */
namespace Talrara.Generated.Model;

public enum GateReason { Role = 1, Locked = 2, Baseline = 3, Status = 4, NotOwn = 5, Archived = 6, Live = 7, InUse = 8, ProjectArchived = 9, OpenIpc = 10, Decided = 11, DayClosed = 12, Reversed = 13, NotApplicable = 14 }
