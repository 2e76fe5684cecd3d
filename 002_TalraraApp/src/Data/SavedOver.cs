using Talrara.App.V5;

namespace Talrara.App.Data;

/// <summary>
/// One statement the client and the server agree to make, in one place, because
/// the sentence is on two disagreeing sides or on neither.
///
/// <para>
/// A saving can be refused because a committed total, snapped back with the
/// record, is now above the effective quantity. Nothing on the machine could
/// have known that, so the act it refuses is not a mistake to be told about —
/// it is information, and it is not the same information as any other refusal.
/// A mistake asks the person to fix something. This one asks nothing: the work
/// is saved, most of it, and the only thing outstanding is how it looks beside
/// the orders, so the event says that, and only that.
/// </para>
/// </summary>
public static class SavedOver
{
    /// <summary>
    /// Written as the held kind; HeldForIt compares against it exactly.
    /// </summary>
    public const string Kind = "quantity-over-effective";
    /// <summary>
    /// Looked up on every read, so it follows the current language.
    /// </summary>
    public static string Title => V5Copy.Current.T("shell:r7sync.savedOverTitle");

    /// <summary>True when this is the operation the statement was made about.</summary>
    public static bool Is(string? operation) => operation == "saveSheet";

    /// <summary>True when this refusal is the statement about this operation.</summary>
    public static bool Saved(string? operation, Breach? breach)
        => Is(operation) && breach?.Kind == Kind;

    // An op that already holds saved this way before the kind was stamped on it,
    // so the words named it instead. Both are read; only the kind is written.
    private const string LegacyWords = "فوق كميته النافذة";

    /// <summary>True when this held op is the saving that was made locally.</summary>
    public static bool HeldForIt(OutboxOp? op)
        => op is { Held: true } && Is(op.Operation)
            && (op.HeldKind is { Length: > 0 } kind
                ? kind == Kind
                : op.LastError?.Contains(LegacyWords, StringComparison.Ordinal) == true);
}
