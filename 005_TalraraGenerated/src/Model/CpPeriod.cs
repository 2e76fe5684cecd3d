/*
 * Three periods valued 1 to 3 in declared order; zero is unnamed.
 */
namespace Talrara.Generated.Model;

public enum CpPeriod
{
    CpPeriodWeekly = 1,
    CpPeriodBiweekly = 2,
    CpPeriodMonthly = 3,
}
