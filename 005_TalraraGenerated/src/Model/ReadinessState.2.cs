/*
 * Three readiness states, Pass as 1, Warn as 2, Block as 3; 0 is none.
 */
namespace Talrara.Generated.Model;

public enum ReadinessState { Pass = 1, Warn = 2, Block = 3 }
