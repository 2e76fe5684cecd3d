/*
 * Builds the billing, security, audit, support and help sections of the settings page as WinUI
 * element trees. BillingAsync reads one aggregate billing result from the lifecycle API, then
 * orders and receipts. It lays out plan, seats, project allowance, add-ons, prices and up to three
 * orders and receipts, with shorter layouts when no API exists, the read is refused or the read
 * fails. SecurityAsync stacks password and two-factor settings above the awaited lifecycle body.
 * HelpAsync caches the public support contact in IdentityStore after its first successful fetch.
 */
using Talrara.App.V6;
using Talrara.Design.V5;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Talrara.App.Data;

using DesignUi = Talrara.Design.V5.Ui;

namespace Talrara.App.V5;

public sealed partial class SettingsPage
{
    /// <summary>
    /// Three early returns come before any row is built: no lifecycle API gives a demo notice, a
    /// 403 refusal gives an ask-the-owner notice, and any other failed read gives a warning. Only a
    /// successful read with a value reaches the full layout.
    /// </summary>
    private async Task<FrameworkElement> BillingAsync()
    {
        // Declared nullable because every AddBillingRow call takes it by reference; it only gets a
        // StackPanel once a lifecycle API is known to exist.
        Panel? rows = null;
        var head = SectionHead(C.T("shell:r14.settings.billing"), C.T("shell:r14.settings.billingText"));

        // The exact plan and invoice history stays available on the web.
        var manage = PlatformBanners.WebButton(Billing("manage"), BillingModel.ManagePage, Billing("manageHint"));
        // Left alignment keeps the web button at its natural width instead of stretching across
        // the footer stack.
        manage.HorizontalAlignment = HorizontalAlignment.Left;
        var foot = DesignUi.Stack(6, manage, DesignUi.Text(Billing("manageHint"), V5Style.Caption, "TalraraV5Ink2Brush"));

        // Without a lifecycle API there is nothing to read, so the section is just the heading and
        // demo prose, with no manage footer.
        if (Ctx.Lifecycle is not { } api)
        {
            return DesignUi.Stack(20, head, DesignUi.Prose(C.T("shell:r10.plan.demo"), V5Style.Label, "TalraraV5Ink2Brush"));
        }

        rows = new StackPanel();
        // A non-live context still loads real billing data but prepends the demo note so the
        // figures are not mistaken for live ones.
        if (!Ctx.Live) rows.Children.Add(Crud.Note(V5Tone.Neutral, C.T("shell:r10.plan.demo")));

        // One aggregate request: the subscription, allocations and prices are one presentation fact.
        var read = await api.BillingAsync().ConfigureAwait(true);
        var user = IdentityStore.Current;
        // Only a refusal with status 403 gets this wording; other refusals fall through to the
        // generic warning below. Rows and the footer are left out here.
        if (read is { Kind: LifecycleKind.Refused, Status: 403 })
        {
            return DesignUi.Stack(20, head,
                DesignUi.Prose(Billing("notBilling"), V5Style.Label, "TalraraV5Ink2Brush"),
                Crud.Note(V5Tone.Neutral, C.T("notices:banners.askOwner")));
        }

        // Covers non-Ok kinds and an Ok result with a null Value. Expired maps to the
        // session-expired text and everything else to unavailable; the manage footer is still
        // offered.
        if (read is not { Kind: LifecycleKind.Ok, Value: { } bill })
        {
            rows.Children.Add(Crud.Note(V5Tone.Warning,
                read.Kind == LifecycleKind.Expired ? C.T("shell:auth.expired") : C.T("shell:r10.plan.unavailable")));
            return DesignUi.Stack(20, head, rows, foot);
        }

        var plan = bill.Plan;
        SeatCountsInfo? seats = bill.Seats;
        ProjectAllowanceInfo? projects = bill.Projects;
        if (plan.Exists)
        {
            // Prefer the neutral key over the raw label so every wire string renders localised.
            var planText = LifecycleModel.PlanKey(plan.PlanType) is { Length: > 0 } planKey ? C.T(planKey) : plan.PlanType;
            // Status uses the same key-or-raw fallback, where a null or empty key counts as
            // missing.
            var statusText = LifecycleModel.StatusKey(plan) is { Length: > 0 } statusKey ? C.T(statusKey) : plan.Status;
            AddBillingRow(C.T("billing:plan.title"), DesignUi.Text(planText, V5Style.Label), rows: ref rows);
            AddBillingRow(C.T("shell:r10.plan.status"), DesignUi.Text(statusText, V5Style.Small, bold: true), rows: ref rows);
            if (plan.Trial)
            {
                // The signed-in user's own trial info wins. Otherwise one is built from the plan's
                // period end and paid seats. With no period end it stays null, and the row is
                // skipped whenever TrialDaysLeft yields no value.
                var trial = user?.Trial ?? (plan.PeriodEnd is { } end ? new TrialInfo(end, plan.SeatsPaid) : null);
                if (LifecycleModel.TrialDaysLeft(trial, Ctx.Now) is { } days)
                    AddBillingRow(C.T("shell:r10.plan.trialEnds"), PlatformBanners.Plural("days", days), rows: ref rows);
            }

            AddBillingRow(Billing("renewal"), DesignUi.Day(plan.PeriodEnd), rows: ref rows);
            // The grace row needs both the exact status string "grace" and a grace end date;
            // either one alone adds nothing.
            if (plan.Status == "grace" && plan.GraceEndsAt is { } grace)
                AddBillingRow(C.T("shell:r10.plan.graceEnds"), DesignUi.Day(grace), rows: ref rows);
        }
        else rows.Children.Add(DesignUi.Prose(C.T("shell:r10.plan.none"), V5Style.Label, "TalraraV5Ink2Brush"));

        // Seats allocated vs billable read as two figures, never one: the label below says which.
        AddBillingRow(Billing("seats"), DesignUi.Row(8,
            DesignUi.Figure(plan.SeatsPaid, 0, V5Style.Stat),
            seats is null ? null : DesignUi.Text("·", V5Style.Label, "TalraraV5Ink3Brush"),
            seats is null ? null : DesignUi.Figure(seats.Assigned, 0, V5Style.Stat, "TalraraV5Ink2Brush", false),
            seats is null ? null : DesignUi.Text(Billing("seatsUsed"), V5Style.Label, "TalraraV5Ink2Brush")), rows: ref rows);
        // With no project allowance in the bill the whole projects row is omitted. A limited
        // allowance gets the allowance line, otherwise the text picks unlimited or none.
        if (projects is not null)
        {
            AddBillingRow(Billing("projects"),
                projects.Limited ? AllowanceView.Line(projects) :
                DesignUi.Text(projects.Unlimited ? Billing("projectsUnlimited") : Billing("projectsNone"), V5Style.Label, "TalraraV5Ink2Brush"),
                rows: ref rows);
        }

        // Add-ons with their own unit price priced separately from the seat line.
        var addons = new StackPanel { Spacing = 8 };
        // The pack label replaces {n} with the pack size, formatted with invariant digits and
        // forced left-to-right. It falls back to 3 when the bill has no project info, so a pack
        // size of 5 shows "5" and a missing one shows "3".
        if (bill.ProjectPack > 0) addons.Children.Add(DesignUi.Row(8,
            DesignUi.Text(Billing("pack").Replace("{n}", WinUiBidi.Ltr((bill.Projects?.PackSize ?? 3).ToString(System.Globalization.CultureInfo.InvariantCulture))), V5Style.Label),
            DesignUi.Text("×", V5Style.Label, "TalraraV5Ink3Brush"),
            DesignUi.Figure(bill.ProjectPack, 0, V5Style.Stat)));
        if (bill.ProjectSingles > 0) addons.Children.Add(DesignUi.Row(8,
            DesignUi.Text(Billing("single"), V5Style.Label),
            DesignUi.Text("×", V5Style.Label, "TalraraV5Ink3Brush"),
            DesignUi.Figure(bill.ProjectSingles, 0, V5Style.Stat)));
        // HasAddons alone chooses between the add-on panel and the none text.
        AddBillingRow(Billing("addons"), bill.HasAddons ? addons : DesignUi.Text(Billing("addonsNone"), V5Style.Label, "TalraraV5Ink2Brush"), rows: ref rows);

        // Prices only when the server judged the viewer rightful; otherwise an empty disclosure, never zero.
        if (bill.PricesShown && bill.Prices is { } prices)
        {
            // The heading switches to the quoted label when the server marks prices as quoted.
            // Seat, pack and single prices each get their own per-month row.
            AddBillingRow(bill.Prices.Quoted ? Billing("quoted") : Billing("prices"), DesignUi.Stack(8,
                DesignUi.Row(8, DesignUi.Text(Billing("priceSeat"), V5Style.Label, "TalraraV5Ink2Brush"), DesignUi.Money(prices.Seat, V5Style.Stat), DesignUi.Text(Billing("perMonth"), V5Style.Caption, "TalraraV5Ink3Brush")),
                DesignUi.Row(8, DesignUi.Text(Billing("pricePack"), V5Style.Label, "TalraraV5Ink2Brush"), DesignUi.Money(prices.Pack, V5Style.Stat), DesignUi.Text(Billing("perMonth"), V5Style.Caption, "TalraraV5Ink3Brush")),
                DesignUi.Row(8, DesignUi.Text(Billing("priceSingle"), V5Style.Label, "TalraraV5Ink2Brush"), DesignUi.Money(prices.Single, V5Style.Stat), DesignUi.Text(Billing("perMonth"), V5Style.Caption, "TalraraV5Ink3Brush"))
            ), rows: ref rows);
        }
        else AddBillingRow(Billing("prices"), DesignUi.Prose(Billing("pricesHidden"), V5Style.Label, "TalraraV5Ink2Brush"), rows: ref rows);

        // Orders and receipts are awaited one after the other after the bill. A read with a null
        // Value is treated as an empty list, so a failure here only empties that list.
        var orders = await api.OrdersAsync().ConfigureAwait(true);
        var receipts = await api.ReceiptsAsync().ConfigureAwait(true);
        // Assigned before BillingLineList is called for any order or receipt below, so the field
        // matches this bill while those lists are built.
        unitPrices = bill.PricesShown;
        var orderRows = new StackPanel { Spacing = 14 };
        // Only the first three orders, in the order the API returned them, are listed.
        foreach (var order in (orders.Value ?? []).Take(3))
        {
            // Billing returns the prefixed key itself when no translation exists, so a result equal to
            // "shell:r14.billing.orderStatus." plus the status means an unknown status, and the
            // raw wire value is shown instead of the bare key.
            var status = Billing("orderStatus." + order.Status) is var translatedStatus && translatedStatus != "shell:r14.billing.orderStatus." + order.Status
                ? translatedStatus : order.Status;
            // Only the exact status "paid" gets the success tone; every other status, translated
            // or raw, is neutral.
            orderRows.Children.Add(DesignUi.Stack(8,
                DesignUi.Row(10,
                    DesignUi.Day(order.CreatedAt, V5Style.Small),
                    DesignUi.Chip(status, order.Status == "paid" ? V5Tone.Success : V5Tone.Neutral),
                    DesignUi.Money(order.Amount, V5Style.Stat, "TalraraV5InkBrush", true)),
                // Item values are price decisions: only a viewer cleared to see them gets a money cell.
                order.Lines.Count > 0 ? BillingLineList(order.Lines) : null));
        }

        var statements = new StackPanel { Spacing = 14 };
        // Receipts use the same three-item cap, showing receipt number, date, kind and method
        // joined by a dot, and amount, plus a line list when lines exist.
        foreach (var receipt in (receipts.Value ?? []).Take(3))
        {
            statements.Children.Add(DesignUi.Stack(8,
                DesignUi.Row(10,
                    DesignUi.Token(receipt.ReceiptNo, V5Style.Small),
                    DesignUi.Day(receipt.ReceivedOn, V5Style.Label, "TalraraV5Ink2Brush"),
                    DesignUi.Text(receipt.KindLabel + " · " + receipt.MethodLabel, V5Style.Caption, "TalraraV5Ink2Brush"),
                    DesignUi.Money(receipt.Amount, V5Style.Stat, "TalraraV5InkBrush", true)),
                receipt.Lines.Count > 0 ? BillingLineList(receipt.Lines) : null));
        }

        // An empty orders or receipts panel is swapped for its "none" text, so both history blocks
        // always appear.
        return DesignUi.Stack(24,
            head,
            rows,
            foot,
            DesignUi.Hairline(),
            DesignUi.Stack(20,
                DesignUi.Stack(10,
                    DesignUi.Text(Billing("orders"), V5Style.Body, bold: true),
                    orderRows.Children.Count > 0 ? orderRows : DesignUi.Text(Billing("noOrders"), V5Style.Label, "TalraraV5Ink2Brush")),
                DesignUi.Stack(10,
                    DesignUi.Text(Billing("receipts"), V5Style.Body, bold: true),
                    statements.Children.Count > 0 ? statements : DesignUi.Text(Billing("noReceipts"), V5Style.Label, "TalraraV5Ink2Brush"))));
    }

    /// <summary>
    /// The hairline appears only when PasswordSetting returns an element, and the two-factor web
    /// link only in a live context. The lifecycle body is awaited after the card is built.
    /// </summary>
    private async Task<FrameworkElement> SecurityAsync()
    {
        var password = PasswordSetting();
        var share = PlatformBanners.WebButton(C.T("notices:banners.mfaLink"), LifecycleModel.TwoFactorPage, C.T("shell:r10.mfa.webHint"));
        var card = DesignUi.Stack(0,
            SectionHead(C.T("shell:r14.settings.security"), C.T("shell:r14.settings.securityText")),
            password,
            password is null ? null : DesignUi.Hairline(),
            Ctx.Live ? Setting(C.T("notices:banners.mfaGraceTitle"), Narrow(share), C.T("shell:r10.mfa.webHint")) : null);
        var divider = DesignUi.Hairline();

        var body = await LifecycleAsync().ConfigureAwait(true);
        return DesignUi.Stack(28, card, divider, body);
    }

    /// <summary>
    /// Static because it reads no page context; it only offers a web link to the audit page.
    /// </summary>
    private static FrameworkElement AuditSection()
    {
        var open = PlatformBanners.WebButton(C.T("shell:r14.settings.auditOpen"), BillingModel.AuditPage, C.T("shell:r14.settings.auditHint"));
        return DesignUi.Stack(20,
            SectionHead(C.T("shell:r14.settings.audit"), C.T("shell:r14.settings.auditText")),
            Setting(C.T("shell:r14.settings.audit"), Narrow(open), C.T("shell:r14.settings.auditHint")));
    }

    private FrameworkElement SupportSection()
    {
        // A non-null banner for the current identity's support access at Ctx.Now switches the note
        // to the danger tone and the "support now" text; otherwise it is neutral.
        var banner = LifecycleModel.SupportBanner(IdentityStore.Current?.SupportAccess, Ctx.Now);
        var open = PlatformBanners.WebButton(C.T("shell:r14.settings.supportOpen"), LifecycleModel.SupportAccessPage, C.T("shell:r14.settings.supportHint"));
        return DesignUi.Stack(20,
            SectionHead(C.T("shell:r14.settings.support"), C.T("shell:r14.settings.supportText")),
            Crud.Note(banner is null ? V5Tone.Neutral : V5Tone.Danger, banner is null ? C.T("shell:r14.settings.supportNone") : C.T("shell:r14.settings.supportNow")),
            Setting(C.T("shell:r14.settings.support"), Narrow(open), C.T("shell:r14.settings.supportHint")));
    }

    private async Task<FrameworkElement> HelpAsync()
    {
        var head = SectionHead(C.T("shell:r14.settings.help"), C.T("shell:r10.help.text"));
        var support = IdentityStore.Support;
        // The fetch runs only when nothing is cached and an API exists. Only an Ok result with a
        // value is stored in IdentityStore.Support, so later calls skip the request. Any other
        // result leaves support null.
        if (support is null && Ctx.Lifecycle is { } api && await api.PublicSupportAsync().ConfigureAwait(true) is { Kind: LifecycleKind.Ok, Value: { } read })
        {
            IdentityStore.Support = read;
            support = read;
        }

        // With no WhatsApp link the row shows prose instead of a button; with one, the link's host
        // serves as the button hint.
        var link = LifecycleModel.WaLink(support?.WhatsApp);
        var reach = link is null
            ? DesignUi.Prose(C.T("shell:r10.help.noWhatsapp"), V5Style.Label, "TalraraV5Ink2Brush")
            : Narrow(PlatformBanners.WebButton(C.T("lifecycle:help.whatsapp"), link, link.Host));
        // The hours row and its hairline both depend on Hours being non-empty; the contact row
        // always appears.
        return DesignUi.Stack(0,
            head,
            Setting(C.T("lifecycle:help.whatsapp"), reach),
            string.IsNullOrEmpty(support?.Hours) ? null : DesignUi.Hairline(),
            string.IsNullOrEmpty(support?.Hours)
                ? null
                : Setting(C.T("lifecycle:help.hours"), DesignUi.Prose(support!.Hours!, V5Style.Label)),
            DesignUi.Hairline(),
            Setting(C.T("lifecycle:help.contact"), Narrow(PlatformBanners.WebButton(C.T("lifecycle:help.contact"), LifecycleModel.ContactPage)), C.T("shell:r10.help.contactHint")));
    }
}
