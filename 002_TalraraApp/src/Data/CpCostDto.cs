/*
 * Immutable positional records that carry cost data: review messages, statement lines, breakdown
 * rows and a GMP position, with value equality and no logic of their own.
 */
using System;

namespace Talrara.App.Data;

public sealed record CostReviewMessage(string Id, string Author, string Party, string Decision, string Body, DateTimeOffset At);

/// <summary>
/// Constructor arguments bind by position, and neighbouring parameters share types (several strings
/// and bools), so a swapped argument still compiles.
/// </summary>
public sealed record CostStatementLine(
    string LineId,
    int No,
    DateTimeOffset OccurredOn,
    string CategoryLabel,
    string Description,
    string Supplier,
    decimal Iqd,
    bool InFeeBase,
    bool Payable,
    string Kind,
    string WbsLabel,
    bool Late);

public sealed record CpBreakdownRow(string Key, string Label, decimal Amount, bool InFeeBase);

public sealed record CpGmpPosition(decimal Gmp, decimal UsedRatio, int Warning, decimal Over, bool Blocked, string Text);
