/*
 * Five event levels numbered upward from Debug as 1 to Fatal as 5; 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum OpsEventLevel { Debug = 1, Info = 2, Warn = 3, Error = 4, Fatal = 5 }
