/*
 * Two fee timings, 1 and 2; an uninitialized value of 0 is neither.
 */
namespace Talrara.Generated.Model;

public enum CpFeeTiming
{
    CpFeeTimingWithStatement = 1,
    CpFeeTimingMilestones = 2,
}
