/*
 * Three severities numbered 1 to 3; comparing values follows declared order.
 */
namespace Talrara.Generated.Model;

public enum CpSeverity
{
    CpSeverityInfo = 1,
    CpSeverityWarn = 2,
    CpSeverityHigh = 3,
}
