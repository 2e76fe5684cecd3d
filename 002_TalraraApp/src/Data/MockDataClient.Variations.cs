/*
 * Mock data client methods that read payment ledgers and project details and that raise and
 * restore variations. Reads take a base result and change it only when it is Ok: each payment,
 * project or variation gets gates attached, and a project also gets any recorded patch, contract
 * basis and archive time. Writes check the offline state first, then the caller's permission, then
 * the draft itself. They change in-memory state: a new variation goes into _raised, and a restore
 * goes through the archive key. Arabic refusal texts for project team edits sit alongside.
 */
using System.Text.Json;

using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>The payment ledger of a project, each payment carrying what the caller may do with it.</summary>
    public async Task<ReadOutcome<PaymentLedger>> PaymentsAsync(string projectId)
    {
        var ledger = await PaymentsBase(projectId).ConfigureAwait(false);
        // Only an Ok outcome is rebuilt; any other outcome is returned as it came. PaymentGates
        // computes the gates of each payment from that payment alone.
        return ledger is ReadOutcome<PaymentLedger>.Ok kept
            ? new ReadOutcome<PaymentLedger>.Ok(kept.Value with
            {
                Payments = [.. kept.Value.Payments.Select(p => p with { Allowed = PaymentGates(p) })]
            })
            : ledger;
    }

    /// <summary>
    /// The project detail with the edits this client has recorded laid over it, the contract basis where one
    /// applies, and the project's own gates and archive state.
    /// </summary>
    public async Task<ReadOutcome<ProjectDetail>> ProjectAsync(string id)
    {
        var detail = await ProjectBase(id).ConfigureAwait(false);
        if (detail is not ReadOutcome<ProjectDetail>.Ok known)
        {
            return detail;
        }
        var project = known.Value;
        // Each patched field replaces the base value only when it is non-null. A patch that holds
        // just a Name keeps the base contract number and value.
        if (_projectPatch.TryGetValue(id, out var held))
        {
            project = project with
            {
                Name = held.Name ?? project.Name,
                ContractNo = held.ContractNo ?? project.ContractNo,
                ContractValue = held.ContractValue ?? project.ContractValue
            };
        }
        // The basis is laid over the project only when BasisOf finds one; otherwise the base
        // ContractBasis stays.
        var basis = BasisOf(id);
        if (basis is not null)
        {
            project = project with { ContractBasis = basis };
        }
        return new ReadOutcome<ProjectDetail>.Ok(project
        with
        {
            // Gates and archive state are set on every successful read, whether or not a patch or
            // basis applied.
            Allowed = ProjectGates(id),
            ArchivedAt = GoneAt(Key("project", id))    // 20.1: an archived project reads as archived
        });
    }

    /// <summary>
    /// Raises a variation against a bill line: a new item, a rate change, or an addition or omission of
    /// quantity. The priced amount is rounded to whole dinars; the new variation goes to the top of the list.
    /// </summary>
    public async Task<WriteOutcome<Variation>> RaiseVariationAsync(string projectId, VariationRaise draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // The checks run in order: offline first, then role, then kind. A client that is offline
        // refuses even a draft that would otherwise be valid.
        if (Offline<Variation>() is { } offline)
        {
            return offline;
        }
        if (!MayRaise)
        {
            return Refuse<Variation>(No("role", "variation"), "variation", null);
        }
        if (!VariationKinds.Raisable.Contains(draft.Kind))
        {
            return Refused<Variation>();
        }

        var line = await BoqLineOf(projectId, draft.ItemCode, false).ConfigureAwait(false);
        decimal qty, rate, amount;
        string unit;
        switch (draft.Kind)
        {
            case "new-item":
                // A new item must not match an existing bill line and needs a positive quantity
                // and a rate that is not negative. For example, quantity 10 at rate 2500 prices to
                // 25000.
                if (line is not null || draft.NewItem is null || draft.Qty is not > 0m || draft.NewItem.Rate < 0m)
                {
                    return Refused<Variation>();
                }
                qty = draft.Qty.Value;
                rate = draft.NewItem.Rate;
                unit = draft.NewItem.Unit;
                amount = Rounding.RoundIqd(qty * rate);
                break;
            case "rate":
                // Only the rate difference is priced, over the line's effective quantity. An old
                // rate of 1000, a new rate of 1200 and an effective quantity of 50 price to 10000.
                // A new rate equal to the old one is refused.
                if (line is null || draft.NewRate is not > 0m || draft.NewRate == line.Rate)
                {
                    return Refused<Variation>();
                }
                qty = line.Effective;
                rate = draft.NewRate.Value;
                unit = line.Unit;
                amount = Rounding.RoundIqd((draft.NewRate.Value - line.Rate) * line.Effective);
                break;
            default:
                // Every other raisable kind is a quantity change at the line's rate. Only
                // "omission" is negated and capped at the effective quantity, so an omission of 5
                // at rate 300 prices to -1500.
                if (line is null || draft.Qty is not > 0m || (draft.Kind == "omission" && draft.Qty > line.Effective))
                {
                    return Refused<Variation>();
                }
                qty = draft.Qty.Value;
                rate = line.Rate;
                unit = line.Unit;
                amount = Rounding.RoundIqd((draft.Kind == "omission" ? -qty : qty) * rate);
                break;
        }

        var raised = new Variation(
            NextId("v"),
            NextRef(),
            projectId,
            draft.ItemCode,
            string.Empty,
            qty,
            unit,
            rate,
            amount,
            "pending",
            V5.EntryDefaults.Or(draft.Reason, "site-increase"),
            V5.EntryDefaults.Or(draft.Justification, "بدون سبب مذكور"),
            FreshChain,
            null,
            null,
            null,
            null)
        {
            Kind = draft.Kind,
            OldRate = draft.Kind == "rate" ? line?.Rate : null,
            NewRate = draft.Kind == "rate" ? draft.NewRate : null,
            RaisedBy = "م. سامر حداد"
        };
        // Inserting at index 0 keeps the newest variation first.
        _raised.Insert(0, raised);
        // Gates go only onto the returned copy; the entry stored in _raised has none from this
        // method.
        return new WriteOutcome<Variation>.Ok(raised with { Allowed = VariationGates(raised) });
    }

    /// <summary>Brings an archived variation back, if the caller may restore it.</summary>
    public async Task<WriteOutcome<Variation>> RestoreVariationAsync(string variationId)
    {
        if (Offline<Variation>() is { } offline)
        {
            return offline;
        }
        var variation = await VariationOf(variationId).ConfigureAwait(false);
        // A variation that is missing and one that is not archived get the same "live" refusal.
        if (variation?.ArchivedAt is null)
        {
            return Refuse<Variation>(No("live", "variation"), "variation", null);
        }
        if (!variation.Allowed.Restore.Ok)
        {
            return Refuse<Variation>(variation.Allowed.Restore, "variation", null);
        }
        // The returned copy clears ArchivedAt itself rather than reading the variation again after
        // the restore.
        Restore(Key("var", variationId));
        return new WriteOutcome<Variation>.Ok(variation with { Allowed = VariationGates(variation), ArchivedAt = null });
    }

    /// <summary>The Arabic refusals a project team edit can meet.</summary>
    public static class TeamWords
    {
        public const string Person = "هذا الشخص ليس عضواً فعّالاً في المؤسسة";
        public const string TenantWide = "هذا الدور يرى كل مشاريع المؤسسة، فلا يُضاف إلى مشروع بعينه";
        public const string Role = "دور المشروع لا يتجاوز دور الشخص في المؤسسة، ولا يكون «مالك الحساب»";
        public const string Duplicate = "هذا الشخص مذكور أكثر من مرة في أعضاء المشروع";
    }
}
