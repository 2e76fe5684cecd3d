/*
 * Two health states, Ok as 1 and Degraded as 2; 0 names neither.
 */
namespace Talrara.Generated.Model;

public enum OpsHealthStatus { Ok = 1, Degraded = 2 }
