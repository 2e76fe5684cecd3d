/*
 * Three final statuses valued 1 to 3; default zero is no status.
 */
namespace Talrara.Generated.Model;

public enum CpFinalStatus
{
    CpFinalStatusDraft = 1,
    CpFinalStatusEngineerSigned = 2,
    CpFinalStatusOwnerSigned = 3,
}
