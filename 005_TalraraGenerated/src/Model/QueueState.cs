/*
 * Five queue states, Pending as 1 through Sent as 5; the default 0 is not Pending.
 */
namespace Talrara.Generated.Model;

public enum QueueState { Pending = 1, Sending = 2, Conflict = 3, Failed = 4, Sent = 5 }
