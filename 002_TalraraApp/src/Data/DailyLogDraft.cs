namespace Talrara.App.Data;

/// <summary>
/// A daily log as a FORM, not an ALIAS. The old shape carried
/// <c>{manpower:"12 carpenters",work:"Pour column pads",deliveries:"3 concrete"}</c>
/// because the numbers had nowhere typed to live, so each became a string the
/// supervisor invented. Here every line names what kind of line it is.
/// </summary>
/// <param name="Version">The version this draft was opened at; a conflicting edit carries it back to the server.</param>
public sealed record DailyLogDraft(
    int Version,
    string Weather,
    string TempC,
    string Wind,
    IReadOnlyList<DailyManpower> Manpower,
    IReadOnlyList<DailyEquipment> Equipment,
    IReadOnlyList<DailyWork> Work,
    string Notes,
    IReadOnlyList<DailyDelivery> Deliveries,
    IReadOnlyList<DailyPour> Pours);

/// <summary>A trade the day's vocabulary offers: the WORD that is stored beside a line, and what it reads as.</summary>
public sealed record DailyTrade(string Key, string Label);

/// <summary>
/// What the day's form offers, fetched once for the page rather than carried
/// by every day. Both lists are the server's own words -- the
/// App invents none of them, so a trade added to the directory appears here
/// without shipping anything.
/// </summary>
public sealed record DailyLogVocabulary(
    IReadOnlyList<DailyTrade> Trades,
    IReadOnlyList<string> Equipment);

/// <summary>
/// One rung of an approval chain as the App SHOWS it, and the only shape it
/// may ASK with. The App never carries REACH as a number it could compute:
/// it names every semantic position that rung could be and lets the server
/// resolve the ONE position the pointed person occupies.
/// </summary>
/// <param name="Key">The rung's name at the SERVER -- the workflow's code for it.</param>
/// <param name="Roles">Every semantic position a legitimate reviewer at this rung may occupy.</param>
/// <param name="UserIds">Exact accounts whose position is outside <paramref name="Roles"/>.</param>
/// <param name="People">Who fills the rung: their NAMES.</param>
public sealed record ProjectChainStep(
    string Key,
    IReadOnlyList<string> Roles,
    IReadOnlyList<string> UserIds,
    IReadOnlyList<string> People);

/// <summary>The project's approval chain, in order, as the App displays it.</summary>
public sealed record ProjectApprovalChain(
    IReadOnlyList<ProjectChainStep> Steps,
    bool IsDefault,
    DateTimeOffset? UpdatedAt);

/// <summary>
/// Construction day-off rule. <paramref name="InForce"/> is the computed rule;
/// <paramref name="Rule"/> is a supervisor's override. EITHER may be absent.
/// </summary>
public sealed record DutySetting(string? InForce, string? Rule, int? ActiveMembers)
{
    /// <summary>The rule the site works to: the override when one exists, the computed one otherwise, else "auto".</summary>
    public string Chosen => Rule ?? InForce ?? "auto";
}
