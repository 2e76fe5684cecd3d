namespace Talrara.App.Data;

/// <summary>Final account per row MJ-K : advances and variations recomputed from the Act, the IPCs and the pool of 2.0. Everything is produced from evidence : nothing is typed in, and what is unknown is an arithmetic error in the place where it arises.</summary>
public sealed record FinalAccount(string ProjectId, string Status, int Revision, DateTimeOffset AsOf, FinalAccountDraft Inputs, IpcRules Rules, decimal ContractValue, decimal VariationValue, decimal EffectiveValue, IpcLayer Certified, IpcLayer Final, IpcLayer Balance, decimal Penalty, decimal AmountDue, decimal RetentionHeld, decimal HandoverRelease, decimal DlpRelease, DateTimeOffset? DlpEndsOn, IReadOnlyList<FinalAccountLine> Lines, IReadOnlyList<int> OpenIpcs, string PreparedBy, DateTimeOffset? PreparedAt, IReadOnlyList<FinalAgreement> Agreements, string CertifiedBy, DateTimeOffset? CertifiedAt, IReadOnlyList<RetentionRelease> Releases, IReadOnlyList<FinalAccountCheck> Checks, string Next, bool MayAct, Lock? Lock = null)
{
    /// <inheritdoc cref="Readiness"/>
    public IReadOnlyList<ReadinessAdvisory> Advisories { get; init; } = [];

    /// <summary>What binds on payment today : what remains owed, capped by the first-50% rule MJ-22 while that window is open, because money held under that rule is held *under that rule* and cannot be paid by any instalment. Null when no schedule window is open.</summary>
    public decimal? DueNow { get; init; }

    /// <summary>The working days from filing open the post-FAC payment window, or null : where it was already open when it was assessed, where MJ-23 governs through the supervision employer, where the Certificate has not been garnered and there is no projected date for it, or where the filing said nothing MJ-22 can classify.</summary>
    /// <remarks>What is due in that window is not the remainder of the principal but only what the Fund disburses : three (3) per cent to the consultant and five (5) to the Sewa on the last payment, nothing where the Contractor fell short 70 per cent of the works MJ-22.3. Null elsewhere, which is every advance, every set-off, and every final account before it is filed.</remarks>
    public string? DueNowText { get; init; }

    /// <summary>The retention held now and released now, or null where remittances are recorded without being received (MJ-H). The amount that reaches the fund is not the sum of the two lines above : it is 85 % of it, the consultant's five (5) per cent of handover and five (5) of DLP per MJ-K, and the Fund reads the remittances as they are received.</summary>
    public decimal? RetentionDueNow { get; init; }

    /// <summary>The remainder of the interest-free advance : the whole of it where nothing has been repaid (MJ-K), nothing where the ceiling was 30 per cent, and nothing where it was not due at the time MJ-J/2.4.</summary>
    public decimal? AdvanceRemaining { get; init; }

    /// <summary>What the actor may do now, as commands and with the reason where there is none.</summary>
    /// <remarks>Separate from MayAct, which keeps the meaning the field table gave it. Null on the strip of the filing, which carries no actions.</remarks>
    public FinalActions? Actions { get; init; }

    /// <summary>True when reaching this screen or the certification of this calculation was refused for want of the cost consultant's seat : the actor is the Contractor, all its identities are configured, and the authority refused -- because the cost consultant has a configured identity but no enrolment (Talrara.Rights) -- an Author or Certifier assertion in the project. A refusal from any other cause, and a refusal on the certify step after the list has loaded, is not this.</summary>
    public bool NeedsConsultant { get; init; }

    /// <summary>The wording :NeedsConsultant offers its dwellers, as the signature line reads it.</summary>
    /// <remarks>The Russian sentences carry the defined terms of MJ-K (апелляция ; Аванс ; Расходы, которые возникнут) in the register of the Act, with the word the filing itself used for the employer beside them in brackets : the Contractor does not know a FIDIC clause, but the cost consultant whose seat the screen is asking for does (SD-U, SD-CR).</remarks>
    public string? NeedsConsultantText { get; init; }
}
