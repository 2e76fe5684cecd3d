/*
 * Three workflow kinds, Sheet as 1, Ipc as 2, Final as 3; 0 names none.
 */
namespace Talrara.Generated.Model;

public enum WorkflowKind { Sheet = 1, Ipc = 2, Final = 3 }
