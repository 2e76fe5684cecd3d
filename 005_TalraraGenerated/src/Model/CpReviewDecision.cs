/*
 * Five review decisions valued 1 to 5; zero, the default, matches no decision.
 */
namespace Talrara.Generated.Model;

public enum CpReviewDecision
{
    CpReviewDecisionApprove = 1,
    CpReviewDecisionQuestion = 2,
    CpReviewDecisionResolve = 3,
    CpReviewDecisionNonReimbursable = 4,
    CpReviewDecisionReply = 5,
}
