/*
 * Three overrun rules valued 1 to 3; zero matches no rule.
 */
namespace Talrara.Generated.Model;

public enum CpOverrunRule
{
    CpOverrunRuleOwnerPays = 1,
    CpOverrunRuleEngineerAbsorbs = 2,
    CpOverrunRuleShared = 3,
}
