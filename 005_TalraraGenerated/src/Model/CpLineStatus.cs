/*
 * Line statuses numbered 1 to 5; the default 0 matches no member.
 */
namespace Talrara.Generated.Model;

public enum CpLineStatus
{
    CpLineStatusSubmitted = 1,
    CpLineStatusQuestioned = 2,
    CpLineStatusApproved = 3,
    CpLineStatusInStatement = 4,
    CpLineStatusLocked = 5,
}
