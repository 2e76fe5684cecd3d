/*
 * Five step keys, 1 to 5 in declared order; zero names none.
 */
namespace Talrara.Generated.Model;

public enum ChainStepKey
{
    Measure = 1,
    Check = 2,
    Approve = 3,
    Value = 4,
    Certify = 5,
}
