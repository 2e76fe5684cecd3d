namespace Talrara.Calc;

/// <summary>
/// اعضاء الجدول: الصف السابق (Prev)، الصف الحالي (Cur)، والتراكمي (Cum).
/// </summary>
public sealed record TermsLayers(TermsLayer Prev, TermsLayer Cur, TermsLayer Cum);
