/*
 * Six ops event sources numbered 1 to 6; the default 0 matches none.
 */
namespace Talrara.Generated.Model;

public enum OpsEventSource { Web = 1, Android = 2, Ios = 3, Windows = 4, Edge = 5, Worker = 6 }
