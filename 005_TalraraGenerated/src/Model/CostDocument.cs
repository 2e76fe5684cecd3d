/*
 * Three document kinds numbered from 1, so default zero is no member.
 */
namespace Talrara.Generated.Model;

public enum CostDocument
{
    CostStatement = 1,
    CostFinal = 2,
    Receipts = 3,
}
