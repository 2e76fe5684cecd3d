/*
 * Five sheet statuses, Draft as 1 to Locked as 5; the default 0 is not Draft.
 */
namespace Talrara.Generated.Model;

public enum SheetStatus { Draft = 1, Measured = 2, Checked = 3, Approved = 4, Locked = 5 }
