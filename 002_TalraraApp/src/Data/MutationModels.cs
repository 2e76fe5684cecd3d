
namespace Talrara.App.Data;

// Request models for variation and journal mutations. They mirror the server's body shapes.

/// <summary>An instruction RAISE (<c>POST /variation-instructions/:uuid/raise</c>) — body
/// shape: <c>{kind,itemCode,reason,justification, qty?,newRate?,newItem?}</c>. The optional
/// fields are <c>null</c> by default and left out of the body when unset. <c>Qty</c> and
/// <c>NewRate</c> are nullable decimals; <c>NewItem</c> is the structured new BOQ entry.</summary>
public sealed record VariationRaise(
    string Kind,
    string ItemCode,
    string Reason,
    string Justification,
    decimal? Qty = null,
    decimal? NewRate = null,
    VariationNewItem? NewItem = null)
{
    /// <summary>The backdated business date when raising on a prior day. <c>null</c> (omitted
    /// on the wire) raises on the current day.</summary>
    public DateTimeOffset? OrderedOn { get; init; }

    /// <summary>An optional grouping reference for a related multi-line raise; <c>null</c>
    /// (omitted) for the default one-line raise.</summary>
    public string? GroupRef { get; init; }
}

/// <summary>A QS amend (<c>POST /variation-instructions/:variationId/amend</c>) — a sparse
/// patch: <c>{qty?,newRate?,reason?,justification?}</c>, each key omitted when unset.</summary>
public sealed record VariationPatch(
    decimal? Qty = null,
    decimal? NewRate = null,
    string? Reason = null,
    string? Justification = null);

/// <summary>A site-journal patch (<c>PATCH /journal-entries/:id</c>) — partial; every field
/// optional.</summary>
public sealed record JournalPatch(
    string? Kind = null,
    string? Label = null,
    string? Text = null,
    decimal? Qty = null,
    string? Unit = null,
    decimal? Money = null,
    string? CodeRef = null);

/// <summary>A correction recording a different fact (<c>{text, kind?, qty?, unit?, money?}</c>)
/// for <c>POST /journal-entries/:uuid/correct</c>.</summary>
public sealed record JournalCorrection(
    string Text,
    string? Kind = null,
    decimal? Qty = null,
    string? Unit = null,
    decimal? Money = null);

/// <summary>A WBS node create/update draft. <c>ParentId</c> is the parent's ID.
/// <c>Repeat</c> / <c>UnitValue</c> are optional node metadata.</summary>
public sealed record WbsNodeDraft(
    string ParentId,
    string Type,
    string Name,
    int? Repeat = null,
    decimal? UnitValue = null);
