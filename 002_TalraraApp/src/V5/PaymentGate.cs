using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// Every entry point into payment obeys the ledger's contract. A ledger
/// certifies in order; paying past a gap is the bug the contract exists to
/// stop. This is the pure half: given the ledger as it is, WHICH certificate
/// is next, and why. No UI, no clock, no store — the screen is a view of the
/// answer, and a keyboard shortcut asks the same question or does nothing.
/// </summary>
public static class PaymentGate
{
    public enum Why
    {
        /// <summary>
        /// The only reason paired with a non-null Next; every other reason means Next is null.
        /// </summary>
        None,
        /// <summary>Certificates exist on disk but have not been read this session.</summary>
        Unread,
        /// <summary>No certificates at all: the measurement comes first. Genuine.</summary>
        NoCertified,
        /// <summary>Certificates exist; every one of them is paid in full.</summary>
        NothingOutstanding,
    }

    /// <summary>
    /// Never <c>null</c>; a <c>null</c> <paramref name="ledger"/> answers
    /// "Unread". "Unread" is a third state, not a special case: the screen
    /// counts certificates, so an unread ledger would otherwise answer
    /// "nothing outstanding" — which is false, and true the same way a budget
    /// of zero is true.
    /// </summary>
    public static Verdict Of(PaymentLedger? ledger)
    {
        if (ledger == null) return new(null, Why.Unread);
        // Only certified certificates with money still owed qualify. An undated one sorts after
        // every dated one, and ties go to the lowest number.
        var next = ledger.Certificates
            .Where(c => c.Status == "certified" && c.Outstanding > 0)
            .OrderBy(c => c.DueOn ?? DateTimeOffset.MaxValue).ThenBy(c => c.No)
            .FirstOrDefault();
        // A ledger holding only other statuses, such as drafts, answers NoCertified. Paid
        // certificates count as having certified, so they answer NothingOutstanding.
        return next is not null ? new(next, Why.None)
            : new(null, ledger.Certificates.Any(c => c.Status is "certified" or "paid") ? Why.NothingOutstanding : Why.NoCertified);
    }

    public sealed record Verdict(IpcPaymentState? Next, Why Reason)
    {
        /// <summary>
        /// Ok is the gate's whole answer; the reason only explains a refusal.
        /// </summary>
        public bool Ok => Next is not null;
    }
}
