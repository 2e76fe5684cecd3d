/*
 * Three resolutions valued 1 to 3; default zero falls outside the named set.
 */
namespace Talrara.Generated.Model;

public enum CpAnomalyResolution
{
    CpAnomalyResolutionAccepted = 1,
    CpAnomalyResolutionArchived = 2,
    CpAnomalyResolutionExplained = 3,
}
