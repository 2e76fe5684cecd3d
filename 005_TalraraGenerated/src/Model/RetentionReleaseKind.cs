/*
 * Two retention release kinds, Handover as 1 and Dlp as 2; 0 is neither.
 */
namespace Talrara.Generated.Model;

public enum RetentionReleaseKind { Handover = 1, Dlp = 2 }
