/*
 * Immutable records hold a sheet's fields, lines and optional attached details, with no logic of
 * their own.
 */
using System;
using System.Collections.Generic;

namespace Talrara.App.Data
{
    /// <summary>
    /// Record equality compares Lines and Stages by reference, so sheets with equal contents in
    /// separate lists are unequal.
    /// </summary>
    public sealed record Sheet(string Id, string Ref, string ProjectId, string ItemCode, string ItemDesc, string Unit, string Node, string Formula, string Status, string MeasuredBy, DateTimeOffset MeasuredOn, IReadOnlyList<SheetLine> Lines, decimal Total, decimal EffectiveQty, decimal ExecutedBefore, decimal Cumulative, decimal Rate, decimal Value, Lock? Lock = null, Breach? Breach = null, SheetReturn? Returned = null)
    {
        /// <summary>
        /// Init-only properties sit outside the positional constructor, so they are set by object
        /// initializer or with-expression and are not deconstructed.
        /// </summary>
        public DateTimeOffset? BeforeCommencement { get; init; }
        public SheetDuties? Duties { get; init; }
        public SheetUnitOver? UnitOver { get; init; }
        public string? Awaiting { get; init; }
        public bool SelfApproved { get; init; }
        public Allowed? Allowed { get; init; }
        public DateTimeOffset? ArchivedAt { get; init; }
        public IReadOnlyList<SheetStage>? Stages { get; init; }
        public string? NodeId { get; init; }
    }

    public sealed record SheetDuties(string Mode, IReadOnlyList<string> Held);

    public sealed record SheetUnitOver(decimal MeasuredQty, decimal PerUnitQty);
}
