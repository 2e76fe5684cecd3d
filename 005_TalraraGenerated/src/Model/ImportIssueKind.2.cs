/*
 * Three import issue kinds numbered 1 to 3; the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum ImportIssueKind { DuplicateCode = 1, UnknownUnit = 2, MissingRate = 3 }
