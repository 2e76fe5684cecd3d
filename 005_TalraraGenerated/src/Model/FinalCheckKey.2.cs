/*
 * Six check keys valued 1 to 6; default zero names no check.
 */
namespace Talrara.Generated.Model;

public enum FinalCheckKey
{
    InterimCertified = 1,
    BasisCurrent = 2,
    MeasuredCertified = 3,
    WithinEffective = 4,
    BothAgreed = 5,
    ReleaseDue = 6,
}
