/*
 * Three rate origins numbered 1 to 3; default zero is none of them.
 */
namespace Talrara.Generated.Model;

public enum CpRateOrigin
{
    CpRateOriginMixGrade = 1,
    CpRateOriginOrg = 2,
    CpRateOriginProject = 3,
}
