/*
 * Line kinds numbered from 1; the default value 0 matches no member.
 */
namespace Talrara.Generated.Model;

public enum CpLineKind
{
    CpLineKindCost = 1,
    CpLineKindCredit = 2,
    CpLineKindAdjustment = 3,
}
