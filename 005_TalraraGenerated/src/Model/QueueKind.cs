/*
 * Five queue kinds numbered 1 to 5; the default 0 matches none.
 */
namespace Talrara.Generated.Model;

public enum QueueKind { Sheet = 1, Journal = 2, Price = 3, Status = 4, Variation = 5 }
