/*
 * Decodes the server's JSON answers into app records (rate-mix lines, project terms, regions,
 * advance-payment ledgers) and builds the dictionaries sent as request bodies for saving terms,
 * creating a project on a contract basis, recording an advance and setting a cost-plus conversion.
 * Each body builder starts from an ordinal-keyed dictionary and adds only the fields that carry a
 * value. Money amounts become whole-unit invariant-culture strings, and percents pass through
 * Ratio. The partial client also gains a three-value Fate enum for the verdict on an attempt.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace Talrara.App.Data;

public sealed partial class LiveDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, ISyncSource, IDisposable, IR12DataClient, IContractClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient {
    /// <summary>
    /// The verdict on the attempt in hand.
    /// </summary>
    internal enum Fate { Wait, Refused, SignIn }
}

/// <summary>
/// Wire text → <see cref="RateMixLines"/>.
/// </summary>
public static class WireRateMix {
    /// <summary>Decode the server's <c>rateMix</c> line answer.</summary>
    public static RateMixLines RateMixLines(System.Text.Json.JsonElement e)
        => new(Wire.Str(e, "grade"), Wire.Str(e, "exposure"), Wire.Str(e, "strengthClass"),
               Wire.Flag(e, "compliant"),
               Wire.List(e, "lines", Wire.BuildupLine),
               Wire.Strings(e, "missingPrices"),
               MixMethods.Parse(Wire.StrOrNull(e, "method")));
}

/// <summary>
/// Money-allocation wire values. Money amounts are encoded
/// as whole-unit invariant strings, never as floats.
/// </summary>
public static class WireMoneyTerms {
    /// <summary>The wire form of a percent field.</summary>
    public static decimal Ratio(decimal r) => r / 1.0000000000000000000000000000m;

    /// <summary>The server's <c>terms</c> record.</summary>
    public static ProjectTerms Terms(System.Text.Json.JsonElement e) => new(
        Wire.StrOrNull(e, "employerName"), Wire.StrOrNull(e, "consultantName"), Wire.StrOrNull(e, "residentEngineerName"),
        Wire.StrOrNull(e, "governorate"), Wire.StrOrNull(e, "city"), Wire.StrOrNull(e, "commencementOn"),
        Wire.Prop(e, "durationDays") is { ValueKind: System.Text.Json.JsonValueKind.Number } d ? d.GetInt32() : null,
        Wire.DecOrNull(e, "advancePaymentPct"), Wire.DecOrNull(e, "advanceRecoveryPct"),
        Wire.DecOrNull(e, "retentionPct"), Wire.DecOrNull(e, "taxPct"),
        Wire.DecOrNull(e, "retentionLimitPct"), Wire.DecOrNull(e, "retentionLimitAmount"), Wire.DecOrNull(e, "advanceRecoveryStartPct"),
        Wire.Flag(e, "requiresEndorsement"))
    { ContractBasis = Wire.StrOrNull(e, "contractBasis") ?? "boq",
      CompletionOn = Wire.StrOrNull(e, "completionOn"),
      PaymentTermsLocked = Wire.Flag(e, "paymentTermsLocked"),
      ContractorName = Wire.StrOrNull(e, "contractorName") };

    /// <summary>PUT body: only present fields; the limit cap is a whole-unit money string.</summary>
    public static System.Collections.Generic.Dictionary<string, object?> TermsBody(ProjectTerms t) {
        ArgumentNullException.ThrowIfNull(t);
        // Keys compare ordinally, so each key is case-sensitive and is stored exactly as written
        // below.
        var body = new System.Collections.Generic.Dictionary<string, object?>(StringComparer.Ordinal);
        // Text fields are trimmed and left out when null or blank, so "  Giza " is sent as "Giza"
        // and "   " adds no key.
        void S(string key, string? v) { var x = v?.Trim(); if (x is { Length: > 0 }) body[key] = x; }
        // Percent fields are left out when null; a present value goes through Ratio, so 0 is still
        // sent.
        void P(string key, decimal? v) { if (v is { } x) body[key] = Ratio(x); }
        S("employerName", t.EmployerName); S("consultantName", t.ConsultantName);
        S("residentEngineerName", t.ResidentEngineerName); S("governorate", t.Governorate);
        S("city", t.City); S("commencementOn", t.CommencementOn);
        // The duration is sent as a plain integer, and only when set.
        if (t.DurationDays is { } d) body["durationDays"] = d;
        P("advancePaymentPct", t.AdvancePaymentPct); P("advanceRecoveryPct", t.AdvanceRecoveryPct);
        P("retentionPct", t.RetentionPct); P("taxPct", t.TaxPct);
        if (t.RetentionLimitPct is { } lp) body["retentionLimitPct"] = Ratio(lp);
        // The cap is truncated toward zero before formatting, so 1234.99 becomes "1234" and -5.7
        // becomes "-5".
        if (t.RetentionLimitAmount is { } la)
            body["retentionLimitAmount"] = decimal.Truncate(la).ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        if (t.AdvanceRecoveryStartPct is { } rs) body["advanceRecoveryStartPct"] = Ratio(rs);
        // This flag is always written, even when false, unlike the optional fields above.
        body["requiresEndorsement"] = t.RequiresEndorsement;
        // Unlike the fields that go through S, any non-null name is sent after trimming, so a
        // blank name goes out as an empty string instead of being left out.
        if (t.ContractorName is { } c) body["contractorName"] = c.Trim();
        return body;
    }

    /// <summary>Create-on-basis body: the draft plus its optional contract basis
    /// and cost-plus conversion plan.</summary>
    public static System.Collections.Generic.Dictionary<string, object?> CreateOnBasisBody(ProjectDraft draft, string? basis, CostPlusConversion? costPlus = null) {
        // The draft fields come first, and the basis keys are added on top of them.
        var body = Wire.ProjectDraftBody(draft);
        // A null, empty or exactly "boq" basis adds nothing, and any conversion plan is then
        // ignored. The comparison is case-sensitive, so "BOQ" still adds a terms entry.
        if (basis is { Length: > 0 } b && b != "boq") {
            // Only the basis is nested under terms; no other term fields are sent at creation.
            body["terms"] = new System.Collections.Generic.Dictionary<string, object?>(StringComparer.Ordinal) { ["contractBasis"] = b };
            // The plan uses the same body shape as the standalone conversion PUT.
            if (costPlus is not null) body["costPlus"] = ConversionBody(costPlus);
        }
        return body;
    }

    /// <summary>Decode a Region.</summary>
    public static Region Region(System.Text.Json.JsonElement e) => new(Wire.Str(e, "key"), Wire.Str(e, "label"));

    /// <summary>Decode an advance-payment ledger row.</summary>
    public static AdvancePayment Advance(System.Text.Json.JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Str(e, "projectId"), Wire.Dec(e, "amount"), Wire.Stamp(e, "paidOn"),
        Wire.Str(e, "reference"), Wire.Str(e, "note"), Wire.Str(e, "recordedBy"), Wire.Stamp(e, "recordedAt"));

    /// <summary>Decode the project's advance ledger.</summary>
    internal static System.Collections.Generic.IReadOnlyList<AdvancePayment> Advances(System.Text.Json.JsonElement e)
        => e.ValueKind != System.Text.Json.JsonValueKind.Array ? [] : [.. System.Linq.Enumerable.Select(e.EnumerateArray(), Advance)];

    /// <summary>Advance-payment PUT body: amount (whole units as a decimal string —
    /// money is never a float) and an optional reference/note.</summary>
    public static System.Collections.Generic.Dictionary<string, object?> AdvanceBody(AdvancePaymentDraft d) {
        ArgumentNullException.ThrowIfNull(d);
        // Here the amount is rounded half away from zero rather than truncated, so 1234.5 becomes
        // "1235" and -0.5 becomes "-1".
        var body = new System.Collections.Generic.Dictionary<string, object?>(StringComparer.Ordinal) {
            ["amount"] = decimal.Round(d.Amount, 0, MidpointRounding.AwayFromZero)
                .ToString("0", System.Globalization.CultureInfo.InvariantCulture),
            ["paidOn"] = Talrara.Calc.SiteClock.Day(d.PaidOn),
        };
        // Reference and note are trimmed and left out when null or blank.
        if (d.Reference?.Trim() is { Length: > 0 } r) body["reference"] = r;
        if (d.Note?.Trim() is { Length: > 0 } nt) body["note"] = nt;
        return body;
    }

    /// <summary>Cost-plus CONVERSION PUT body: one call sets the whole
    /// plan — the fee percent and the phases in whole units, each with an
    /// optional WBS node.</summary>
    public static System.Collections.Generic.Dictionary<string, object?> ConversionBody(CostPlusConversion c) {
        ArgumentNullException.ThrowIfNull(c);
        // The fee percent is always present, even at zero.
        var body = new System.Collections.Generic.Dictionary<string, object?>(StringComparer.Ordinal) {
            ["feePct"] = Ratio(c.FeePct),
        };
        // A null or empty phase list adds no phases key at all, rather than an empty array.
        if (c.Phases is { Count: > 0 } ph)
            body["phases"] = ph.Select(p => {
                // Phase amounts are truncated like the retention cap, so 99.9 becomes "99"; the
                // label is trimmed but is never left out.
                var row = new System.Collections.Generic.Dictionary<string, object?>(StringComparer.Ordinal) {
                    ["label"] = p.Label.Trim(),
                    ["amount"] = decimal.Truncate(p.Amount).ToString("0", System.Globalization.CultureInfo.InvariantCulture),
                };
                // The node id is passed through untrimmed and is left out when null or empty.
                if (p.WbsNodeId is { Length: > 0 } w) row["wbsNodeId"] = w;
                return row;
            }).ToList();
        // The note follows the same trim-and-omit rule as the advance body.
        if (c.Note?.Trim() is { Length: > 0 } n) body["note"] = n;
        return body;
    }
}
