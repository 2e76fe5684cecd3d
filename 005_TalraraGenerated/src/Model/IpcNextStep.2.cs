/*
 * Five next steps for an Ipc; None is 5, not the default 0.
 */
namespace Talrara.Generated.Model;

public enum IpcNextStep { Submit = 1, Approve = 2, Certify = 3, RecordPayment = 4, None = 5 }
