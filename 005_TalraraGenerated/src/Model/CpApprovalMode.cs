/*
 * Three approval modes valued 1 to 3; zero is not among them.
 */
namespace Talrara.Generated.Model;

public enum CpApprovalMode
{
    CpApprovalModePerStatement = 1,
    CpApprovalModePerExpense = 2,
    CpApprovalModeAboveAmount = 3,
}
