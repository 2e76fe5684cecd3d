/*
 * Immutable record of four seat counts (total, assigned, open and unpaid), with no checks on their
 * values.
 */
namespace Talrara.App.Data;

public sealed record SeatCountsInfo(int Total, int Assigned, int Open, int Unpaid);
