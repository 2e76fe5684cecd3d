/*
 * Answers every lifecycle call (identity, plan, billing, account exit, closure and archive
 * exports) from memory instead of a server, shaping each reply from a set of flag names fixed at
 * construction. Three pieces of state change between calls: the owner bit, which only ownership
 * transfer clears; the single closure record; and the export list, newest first. Exports have no
 * timer: each request for an export or for the export list first moves stored exports forward by
 * the injected clock, so they only progress while callers keep asking. Owner-only calls return a
 * Refused result carrying a status and slug instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Talrara.App.V5;

namespace Talrara.App.Data
{
    /// <summary>
    /// The mock — the dot-net twin of <c>Talrara.Design/surface5.jsx</c> +
    /// <c>surface5-extra.jsx</c>. No daemon: flags (the design’s Tweaks panel,
    /// settings.jsx:8–15, made variables) decide which acts run. Events are
    /// raised by the stores, never by the client — the one-way rule stays
    /// intact (modules/tenancy/design.md:194-206).
    /// </summary>
    public sealed class MockLifecycleClient : ILifecycleClient
    {
        /// <summary>
        /// Read only when the constructor gets null flags; a non-null argument, even an empty
        /// string, means the environment is ignored.
        /// </summary>
        public const string FlagsVariable = "TALRARA_IDENTITY";
        public const string DemoGrantId = "00000000-0000-4000-8000-000000000013";

        /// <summary>
        /// Filled once in the constructor and never changed afterwards, so a client's answers stay
        /// fixed for its lifetime.
        /// </summary>
        private readonly HashSet<string> _flags;
        /// <summary>
        /// Every date in the replies is an offset from this clock, so tests can pin it and step it
        /// to drive exports.
        /// </summary>
        private readonly Func<DateTimeOffset> _now;
        /// <summary>
        /// Null until a closure is requested; after a cancel it is kept with status "cancelled"
        /// rather than cleared.
        /// </summary>
        private OrgClosureInfo? _closure;
        /// <summary>
        /// Starts true unless the "member" flag is present, and only a successful transfer sets it
        /// to false; it gates plan, billing, orders, receipts, closure and exports.
        /// </summary>
        private bool _owner;
        /// <summary>
        /// Newest first, because each new export is inserted at index zero.
        /// </summary>
        private readonly List<OrgExportInfo> _exports = new();
        public string OwnerWord { get; init; } = "مالك الحساب";

        /// <param name="flags">design settings.jsx:8–15 — an empty set is “the
        /// simplest, free case: active, calm and complete” (settings.jsx:43).</param>
        public MockLifecycleClient(string? flags = null, Func<DateTimeOffset>? now = null)
        {
            _flags = new HashSet<string>();
            // Entries are trimmed and blanks dropped, so " trial, ,renewal" yields the two flags
            // "trial" and "renewal".
            foreach (var flag in (flags ?? Environment.GetEnvironmentVariable(FlagsVariable) ?? string.Empty)
                         .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                _flags.Add(flag);
            _now = now ?? (() => DateTimeOffset.UtcNow);
            _owner = !_flags.Contains("member");
        }

        private static Task<LifecycleResult<T>> Ok<T>(T value) => Task.FromResult(LifecycleResult<T>.Ok(value));
        /// <summary>
        /// The value is left at its default, so callers must check the kind before reading it.
        /// </summary>
        private static LifecycleResult<T> Refuse<T>(int status, string slug) =>
            new(LifecycleKind.Refused, default!, status, slug, null);
        /// <summary>
        /// Needs a password of at least eight characters and a code other than one fixed value;
        /// only with the "2fa" flag must the code also be non-empty.
        /// </summary>
        private bool ReauthOk(Reauth r) =>
            r.Password.Length >= 8
            && LifecycleModel.CodeOf(r.Code) != "000000"
            && (!_flags.Contains("2fa") || !string.IsNullOrEmpty(LifecycleModel.CodeOf(r.Code)));

        /// <summary>
        /// Where flags overlap, "mfa-enforced" beats "mfa", and "break-glass" beats
        /// "support-figures", which beats "support"; a trial ends nine days and two hours from now.
        /// </summary>
        public Task<LifecycleResult<IdentityInfo>> MeAsync(CancellationToken token = default)
        {
            bool has(string f) => _flags.Contains(f);
            var now = _now();
            return Ok(new IdentityInfo("p-demo", "م. سارة", _owner ? OwnerWord : "مهندس موقع", "t-demo")
            {
                Access = "full",
                Trial = has("trial") ? new TrialInfo(now.AddDays(9).AddHours(2), 3) : null,
                Renewal = has("renewal") ? new RenewalInfo(now.AddDays(6), 6) : null,
                Announcement = has("announcement")
                    ? new AnnouncementInfo("صيانة مجدولة يوم الجمعة من 2 إلى 3 فجراً: الحفظ يتوقف خلالها.",
                        "Scheduled maintenance on Friday.", "warning", now.AddDays(3))
                    : null,
                Maintenance = has("maintenance")
                    ? new MaintenanceInfo(true, "مِقدار في صيانة قصيرة الآن: القراءة متاحة والحفظ متوقف مؤقتاً.")
                    : null,
                Mfa = has("mfa-enforced")
                    ? new MfaAdvisoryInfo(true, false, true, null, null)
                    : has("mfa") ? new MfaAdvisoryInfo(true, false, false, now.AddDays(5), null) : null,
                SupportAccess = has("break-glass") ? new SupportAccessInfo(DemoGrantId, "summary", now.AddHours(4), true)
                    : has("support-figures") ? new SupportAccessInfo(DemoGrantId, "figures", now.AddHours(24), false)
                    : has("support") ? new SupportAccessInfo(DemoGrantId, "summary", now.AddHours(24), false)
                    : null,
                ProjectAllowance = Allowance(),
            });
        }

        /// <summary>
        /// The channel list and the second text are always empty; only the hours text depends on
        /// the "channels" flag.
        /// </summary>
        public Task<LifecycleResult<PublicSupportInfo>> PublicSupportAsync(CancellationToken token = default) =>
            Ok(new PublicSupportInfo(Array.Empty<PaymentChannelInfo>(), string.Empty,
                _flags.Contains("channels") ? "الأحد – الخميس، 9 صباحاً – 5 مساءً" : string.Empty));

        /// <summary>
        /// A trial shows three seats ending in nine days and two hours; otherwise five seats
        /// renewing in six days with "renewal" or forty-one without. BillingAsync builds the same
        /// plan separately, so the two must be changed together.
        /// </summary>
        public Task<LifecycleResult<PlanStatus>> PlanAsync(CancellationToken token = default)
        {
            if (!_owner) return Task.FromResult(Refuse<PlanStatus>(403, "forbidden"));
            var now = _now();
            return Ok(_flags.Contains("trial")
                ? new PlanStatus("institutional", "active", 3, now.AddDays(9).AddHours(2), null, true)
                : new PlanStatus("institutional", "active", 5, now.AddDays(_flags.Contains("renewal") ? 6 : 41), null, false));
        }

        private ProjectAllowanceInfo Allowance()
        {
            // design _unlimited()/_quota() (surface5-extra.jsx:82–91): five live,
            // no ceiling; two live of three.
            if (_flags.Contains("projects-unlimited"))
                return new ProjectAllowanceInfo(5, null, 3, 0, 0, 3, 0, true, true);
            // Without "projects-unlimited" the ceiling is three, and "projects-full" only moves
            // the live count from two to three.
            var live = _flags.Contains("projects-full") ? 3 : 2;
            return new ProjectAllowanceInfo(live, 3, 3, 0, 0, 3, 0, false, true)
            {
                Text = live.ToString(System.Globalization.CultureInfo.InvariantCulture) + " من 3 مشاريع نشطة",
            };
        }

        public Task<LifecycleResult<BillingSummary>> BillingAsync(CancellationToken token = default)
        {
            if (!_owner) return Task.FromResult(Refuse<BillingSummary>(403, "forbidden"));
            var now = _now();
            var plan = _flags.Contains("trial")
                ? new PlanStatus("institutional", "active", 3, now.AddDays(9).AddHours(2), null, true)
                : new PlanStatus("institutional", "active", 5, now.AddDays(_flags.Contains("renewal") ? 6 : 41), null, false);
            bool quoted = _flags.Contains("quoted");
            // "quoted" implies "prices", and it lowers the first office price from 25000 to 22000
            // while setting the quoted mark.
            bool prices = _flags.Contains("prices") || quoted;
            // The default of the seats stepper is the figures it would renew at:
            // three live + one spare = four (design _PRICE_QUERY, surface5-extra.jsx:112-128).
            var summary = new BillingSummary(plan, new SeatCountsInfo(5, 4, 1, 0), Allowance(),
                prices ? new OfficePricesInfo(quoted ? 22000m : 25000m, 10000m, 5000m, quoted) : null, prices)
            {
                Options =
                [
                    new ProjectOptionInfo(4, 0, 1, prices ? 5000m : null),
                    new ProjectOptionInfo(5, 1, 0, prices ? 10000m : null),
                    new ProjectOptionInfo(6, 1, 0, prices ? 10000m : null),
                ],
            };
            return Ok(summary);
        }

        public Task<LifecycleResult<IReadOnlyList<BillingOrderInfo>>> OrdersAsync(CancellationToken token = default)
        {
            if (!_owner) return Task.FromResult(Refuse<IReadOnlyList<BillingOrderInfo>>(403, "forbidden"));
            // Orders and receipts are dated forty-nine days back; the total 375000 equals 5 seats
            // times 3 times 25000.
            var at = _now().AddDays(-49);
            return Ok<IReadOnlyList<BillingOrderInfo>>(
            [
                new BillingOrderInfo("o-demo-1", 5, 3, 375_000m, "paid", at, at,
                [
                    new BillingLineInfo("seats", "المقاعد", 5, 3, 25_000m, 375_000m),
                ]),
            ]);
        }
        public Task<LifecycleResult<IReadOnlyList<BillingReceiptInfo>>> ReceiptsAsync(CancellationToken token = default)
        {
            if (!_owner) return Task.FromResult(Refuse<IReadOnlyList<BillingReceiptInfo>>(403, "forbidden"));
            var at = _now().AddDays(-49);
            return Ok<IReadOnlyList<BillingReceiptInfo>>(
            [
                new BillingReceiptInfo("r-demo-1", "MQ-2026-00041", "دفعة", "تحويل مصرفي", 375_000m,
                    new DateTimeOffset(at.Date, TimeSpan.Zero),
                    [
                        new BillingLineInfo("seats", "المقاعد", 5, 3, 25_000m, 375_000m),
                    ]),
            ]);
        }
        public Task<LifecycleResult<bool>> TwoFactorOnAsync(CancellationToken token = default) =>
            Ok(_flags.Contains("2fa"));

        public Task<LifecycleResult<AccountDeletedInfo>> DeleteAccountAsync(Reauth reauth, string confirm,
            CancellationToken token = default)
        {
            ArgumentNullException.ThrowIfNull(reauth);
            // Re-authentication is checked first, so a bad password and a wrong phrase together
            // give reauth_failed, not confirm_mismatch.
            if (!ReauthOk(reauth)) return Task.FromResult(Refuse<AccountDeletedInfo>(403, "reauth_failed"));
            // The match is exact and case-sensitive; only these two strings pass.
            if (confirm is not ("احذف حسابي" or "DELETE"))
                return Task.FromResult(Refuse<AccountDeletedInfo>(400, "confirm_mismatch"));
            // An owner can delete the account only after a transfer has cleared the owner bit.
            if (_owner) return Task.FromResult(Refuse<AccountDeletedInfo>(409, "owner_must_transfer"));
            return Ok(new AccountDeletedInfo(true, false));
        }

        public Task<LifecycleResult<bool>> LeaveOrgAsync(Reauth reauth, CancellationToken token = default)
        {
            ArgumentNullException.ThrowIfNull(reauth);
            if (!ReauthOk(reauth)) return Task.FromResult(Refuse<bool>(403, "reauth_failed"));
            // Same order as deletion: credentials first, then the owner refusal.
            return _owner ? Task.FromResult(Refuse<bool>(409, "owner_cannot_leave")) : Ok(true);
        }

        public Task<LifecycleResult<string>> TransferOwnershipAsync(string userId, Reauth reauth,
            CancellationToken token = default)
        {
            ArgumentNullException.ThrowIfNull(reauth);
            // The owner check comes before credentials, so a non-owner gets owner_only whatever
            // the password.
            if (!_owner) return Task.FromResult(Refuse<string>(403, "owner_only"));
            if (!ReauthOk(reauth)) return Task.FromResult(Refuse<string>(403, "reauth_failed"));
            // Once cleared, every owner-gated call refuses with 403 and MeAsync reports the
            // non-owner role; nothing sets it back.
            _owner = false;
            // The target id is not checked and is echoed back unchanged.
            return Ok(userId);
        }

        public Task<LifecycleResult<OrgClosureInfo?>> ClosureAsync(CancellationToken token = default) =>
            Ok(this._closure);

        public Task<LifecycleResult<OrgClosureInfo>> RequestClosureAsync(Reauth reauth, string reason,
            CancellationToken token = default)
        {
            ArgumentNullException.ThrowIfNull(reauth);
            if (!_owner) return Task.FromResult(Refuse<OrgClosureInfo>(403, "owner_only"));
            if (!ReauthOk(reauth)) return Task.FromResult(Refuse<OrgClosureInfo>(403, "reauth_failed"));
            var now = _now();
            // Asking again while the closure is live returns the same record, with the same id and
            // dates; a null reason is stored as empty, and the end date is thirty days on.
            this._closure = this._closure is { Live: true }
                ? this._closure
                : new OrgClosureInfo(Guid.NewGuid().ToString(), "requested", now,
                    now.AddDays(30), reason ?? string.Empty);
            return Ok(this._closure);
        }

        public Task<LifecycleResult<OrgClosureInfo>> CancelClosureAsync(CancellationToken token = default)
        {
            // Needs neither ownership nor re-authentication, only a live closure.
            if (this._closure is null || !this._closure.Live)
                return Task.FromResult(Refuse<OrgClosureInfo>(409, "no_closure"));
            this._closure = this._closure with { Status = "cancelled" };
            return Ok(this._closure);
        }

        public Task<LifecycleResult<OrgExportInfo>> RequestOrgExportAsync(Reauth reauth,
            CancellationToken token = default)
        {
            ArgumentNullException.ThrowIfNull(reauth);
            if (!_owner) return Task.FromResult(Refuse<OrgExportInfo>(403, "archive_forbidden"));
            // An empty password gets 400 here instead of the 403 that ReauthOk would give.
            if (reauth.Password.Length == 0) return Task.FromResult(Refuse<OrgExportInfo>(400, "reauth_required"));
            if (!ReauthOk(reauth)) return Task.FromResult(Refuse<OrgExportInfo>(403, "reauth_failed"));
            // Advancing first lets an export that has finished by now stop blocking a new request.
            Advance();
            // Only one export may be queued or running at a time.
            if (_exports.Any(e => e.State is "queued" or "running"))
                return Task.FromResult(Refuse<OrgExportInfo>(409, "archive_running"));
            var item = new OrgExportInfo(Guid.NewGuid().ToString(),
                "ت-2026-" + (41 + _exports.Count).ToString(System.Globalization.CultureInfo.InvariantCulture),
                "queued", _now());
            _exports.Insert(0, item);
            return Ok(item);
        }

        public Task<LifecycleResult<IReadOnlyList<OrgExportInfo>>> OrgExportsAsync(CancellationToken token = default)
        {
            if (!_owner)
                return Task.FromResult(Refuse<IReadOnlyList<OrgExportInfo>>(403, "archive_forbidden"));
            Advance();
            // A copy is returned, so later advances do not change a list the caller holds.
            return Ok<IReadOnlyList<OrgExportInfo>>([.. _exports]);
        }

        /// <summary>The design's setTimeout chain (surface5-extra.jsx:1306-1319), advanced by
        /// the clock: queued for a second and a half, running until the fourth second, then
        /// the download, kept for a day.</summary>
        private void Advance()
        {
            // Each call moves an export at most one step; requested at t, seen at t+2s it becomes
            // running, and only a later call past t+4s makes it ready.
            var now = _now();
            for (var i = 0; i < _exports.Count; i++)
            {
                var e = _exports[i];
                var age = now - e.RequestedAt;
                // ReadyAt is the time of the call that observed completion, not when four seconds
                // passed, and expiry is one day after that.
                _exports[i] = e.State switch
                {
                    "queued" when age > TimeSpan.FromMilliseconds(1500) =>
                        e with { State = "running" },
                    "running" when age > TimeSpan.FromSeconds(4) =>
                        e with
                        {
                            State = "ready",
                            ReadyAt = now,
                            ExpiresAt = now.AddDays(1),
                            Bytes = 1_843_200,
                            DownloadUrl = "https://downloads.example/",
                        },
                    _ => e,
                };
            }
        }
    }
}
