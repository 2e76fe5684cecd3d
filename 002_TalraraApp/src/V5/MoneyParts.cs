/*
 * Builds the WinUI elements that show an IPC's money state: a step spine mapped from
 * MoneyModel.SpineOf, and a readiness panel. The readiness method returns a fixed certified
 * message for statuses MoneyModel does not treat as open. Otherwise it fetches readiness from the
 * V5 client. If that read does not succeed, it lists the IPC's stored rejections. If it succeeds,
 * it renders an overall verdict, a card per shown check and a line per advisory. The openTerms and
 * seen callbacks let the caller supply the terms action and observe the fetched snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>The V5 money surfaces for an IPC: its journey as a spine
/// and its certification readiness.</summary>
internal static class MoneyParts
{
    /// <summary>The IPC journey, one step per status, straight from
    /// MoneyModel.SpineOf.</summary>
    public static FrameworkElement Spine(string status)
    {
        var steps = new List<SpineStep>();
        // Each step state becomes the string key that V5Parts.Spine expects, and any state other
        // than Done, Current or Returned falls through to "future".
        steps.AddRange(MoneyModel.SpineOf(status).Select(s => new SpineStep(
            C.T("money:ipc.status." + s.Status),
            s.State switch
            {
                MoneyModel.StepState.Done => "done",
                MoneyModel.StepState.Current => "current",
                MoneyModel.StepState.Returned => "returned",
                _ => "future",
            })));
        return V5Parts.Spine(steps);
    }

    /// <summary>
    /// When compact is true, passing checks are hidden. A non-null openTerms adds a terms button to
    /// failing terms checks and to Terms advisories. The seen callback fires only after a
    /// successful server read.
    /// </summary>
    public static async Task<FrameworkElement> ReadinessAsync(
        V5Context ctx, string projectCode, IpcDetail ipc, bool compact,
        Action? openTerms = null, Action<IpcReadiness>? seen = null)
    {
        // This path makes no server call.
        if (!MoneyModel.IsOpen(ipc.Status))
        {
            return Ui.Stack(8, new UIElement[]
            {
                Ui.Text(C.T("money:readiness.titleCertified"), V5Style.Title),
                Ui.Row(8, Ui.Glyph("ipc", 20, "TalraraV5OkBrush"),
                    Ui.Prose(C.T("money:readiness.certifiedText"), V5Style.BodySm, "TalraraV5Ink2Brush")),
            });
        }
        // ConfigureAwait(true) resumes on the captured context, so the UI elements below are
        // created there.
        var got = await ctx.V5Client.IpcReadinessAsync(projectCode, ipc.No).ConfigureAwait(true);
        var box = new StackPanel { Spacing = 12 };
        // The header is always the first child, and its subtitle key depends on whether the server
        // read succeeded.
        box.Children.Add(Ui.Stack(2, Ui.Text(C.T("money:readiness.title"), V5Style.Title),
            Ui.Text(C.T(got is ReadOutcome<IpcReadiness>.Ok
                ? "money:readiness.serverSub" : "money:readiness.sub"),
                V5Style.Caption, "TalraraV5Ink2Brush")));
        if (got is not ReadOutcome<IpcReadiness>.Ok ok)
        {
            foreach (var r in ipc.Rejections ?? Array.Empty<IpcRejection>())
            {
                box.Children.Add(Ui.Why(V5Tone.Warn,
                    $"{C.T("money:readiness.returnedTitle")} {r.Code} — {r.Reason}"));
            }
            // A count of 1 means only the header was added, for example when Rejections is null or
            // empty, so a clear message is shown instead.
            if (box.Children.Count == 1)
                box.Children.Add(Ui.Why(V5Tone.Ok, C.T("money:readiness.clear")));
            return box;
        }
        var snap = ok.Value;
        seen?.Invoke(snap);
        box.Children.Add(Ui.Row(8, Ui.Glyph(snap.Ready ? "checkCircle" : "warnCircle", 20,
            snap.Ready ? "TalraraV5OkBrush" : "TalraraV5DangerBrush"),
            Ui.Text(snap.Ready ? C.T("money:readiness.ready") : C.T("money:readiness.notReady"),
                V5Style.Body, snap.Ready ? "TalraraV5OkBrush" : "TalraraV5DangerBrush", true)));
        foreach (var c in snap.Checks)
        {
            if (compact && c.State == "pass") continue;
            // Any state other than "pass" or "warn", including unexpected strings, gets the danger
            // brush, and the glyph choice below follows the same rule.
            var tone = c.State switch
            {
                "pass" => "TalraraV5OkBrush",
                "warn" => "TalraraV5WarnBrush",
                _ => "TalraraV5DangerBrush",
            };
            var card = new StackPanel { Spacing = 4 };
            card.Children.Add(Ui.Row(8, Ui.Glyph(c.State switch
            {
                "pass" => "checkCircle",
                "warn" => "clock",
                _ => "warnCircle",
            }, 18, tone),
                Ui.Text(ProjectMoneyModel.ReadinessWords(c.Key, V5Copy.Current), V5Style.BodySm,
                    c.State == "pass" ? "TalraraV5Ink2Brush" : "TalraraV5InkBrush",
                    strong: c.State != "pass")));
            // A failing terms check gets the terms button only when openTerms is supplied; every
            // other failing check gets the count, refs and open row.
            if (c.State != "pass" && ProjectMoneyModel.IsTermsCheck(c.Key) && openTerms is not null)
            {
                card.Children.Add(Ui.Row(8, new Border { Width = 18 },
                    Ui.Button(C.T("contract:terms.action"), V5ButtonKind.Ghost, onClick: openTerms)));
            }
            else if (c.State != "pass")
            {
                var target = c.Target;
                // The 18-wide Border matches the glyph size so the row sits under the label. Only
                // the first four refs appear as pills, while the figure still shows the full
                // c.Count.
                card.Children.Add(Ui.Row(8, new Border { Width = 18 },
                    Ui.Text(C.T("money:readiness.found"), V5Style.Caption, "TalraraV5Ink2Brush"),
                    Ui.Figure(c.Count, size: V5Style.Caption, weight: true),
                    Ui.Row(4, c.Refs.Take(4).Select(x => (UIElement)Ui.Box(
                        Ui.Token(x, V5Style.Caption), "TalraraV5SunkenBrush",
                        radius: Talrara.Design.TokensV5.Radius.Pill,
                        padding: new Thickness(6, 0, 6, 0))).ToArray()),
                    Ui.Button(C.T("money:readiness.open"), V5ButtonKind.Ghost,
                        onClick: () => ctx.Navigate(V5Route.FromTarget(target, "readiness", projectCode)))));
            }
            box.Children.Add(card);
        }
        foreach (var a in snap.Advisories)
        {
            var fix = ProjectMoneyModel.AdvisoryFix(a.Target);
            // Terms advisories reuse openTerms, which may be null. Payments advisories navigate to
            // the project's payments page. Any other target gets no action.
            var act = fix switch
            {
                ProjectMoneyModel.AdvisoryTarget.Terms => openTerms,
                ProjectMoneyModel.AdvisoryTarget.Payments => () =>
                    ctx.Navigate(new V5Route(Dest.Payments, projectCode)),
                _ => null,
            };
            var actTitle = fix switch
            {
                ProjectMoneyModel.AdvisoryTarget.Terms => C.T("contract:terms.action"),
                ProjectMoneyModel.AdvisoryTarget.Payments => C.T("money:advance.title"),
                _ => null,
            };
            var line = new StackPanel { Spacing = 6 };
            // Only a "block" state is shown as danger; every other state is shown as a warning.
            line.Children.Add(Ui.Why(a.State == "block" ? V5Tone.Danger : V5Tone.Warn, a.Message));
            // The button needs both an action and a title, so a Terms advisory without openTerms
            // shows only its message.
            if (act is not null && actTitle is not null)
            {
                // The glyph is chosen from the raw Target string, not from the mapped fix.
                var button = Ui.Button(actTitle, V5ButtonKind.Ghost,
                    glyph: a.Target == "terms" ? "settings" : "coins", onClick: act);
                button.HorizontalAlignment = HorizontalAlignment.Left;
                // The automation id is built from the advisory's Check, so each advisory button
                // can be found by that name.
                AutomationProperties.SetAutomationId(button, "advisory-" + a.Check);
                line.Children.Add(button);
            }
            box.Children.Add(line);
        }
        return box;
    }
}
