/*
 * Six readiness keys numbered 1 to 6; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum ReadinessKey { LinesPresent = 1, PriorCertified = 2, SheetsApproved = 3, NoUncovered = 4, RejectionsResolved = 5, VariationsDecided = 6 }
