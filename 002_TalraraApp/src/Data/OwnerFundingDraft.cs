using System;

namespace Talrara.App.Data;

/// The input for recording an owner's funding receipt. `Reverses` names the receipt this entry reverses, when it
/// is a reversal.
public sealed record OwnerFundingDraft(
    string Kind,
    decimal Amount,
    DateTimeOffset ReceivedOn,
    string? Reference = null,
    string? Reverses = null);
