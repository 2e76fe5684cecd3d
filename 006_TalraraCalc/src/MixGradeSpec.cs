/*
 * Immutable value records for mix grades, exposure limits, compliance flags and remedies; they
 * hold data only and compute nothing.
 */
namespace Talrara.Calc;

public sealed record MixGradeSpec(string Id, string StrengthClass, int Fck, decimal Cement, decimal Sand, decimal Gravel, decimal Water, decimal Wc);
/// <summary>
/// A null MaxWc or MinCement leaves that limit unset.
/// </summary>
public sealed record MixExposureLimits(string Id, string Family, decimal? MaxWc, decimal? MinCement, int MinFck, string MinStrengthClass, decimal CoverMm, bool SulfateResisting);
public sealed record MixCompliance(bool Wc, bool Cement, bool Strength, bool Compliant);
public sealed record MixRemedy(string Kind, string Grade, decimal Cement, decimal Water, decimal Wc, decimal ExtraCement, decimal WaterCutPct);
