/*
 * Declares three immutable records with value equality: link details including a project list and
 * password flag, a seat-and-organization pair, and a ledger column with field, required flag,
 * label and header list.
 */
using System.Collections.Generic;

namespace Talrara.App.Data;

public sealed record LinkInfo(
    string Purpose, string Name, string Org, string Inviter,
    IReadOnlyList<string> Projects, string Role, string RoleText,
    string Seat, string SeatText, string WelcomeText, bool HasPassword);

public sealed record LinkLanded(string Seat, string SeatText, string Org);

public sealed record CpLedgerColumn(string Field, bool Required, string Label, IReadOnlyList<string> Headers);
