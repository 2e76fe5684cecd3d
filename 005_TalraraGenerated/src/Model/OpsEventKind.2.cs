/*
 * Four ops event kinds numbered 1 to 4; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum OpsEventKind { Error = 1, Perf = 2, Vital = 3, Edge = 4 }
