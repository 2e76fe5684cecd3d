/*
 * Two deduction bases, 1 and 2; an unset zero is neither.
 */
namespace Talrara.Generated.Model;

public enum DeductionBasis
{
    PctOfGross = 1,
    FixedPerIpc = 2,
}
