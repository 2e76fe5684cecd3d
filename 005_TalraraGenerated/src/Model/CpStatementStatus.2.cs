/*
 * Four statement statuses valued 1 to 4; zero names no status.
 */
namespace Talrara.Generated.Model;

public enum CpStatementStatus
{
    CpStatementStatusDraft = 1,
    CpStatementStatusSubmitted = 2,
    CpStatementStatusQuestioned = 3,
    CpStatementStatusApproved = 4,
}
