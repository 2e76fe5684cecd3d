/*
 * Immutable record pairing a project count with pack and single counts, plus an optional monthly
 * amount.
 */
namespace Talrara.App.Data;

public sealed record ProjectOptionInfo(int Projects, int Pack, int Singles, decimal? Monthly);
