/*
 * Six Ipc statuses numbered 1 to 6; the default 0 is not Draft.
 */
namespace Talrara.Generated.Model;

public enum IpcStatus { Draft = 1, Submitted = 2, Approved = 3, Certified = 4, Paid = 5, Rejected = 6 }
