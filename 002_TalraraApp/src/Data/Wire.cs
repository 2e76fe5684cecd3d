using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using Talrara.App.V5;

namespace Talrara.App.Data;

// Wire → typed models. The mapping is pure — JSON text in, typed object out — and lives apart from LiveDataClient so every field
// decision is testable without a server. Absent fields fall back to neutral defaults: an unknown field means an older client, never
// a crash. A decimal is wire text and stays decimal here, and the amounts here are display only — the server is the arithmetic
// authority. Timestamps are read as UTC.
public static class Wire
{
  /// <summary>
  /// A present JSON null counts as absent, so every OrNull reader below treats null and missing
  /// alike. A non-object element, including the default one from GetValueOrDefault, yields null
  /// instead of throwing.
  /// </summary>
  public static JsonElement? Prop(JsonElement e, string name) =>
    e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind != JsonValueKind.Null ? v : null;

  /// <summary>
  /// Strings are parsed with the invariant culture and Float style, so "1.5" and "1e3" read but
  /// "1,5" does not. Any unparseable text, bool, object or array reads as 0 and never throws.
  /// </summary>
  public static decimal Dec(JsonElement e) => e.ValueKind switch
  {
    JsonValueKind.String => decimal.TryParse(e.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0m,
    JsonValueKind.Number => e.GetDecimal(),
    _ => 0m,
  };

  /// <summary>
  /// Absent or null gives 0. Use DecOrNull where a missing figure must stay distinguishable from a
  /// real zero.
  /// </summary>
  public static decimal Dec(JsonElement e, string name) => Prop(e, name) is { } v ? Dec(v) : 0m;
  public static decimal? DecOrNull(JsonElement e, string name) => Prop(e, name) is { } v ? Dec(v) : null;
  /// <summary>
  /// A non-string value comes back as its text, so a number 42 reads as "42". Absent or null reads
  /// as "".
  /// </summary>
  public static string Str(JsonElement e, string name) => Prop(e, name) is { } v ? v.ValueKind == JsonValueKind.String ? v.GetString()! : v.ToString() : "";
  /// <summary>
  /// An empty string is folded into null, so "" and missing are indistinguishable to callers.
  /// </summary>
  public static string? StrOrNull(JsonElement e, string name) => Str(e, name) is { Length: > 0 } s ? s : null;
  /// <summary>
  /// Only a JSON number is read. A quoted "5" gives the fallback, not 5.
  /// </summary>
  public static int Int(JsonElement e, string name, int fallback = 0) => Prop(e, name) is { ValueKind: JsonValueKind.Number } v ? v.GetInt32() : fallback;
  /// <summary>
  /// Only the literal true counts. "true" as a string, 1 or a missing flag are all false.
  /// </summary>
  public static bool Flag(JsonElement e, string name) => Prop(e, name) is { } v && v.ValueKind == JsonValueKind.True;
  /// <summary>
  /// Tri-state: anything other than a JSON bool, such as a string or number, reads as null, not
  /// false.
  /// </summary>
  public static bool? FlagOrNull(JsonElement e, string name) => Prop(e, name) is { } v ? v.ValueKind == JsonValueKind.True ? true : v.ValueKind == JsonValueKind.False ? false : null : null;
  /// <summary>
  /// A missing or unparseable stamp becomes the Unix epoch rather than null. Callers that must tell
  /// "never" apart should use StampOrNull.
  /// </summary>
  public static DateTimeOffset Stamp(JsonElement e, string name) => StampOrNull(e, name) ?? DateTimeOffset.UnixEpoch;
  /// <summary>
  /// A stamp without an offset is taken as UTC. One with an offset is shifted to UTC, so "+03:00"
  /// moves the instant's clock back three hours. The result always carries a zero offset.
  /// </summary>
  public static DateTimeOffset? StampOrNull(JsonElement e, string name) =>
    Str(e, name) is { Length: > 0 } s && DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var v) ? v : null;

  public static IReadOnlyList<T> List<T>(JsonElement e, string name, System.Func<JsonElement, T> map)
  {
    System.ArgumentNullException.ThrowIfNull(map);
    // A missing, null or non-array property gives an empty list. Each element goes through map as
    // is, nulls included.
    return Prop(e, name) is { ValueKind: JsonValueKind.Array } arr ? [.. arr.EnumerateArray().Select(map)] : [];
  }

  public static IReadOnlyList<string> Strings(JsonElement e, string name) =>
    List(e, name, static x => x.ValueKind == JsonValueKind.String ? x.GetString() ?? "" : x.ValueKind == JsonValueKind.Null ? "" : x.GetRawText());

  /// <summary>
  /// Non-numeric elements become 0 rather than being dropped, which keeps the positions aligned
  /// with any parallel label list.
  /// </summary>
  public static IReadOnlyList<decimal> Decimals(JsonElement e, string name) => List(e, name, Dec);

  // "notStarted" is the live spelling; the hyphenated one is the older clients' — kept so an old response still reads honestly.
  public static EmptyReason Reason(string s) => s switch
  {
    "filtered" => EmptyReason.Filtered,
    "not-started" or "notStarted" => EmptyReason.NotStarted,
    _ => EmptyReason.NoRecords,
  };

  // The render outcome. The payload maps with the same discipline as a plain Get.
  public static ReadOutcome<T> Outcome<T>(JsonElement e, System.Func<JsonElement, T> map)
  {
    System.ArgumentNullException.ThrowIfNull(map);
    // An absent "value", "denial" or "error" passes a default element to its mapper, which then
    // falls back to defaults. An unknown or missing kind is shown as unreachable rather than
    // thrown.
    return Str(e, "kind") switch
    {
      "ok" => new ReadOutcome<T>.Ok(map(Prop(e, "value").GetValueOrDefault())),
      "empty" => new ReadOutcome<T>.Empty(Reason(Str(e, "reason"))),
      "denied" => new ReadOutcome<T>.Denied(Denial(Prop(e, "denial").GetValueOrDefault())),
      "error" => new ReadOutcome<T>.Error(Error(Prop(e, "error").GetValueOrDefault())),
      _ => new ReadOutcome<T>.Error(LiveDataClient.Unreachable),
    };
  }

  public static ReadError Error(JsonElement e)
  {
    // A whitespace-only message counts as no message.
    var message = StrOrNull(e, "message")?.Trim() is { Length: > 0 } m ? m : null;
    var what = Str(e, "what");
    // With no message, only unreachable or timeout borrow the offline wording. Every other case
    // leaves the text empty.
    var text = message ?? (what == "unreachable" || what == "timeout" ? LiveDataClient.Unreachable.Text : "");
    var field = StrOrNull(e, "field");
    // An absent title falls back to the generic Arabic heading.
    var s = new ReadError(StrOrNull(e, "title") is { Length: > 0 } t ? t : "تعذّر إتمام الطلب", text, Flag(e, "retryable"))
    {
      Message = message,
      Field = field,
      SettingsHint = StrOrNull(e, "settingsHint"),
      SettingsText = StrOrNull(e, "settingsText"),
      Ref = StrOrNull(e, "ref"),
    };
    // A field pointer makes the kind Field; otherwise offline, service down, or the server's verdict.
    s = s with { Kind = field is not null ? ErrorKind.Field : what == "unreachable" || what == "timeout" ? ErrorKind.Network : what == "unavailable" ? ErrorKind.Server : ErrorKind.Refused };
    return s;
  }

  // A refusal that carries a problem body folds its words in, so the screen says what was refused instead of the generic title:
  // the message first, else the detail when the body names a field. A body with no human words contributes nothing.
  public static ReadError? Problem(JsonElement? body, ReadError transport)
  {
    System.ArgumentNullException.ThrowIfNull(transport);
    // A missing or non-object body returns null, so the caller keeps the transport error
    // unchanged.
    if (body is not { ValueKind: JsonValueKind.Object } b) return null;
    var field = StrOrNull(b, "field");
    // The detail is used only when the body names a field. A detail with no field contributes
    // nothing.
    var words = StrOrNull(b, "message")?.Trim() is { Length: > 0 } te ? te
      : field != null && StrOrNull(b, "detail")?.Trim() is { Length: > 0 } d ? d : null;
    // A problem carrying words is treated as final, so Retryable is forced off whatever the
    // transport said.
    return words is { } text ? transport with { Text = text, Message = text, Field = field, Retryable = false, Ref = BillingModel.ProblemSlug(StrOrNull(b, "type")) } : null;
  }

  // A draft → its wire body: a shape when one is chosen, else the exemption flag, and the contract value as a whole-number
  // decimal — none or zero → absent, so the server never receives an invented zero.
  public static Dictionary<string, object> ProjectDraftBody(ProjectDraft draft)
  {
    System.ArgumentNullException.ThrowIfNull(draft);
    var body = new Dictionary<string, object>(System.StringComparer.Ordinal)
    {
      ["name"] = draft.Name,
      ["contractNo"] = draft.ContractNo,
      ["dimensions"] = new Dictionary<string, int>(System.StringComparer.Ordinal),
    };
    // Exactly one of "shape" or "seedTemplate" is sent. An empty or null shape sends
    // seedTemplate=false.
    switch (draft.Shape) { case { Length: > 0 } s: body["shape"] = s; break; default: body["seedTemplate"] = false; break; }
    // The amount is rounded half away from zero: 1500.5 becomes "1501", while 0.4 rounds to 0 and,
    // like any negative amount, is left out.
    if (draft.ContractValue is { } amount && decimal.Round(amount, 0, MidpointRounding.AwayFromZero) is var whole && whole > 0)
      body["contractValue"] = whole.ToString("0", CultureInfo.InvariantCulture);
    return body;
  }

  // A quantity/measurement value as the invariant decimal string the server parses straight into a decimal — never a
  // localised number.
  public static string QtyText(decimal d) => d.ToString(CultureInfo.InvariantCulture);

  // A measured date as `yyyy-MM-dd`, written with the invariant culture.
  public static string IsoDay(System.DateTimeOffset d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

  // A sheet line → its wire body: an empty dimension is written as 0, N floored at 1 (the server's own floor), and the quantity
  // as a decimal string. N stays a bare JSON number via the int.
  public static Dictionary<string, object> SheetLineBody(SheetLine l)
  {
    System.ArgumentNullException.ThrowIfNull(l);
    return new Dictionary<string, object>(System.StringComparer.Ordinal)
    {
      ["id"] = l.Id,
      ["desc"] = l.Desc,
      ["n"] = System.Math.Max(1, l.N),
      ["L"] = (double)(l.L ?? 0m),
      ["W"] = (double)(l.W ?? 0m),
      ["H"] = (double)(l.H ?? 0m),
      ["qty"] = QtyText(l.Qty),
      ["deduction"] = l.Deduction,
      ["pending"] = l.Pending,
    };
  }

  // A sheet draft → its wire body: the sheet's formula, else the "volume" default, in its legacy form. The day is the draft's own,
  // else the record's current read; an empty node is OMITTED, not written as null.
  public static Dictionary<string, object> SheetDraftBody(SheetDraft draft, Sheet sheet)
  {
    System.ArgumentNullException.ThrowIfNull(draft);
    System.ArgumentNullException.ThrowIfNull(sheet);
    // The draft's node overrides the sheet's. Only a non-empty result is written, further down.
    var node = draft.NodeId ?? sheet.NodeId;
    var body = new Dictionary<string, object>(System.StringComparer.Ordinal)
    {
      ["id"] = draft.SheetId,
      ["projectId"] = sheet.ProjectId,
      ["itemCode"] = sheet.ItemCode,
      ["formula"] = Talrara.Calc.LineQty.LegacyFormula(sheet.Formula is { Length: > 0 } f ? f : "volume"),
      ["node"] = sheet.Node,
      ["measuredOn"] = IsoDay(draft.MeasuredOn ?? sheet.MeasuredOn),
      ["lines"] = draft.Lines.Select(SheetLineBody).ToList(),
    };
    // The formula key rides alongside the legacy value when the sheet has one.
    if (sheet.Formula is { Length: > 0 } fk) body["formulaKey"] = fk;
    if (node is { Length: > 0 }) body["nodeId"] = node;
    return body;
  }

  // A variation draft → its wire body: the project, the parent code, the claiming sheet, the lines (the SAME keys a sheet posts),
  // the AGGREGATE quantity as a decimal string, the two free texts, and the photos as a bare int (the count, never the files).
  // An empty `reason` is written as null.
  public static Dictionary<string, object> VariationDraftBody(VariationDraft d)
  {
    System.ArgumentNullException.ThrowIfNull(d);
    var body = new Dictionary<string, object>(System.StringComparer.Ordinal)
    {
      ["projectId"] = d.ProjectId,
      ["itemCode"] = d.ItemCode,
      ["fromSheet"] = d.FromSheet,
    };
    body["lines"] = d.Lines.Select(SheetLineBody).ToList();
    body["qty"] = QtyText(d.Qty);
    // The dictionary holds a null here, so "reason" is present on the wire as JSON null, not
    // omitted.
    body["reason"] = d.Reason is { Length: > 0 } r ? r : null;
    body["justification"] = d.Justification;
    // A negative photo count is clamped to 0.
    body["photos"] = System.Math.Max(0, d.Photos);
    return body;
  }

  // An export spec → its wire body: the project, document, reference and format, the template (empty when none is chosen), and
  // the photos toggle, always false.
  public static Dictionary<string, object> ExportSpecBody(ExportSpec s)
  {
    System.ArgumentNullException.ThrowIfNull(s);
    return new Dictionary<string, object>(System.StringComparer.Ordinal)
    {
      ["projectId"] = s.ProjectId,
      ["document"] = s.Document,
      ["ref"] = s.DocRef,
      ["format"] = s.Format,
      ["template"] = s.Template ?? "",
      ["includePhotos"] = false,
    };
  }

  public static Denial Denial(JsonElement e) => new(Str(e, "region"), Str(e, "who"), Str(e, "whoShort"), Str(e, "keep"));

  public static Lock Lock(JsonElement e) => new(
    Str(e, "reason"), Stamp(e, "at"), Str(e, "by"),
    Prop(e, "correction") is { } c ? new Correction(Str(c, "kind"), Str(c, "text")) : new Correction("new-record", ""));

  // The breach envelope as the app draws it: figures as SEGMENTS (the composition keeps the wire order — never a single display
  // string), the operand paths, and the path back out.
  public static Breach Breach(JsonElement e) => new(Str(e, "kind"), Str(e, "title"),
    List(e, "figures", f => new BreachFigure(Str(f, "label"), Figure(Prop(f, "value")), Flag(f, "over"))),
    Str(e, "text"), Strings(e, "paths"), Str(e, "action"));

  public static Lock? LockOf(JsonElement e) => Prop(e, "lock") is { } v ? Lock(v) : null;
  public static Breach? BreachOf(JsonElement e) => Prop(e, "breach") is { } v ? Breach(v) : null;

  // A figure composition as typed segments: money → the currency amount; qty → the figure with its unit; count / ratio → plain
  // numeric parts; days → a count with its word; percent → the figure with the sign flag and the mark; spec → the kind and text.
  // Unknown kinds keep their prose text; an absent value is an em-dash.
  public static IReadOnlyList<FigurePart> Figure(JsonElement? value)
  {
    // A null value, meaning an absent property, renders as a single em-dash.
    if (value is not { } v) return [FigurePart.Prose("—")];
    return Str(v, "t") switch
    {
      "money" => [FigurePart.Amount(Dec(v, "value"), "د.ع", 0, true, "danger", "inherit")],
      "qty" => [FigurePart.Qty(Dec(v, "value"), Str(v, "unit"), 3, true, "danger", "inherit")],
      "count" => [FigurePart.Number(Dec(v, "value"), null, 0, false, true, "danger", "inherit")],
      "ratio" => [FigurePart.Number(Dec(v, "value"), null, Int(v, "decimals", 2), false, true, "danger", "inherit")],
      "days" => [FigurePart.Number(Dec(v, "value"), null, 0, false, true, "danger", "inherit"), FigurePart.Prose(" يوماً")],
      "percent" => [FigurePart.Number(Dec(v, "value"), null, 1, Flag(v, "signed"), true, "danger", "inherit"), FigurePart.Prose("٪")],
      "spec" => [FigurePart.Spec(Str(Prop(v, "value") ?? v, "kind"), Str(Prop(v, "value") ?? v, "text"))],
      "none" => [FigurePart.Prose(Str(v, "value"))],
      _ => [FigurePart.Prose(Str(v, "value"))],
    };
  }

  // ----- Per-map ---------------------------------------------------------------------------------------------------------------

  public static ProjectSummary ProjectSummary(JsonElement e) => new ProjectSummary(
    Str(e, "id"), Str(e, "name"), Str(e, "contractNo"), Str(e, "shape"), Str(e, "kind"), Str(e, "status"),
    Dec(e, "contractValue"), Str(e, "role"), Int(e, "attention")) with
  {
    Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"),
    BoqValue = DecOrNull(e, "boqValue"), ValueGap = DecOrNull(e, "valueGap"),
    ContractBasis = StrOrNull(e, "contractBasis"),
    CostPlusBudget = DecOrNull(e, "costPlusBudget"), FeePct = DecOrNull(e, "feePct"),
    ClosedAt = StampOrNull(e, "closedAt"),
    ClosedReason = StrOrNull(e, "closedReason"), ClosedText = StrOrNull(e, "closedText"),
  };

  public static ProjectDetail ProjectDetail(JsonElement e) => new ProjectDetail(
    Str(e, "id"), Str(e, "name"), Str(e, "contractNo"), Str(e, "shape"), Str(e, "kind"), Str(e, "status"),
    Dec(e, "contractValue"), Str(e, "role"), Int(e, "attention"), Str(e, "company"), Str(e, "companyLine"), Str(e, "lastNode")) with
  {
    Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"),
    BoqValue = DecOrNull(e, "boqValue"), ValueGap = DecOrNull(e, "valueGap"),
    ContractBasis = StrOrNull(e, "contractBasis") ?? (Prop(e, "terms") is { ValueKind: JsonValueKind.Object } t ? StrOrNull(t, "contractBasis") : null),
    // The project's own closure: timestamp, reason code and text. Separate from status.
    ClosedAt = StampOrNull(e, "closedAt"), ClosedReason = StrOrNull(e, "closedReason"), ClosedText = StrOrNull(e, "closedText"),
  };

  public static WbsNode WbsNode(JsonElement e) => new WbsNode(
    Str(e, "id"), Str(e, "type"), Str(e, "name"), Int(e, "repeat", 1), Dec(e, "rolled"), Flag(e, "active"),
    List(e, "children", WbsNode), DecOrNull(e, "unitValue"), BreachOf(e)) with
  { Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"), Area = DecOrNull(e, "area"), AreaRolled = DecOrNull(e, "areaRolled"), Allocation = Prop(e, "allocation") is { ValueKind: JsonValueKind.Object } a ? WireCostPlus.Allocation(a) : null };

  public static Dashboard Dashboard(JsonElement e) => new(
    Str(e, "projectId"), Stamp(e, "asOf"), Dec(e, "certifiedValue"), Dec(e, "actualCost"), Dec(e, "marginValue"),
    Dec(e, "marginPct"), Dec(e, "bidMarginPct"), Dec(e, "progressPct"), Dec(e, "plannedPct"), Dec(e, "retention"),
    Dec(e, "collected"), Dec(e, "outstanding"), Decimals(e, "plannedCurve"), Decimals(e, "actualCurve"),
    Strings(e, "curveLabels"), BreachOf(e));

  public static Alert Alert(JsonElement e) => new(
    Str(e, "id"), Str(e, "tone"), Str(e, "icon"), Str(e, "text"), Str(e, "meta"), Str(e, "goLabel"),
    Prop(e, "target") is { } t ? Str(t, "screen") : "")
  { MetaText = StrOrNull(e, "metaText") };

  public static BoqLine BoqLine(JsonElement e) => new(
    Str(e, "code"), Str(e, "desc"), Str(e, "unit"), Dec(e, "contract"), Dec(e, "variation"), Dec(e, "effective"),
    Dec(e, "executed"), Dec(e, "rate"), Dec(e, "amount"), BreachOf(e),
    Prop(e, "pendingVariation") is { ValueKind: JsonValueKind.Object } p
      ? new PendingVariation(Str(p, "ref"), Dec(p, "qty")) { Value = DecOrNull(p, "value"), Kind = StrOrNull(p, "kind") }
      : null)
  { Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"),
    // The unit's label and the concrete flag (null when absent).
    UnitLabel = StrOrNull(e, "unitLabel"), Concrete = FlagOrNull(e, "concrete") };

  public static BoqTotals BoqTotals(JsonElement e) =>
    new(Dec(e, "contractValue"), Dec(e, "variationValue"), Dec(e, "effectiveValue"), Dec(e, "executedValue"), Stamp(e, "asOf"))
    {
      EnteredValue = DecOrNull(e, "enteredValue"), ValueGap = DecOrNull(e, "valueGap"),
      Filtered = Prop(e, "filtered") is { ValueKind: JsonValueKind.Object } f ? WireCostPlus.Filtered(f) : null,
    };

  public static SheetLine SheetLine(JsonElement e) => new(
    Str(e, "id"), Str(e, "desc"), Int(e, "n", 1), DecOrNull(e, "L"), DecOrNull(e, "W"), DecOrNull(e, "H"),
    Dec(e, "qty"), Flag(e, "deduction"), Flag(e, "pending"))
  { Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt") };

  // The formula a sheet's rows run under: the formula key wins, the stored value is the fallback, so an older response still reads.
  public static string FormulaOf(JsonElement e) => StrOrNull(e, "formulaKey") ?? Str(e, "formula");

  public static Sheet Sheet(JsonElement e) => new(
    Str(e, "id"), Str(e, "ref"), Str(e, "projectId"), Str(e, "itemCode"), Str(e, "itemDesc"),
    // The item's unit label, falling back to the bare unit tag for a server that does not send labels.
    StrOrNull(e, "unitLabel") ?? Str(e, "unit"),
    Str(e, "node"), FormulaOf(e), Str(e, "status"), Str(e, "measuredBy"), Stamp(e, "measuredOn"),
    List(e, "lines", SheetLine), Dec(e, "total"), Dec(e, "effectiveQty"), Dec(e, "executedBefore"),
    Dec(e, "cumulative"), Dec(e, "rate"),
    Prop(e, "amount") is not null ? Dec(e, "amount") : Dec(e, "value"), LockOf(e), BreachOf(e),
    Prop(e, "returned") is { ValueKind: JsonValueKind.Object } a
      ? new SheetReturn(Str(a, "reason"), Str(a, "by"), Stamp(a, "at"), Str(a, "fromStatus")) : null)
  {
    Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"),
    BeforeCommencement = StampOrNull(e, "beforeCommencement"),
    Duties = Prop(e, "duties") is { ValueKind: JsonValueKind.Object } d ? new SheetDuties(Str(d, "mode"), Strings(d, "held")) : null,
    UnitOver = Prop(e, "unitOver") is { ValueKind: JsonValueKind.Object } u ? new SheetUnitOver(Dec(u, "measuredQty"), Dec(u, "perUnitQty")) : null,
    // Draft state: who the day awaits and whether the submitter approved their own. The live wire omits them on a sheet that never
    // went through the round-trip.
    Awaiting = StrOrNull(e, "awaiting"),
    SelfApproved = Flag(e, "selfApproved"),
    NodeId = StrOrNull(e, "nodeId"),
    // A submitted day's ordered stages — step, name and instant per entry; null when absent.
    Stages = Prop(e, "stages") is { ValueKind: JsonValueKind.Array }
      ? List(e, "stages", st => new SheetStage(Str(st, "step"), StrOrNull(st, "by"), StampOrNull(st, "at"))) : null,
  };

  public static IpcSummary IpcSummary(JsonElement e) => new IpcSummary(
    Int(e, "no"), Stamp(e, "from"), Stamp(e, "to"), Dec(e, "value"), Str(e, "status")) with
  { Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"), Settles = Prop(e, "settles") is { } s ? (int)Dec(s) : null };

  public static IpcLayer IpcLayer(JsonElement? e) => e is { } v
    ? new IpcLayer(Dec(v, "work"), Dec(v, "retention"), Dec(v, "advance"), Dec(v, "tax"), Dec(v, "net"))
    { Other = Dec(v, "other"), Others = Decimals(v, "others") }
    : new IpcLayer(0, 0, 0, 0, 0);

  public static IpcRules IpcRules(JsonElement? e) => e is { ValueKind: JsonValueKind.Object } v
    ? new IpcRules(Dec(v, "retentionPct"), Dec(v, "advanceRecoveryPct"), Dec(v, "taxPct"), Dec(v, "advance"))
      { AdvancePaid = DecOrNull(v, "advancePaid"), Deductions = List(v, "deductions", d => Str(d, "label")) }
    : new IpcRules(0, 0, 0, 0);

  public static IpcLine IpcLine(JsonElement e) => new(
    Str(e, "code"), Str(e, "desc"), Str(e, "unit"), Dec(e, "prevQty"), Dec(e, "curQty"), Dec(e, "cumQty"),
    Dec(e, "rate"), Dec(e, "amount")) { UnitLabel = StrOrNull(e, "unitLabel") };

  public static ApprovalStep ApprovalStep(JsonElement e) =>
    new(Str(e, "role"), Str(e, "name"), Str(e, "state"), StampOrNull(e, "at"));

  public static SignatureSlotDto SignatureSlot(JsonElement e) =>
    new(Str(e, "role"), Flag(e, "signed"), StrOrNull(e, "name"), StampOrNull(e, "date"));

  public static IpcDetail IpcDetail(JsonElement e) => new IpcDetail(
    Str(e, "projectId"), Int(e, "no"), Stamp(e, "from"), Stamp(e, "to"), Str(e, "status"), Stamp(e, "asOf"),
    List(e, "lines", IpcLine), IpcRules(Prop(e, "rules")), IpcLayer(Prop(e, "prev")), IpcLayer(Prop(e, "cur")), IpcLayer(Prop(e, "cum")),
    List(e, "chain", ApprovalStep), List(e, "signatures", SignatureSlot), LockOf(e), BreachOf(e),
    List(e, "rejections", x => new IpcRejection(Str(x, "code"), Str(x, "reason"), Str(x, "by"), Stamp(x, "at")))) with
  { Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"), Settles = Prop(e, "settles") is { } s ? (int)Dec(s) : null, SelfApproved = Flag(e, "selfApproved") };

  public static CertificationTerms CertificationTerms(JsonElement e) => new(
    Strings(e, "freezesRates"), Dec(e, "retention"), Dec(e, "advanceRecovered"),
    Dec(e, "tax"), Dec(e, "net"), Strings(e, "permanent"), Str(e, "correctionPath"));

  public static PriceRow PriceRow(JsonElement e) => new PriceRow(
    Str(e, "id"), Str(e, "item"), Str(e, "unit"), Dec(e, "price"), Stamp(e, "effectiveOn"), Str(e, "supplier"),
    Str(e, "tier"), Str(e, "region"), Str(e, "origin"), Int(e, "ageDays"), Flag(e, "stale")) with
  { Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"), PriceUnit = StrOrNull(e, "priceUnit") };

  public static BuildupLine BuildupLine(JsonElement e) => new(
    Str(e, "name"), Str(e, "unit"), Dec(e, "qty"), Dec(e, "rate"))
  { PriceId = StrOrNull(e, "priceId"), Region = StrOrNull(e, "region"), Count = DecOrNull(e, "count"),
    Duration = DecOrNull(e, "duration"), Productivity = DecOrNull(e, "productivity"), Basis = StrOrNull(e, "basis"),
    MissingPrice = Flag(e, "missingPrice"), NoWaste = Flag(e, "noWaste") };

  public static RateAnalysis RateAnalysis(JsonElement e) => new(
    Str(e, "projectId"), Str(e, "itemCode"), List(e, "materials", BuildupLine), List(e, "labour", BuildupLine),
    List(e, "plant", BuildupLine),
    Prop(e, "pct") is { } p ? new RatePct(Dec(p, "wastePct"), Dec(p, "overheadPct"), Dec(p, "profitPct")) : new RatePct(0, 0, 0),
    Dec(e, "materialsTotal"), Dec(e, "waste"), Dec(e, "labourTotal"), Dec(e, "plantTotal"), Dec(e, "direct"),
    Dec(e, "overhead"), Dec(e, "beforeProfit"), Dec(e, "profit"), Dec(e, "unitPrice"), Dec(e, "markupCapPct"),
    LockOf(e), BreachOf(e))
  { Mix = Prop(e, "mix") is { } m && StrOrNull(m, "grade") is { } g && StrOrNull(m, "exposure") is { } x
      ? new RateMixRef(g, x) { Method = MixMethods.Parse(StrOrNull(m, "method")) } : null,
    TenderRate = DecOrNull(e, "tenderRate"), TenderGapPct = DecOrNull(e, "tenderGapPct") };

  public static SupplierQuoteDto SupplierQuote(JsonElement e) => new(
    Str(e, "supplier"), Dec(e, "rate"), Str(e, "scope"), Stamp(e, "validUntil"), Str(e, "terms"),
    Dec(e, "markupPct"), Flag(e, "expired"));

  public static MakeVsBuy MakeVsBuy(JsonElement e) => new(
    Dec(e, "volume"), Dec(e, "directPerUnit"), Dec(e, "wastePerUnit"), Dec(e, "handlingPerUnit"),
    Dec(e, "rentalLump"), Dec(e, "rentalPerUnit"), Dec(e, "internalVariablePerUnit"), Dec(e, "internalPerUnit"),
    Dec(e, "externalPerUnit"), Dec(e, "savingPerUnit"), Dec(e, "wasteTiePct"), List(e, "quotes", SupplierQuote),
    DecOrNull(e, "breakEvenVolume"), LockOf(e), BreachOf(e));

  public static MixReference MixReference(JsonElement e) => new MixReference(
    List(e, "grades", g => (Str(g, "id"), Str(g, "label") is { Length: > 0 } l ? l : Str(g, "id"), Dec(g, "cement"))),
    List(e, "exposures", x => (Str(x, "id"), Str(x, "label"), DecOrNull(x, "maxWc") ?? 0m, Dec(x, "minCement"), Dec(x, "coverMm")))) with
  {
    Methods = [.. List(e, "methods", o => new MixMethodOption(Str(o, "id"), Str(o, "label"))).Where(o => MixMethods.Parse(o.Id) is not null)],
    // The recorded method this recipe was worked under.
    Method = MixMethods.Parse(StrOrNull(e, "method")),
  };

  public static MixDesign MixDesign(JsonElement e) => new(
    Str(e, "grade"), Str(e, "exposure"), Str(e, "exposureLabel"), Dec(e, "volume"),
    Dec(e, "cementPerM3"), Dec(e, "sandPerM3"), Dec(e, "gravelPerM3"), Dec(e, "waterPerM3"), Dec(e, "wc"), Dec(e, "coverMm"),
    Prop(e, "ratio") is { } r ? Decimals(r, "parts").Select(Part).ToList() : [],
    Dec(e, "materialCostPerM3"), Dec(e, "totalMaterialCost"), Flag(e, "pricesStale"), DecOrNull(e, "maxWc"), LockOf(e), BreachOf(e))
  { Method = MixMethods.Parse(StrOrNull(e, "method")), MethodLabel = StrOrNull(e, "methodLabel") };

  // One ratio part: plain numeric, no grouping, with every decimal place the value carries and trailing zeros trimmed.
  public static string Part(decimal d) => d.ToString("0.############################", CultureInfo.InvariantCulture);

  public static JournalEntryDto JournalEntry(JsonElement e) => new JournalEntryDto(
    Str(e, "id"), Str(e, "kind"), Str(e, "label"), Stamp(e, "at"), Str(e, "by"), Str(e, "text"), Int(e, "photos"),
    Flag(e, "pending"), DecOrNull(e, "qty"), StrOrNull(e, "unit"), DecOrNull(e, "money"), StrOrNull(e, "codeRef"), StrOrNull(e, "link")) with
  { Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"), Corrects = StrOrNull(e, "corrects"), EditedAt = StampOrNull(e, "editedAt") };

  public static Report Report(JsonElement e) => new(
    Str(e, "projectId"), Stamp(e, "day"), Str(e, "preparedBy"),
    List(e, "blocks", b => new ReportBlockDto(Str(b, "id"), Str(b, "kind"), Str(b, "name"), Flag(b, "on"), Flag(b, "live"))),
    List(e, "fields", f => new ReportField(Str(f, "label"), Str(f, "value"), Flag(f, "required"))),
    Strings(e, "templates"), LockOf(e), BreachOf(e));

  public static Org Org(JsonElement e) => new(
    Str(e, "name"),
    List(e, "people", p => new Person(Str(p, "id"), Str(p, "name"), Str(p, "role"), Flag(p, "hasSeat"), Strings(p, "projects"))
      { Allowed = WireV6.AllowedOf(p), ArchivedAt = StampOrNull(p, "archivedAt"),
        ChainEligible = FlagOrNull(p, "chainEligible") }),
    Int(e, "seatsUsed"), Int(e, "seatsTotal"),
    List(e, "approvalChain", c => (Str(c, "role"), Str(c, "name"))), LockOf(e), BreachOf(e));

  public static Settings Settings(JsonElement e)
  {
    var s = new Settings(
      Str(e, "company"), Str(e, "companyLine"), Str(e, "density"), Str(e, "numerals"), Str(e, "calendar"),
      List(e, "enforced", x => new EnforcedSetting(Str(x, "key"), Str(x, "label"), Str(x, "value"), Str(x, "reason"))), LockOf(e), BreachOf(e))
    { StaleDays = DecOrNull(e, "staleDays") is { } sd ? (int)sd : null,
        PaymentTermsDays = DecOrNull(e, "paymentTermsDays") is { } pt ? (int)pt : null };
    s = s with { PolicyChangedBy = StrOrNull(e, "policyChangedBy") };  // owner-write provenance; null until an owner has saved policy.
    s = s with { PolicyChangedAt = StampOrNull(e, "policyChangedAt") };
    return s;
  }

  public static Onboarding Onboarding(JsonElement e) => new(
    Str(e, "step"), Strings(e, "completed"), Strings(e, "skipped"), StrOrNull(e, "projectId"));

  // One template of the shape picker's seed read: its shape, label, hint and node count.
  public static ProjectTemplate ProjectTemplate(JsonElement e) => new(
    Str(e, "shape"), Str(e, "label"), Str(e, "hint"), Int(e, "nodeCount"));

  public static ImportPreview ImportPreview(JsonElement e) => new(
    Str(e, "fileName"), Str(e, "sheetName"), Int(e, "headerRow"), Int(e, "totalRows"),
    List(e, "columns", c => (Str(c, "source"), Str(c, "mapped"), Dec(c, "confidence"))),
    List(e, "sample", r => r.EnumerateObject().ToDictionary(x => x.Name, x => (object)x.Value.ToString(), System.StringComparer.Ordinal)),
    List(e, "issues", i => (Str(i, "kind"), Str(i, "text"), Int(i, "rows"))));

  public static PriceSeed PriceSeed(JsonElement e) => new(
    Str(e, "region"), Int(e, "materials"), Int(e, "labour"), Int(e, "plant"), Str(e, "source"), Stamp(e, "asOf"));

  public static QueueItem QueueItem(JsonElement e) => new(
    Str(e, "id"), Str(e, "kind"), Str(e, "label"), Str(e, "detail"), Stamp(e, "at"), Str(e, "state"),
    Int(e, "attempts"), Strings(e, "discardLoses"))
  {
    // The stable store key the write keeps, and whether it is final (null when the server has not judged it).
    ClientOpId = StrOrNull(e, "clientOpId"), Final = FlagOrNull(e, "final"),
  };

  public static Variation Variation(JsonElement e) => new Variation(
    Str(e, "id"), Str(e, "ref"), Str(e, "projectId"), Str(e, "itemCode"), Str(e, "fromSheet"),
    Dec(e, "qty"), Str(e, "unit"), DecOrNull(e, "rate"), DecOrNull(e, "value"), Str(e, "status"), Str(e, "reason"),
    Str(e, "justification"), List(e, "chain", ApprovalStep), DecOrNull(e, "approvedQty"), StrOrNull(e, "decidedBy"),
    StampOrNull(e, "decidedOn"), StrOrNull(e, "decisionNote")) with
  { Allowed = WireV6.AllowedOf(e), ArchivedAt = StampOrNull(e, "archivedAt"),
    // The ledger kind; a reversal names the original it reverses.
    Kind = StrOrNull(e, "kind"), Reverses = StrOrNull(e, "reverses"),
    OldRate = DecOrNull(e, "oldRate"), NewRate = DecOrNull(e, "newRate"),
    // Who raised it and whether the writer is that person; ReversedBy is set on a row that a reversal row has reversed.
    RaisedBy = StrOrNull(e, "raisedBy"), SelfApproved = Flag(e, "selfApproved"), ReversedBy = StrOrNull(e, "reversedBy"),
    OrderedOn = StampOrNull(e, "orderedOn"), GroupRef = StrOrNull(e, "groupRef"),
    // The requested quantity's unit label.
    UnitLabel = StrOrNull(e, "unitLabel"),
  };

  public static VariationDraft VariationDraft(JsonElement e) => new(
    Str(e, "projectId"), Str(e, "itemCode"), Str(e, "fromSheet"), List(e, "lines", SheetLine), Dec(e, "qty"),
    Str(e, "justification"), Int(e, "photos"), StrOrNull(e, "reason"));

  // One ledger entry. `spec` carries the inputs the job was asked to render; `state` is the server's lifecycle word, kept as text;
  // pages/bytes/downloadUrl are absent until the job is ready, and the client never synthesises a download link.
  public static ExportJob ExportJob(JsonElement e)
  {
    var id = Str(e, "id");
    var code = Str(e, "ref");
    var spec = Prop(e, "spec") is { ValueKind: JsonValueKind.Object } sp
      ? new ExportSpec(Str(sp, "projectId"), Str(sp, "document"), Str(sp, "ref"), Str(sp, "format"), StrOrNull(sp, "template"))
      : new ExportSpec("", "", "", "", null);
    var state = Str(e, "state");
    var requestedAt = Stamp(e, "requestedAt");
    var readyAt = StampOrNull(e, "readyAt");
    // Progress is null when absent. A non-numeric progress reads as 0 through Dec.
    var progress = Prop(e, "progress") is { } p ? (double?)Dec(p) : null;
    // A present but non-numeric pages or bytes value gives 0, not null. Only an absent or null
    // field stays null.
    var pages = Prop(e, "pages") is { } pg ? (int?)Int(e, "pages") : null;
    var bytes = Prop(e, "bytes") is { } by ? (int?)Int(e, "bytes") : null;
    return new ExportJob(id, code, spec, state, requestedAt, readyAt, progress, pages, bytes, StrOrNull(e, "failureText"), StampOrNull(e, "expiresOn"), StrOrNull(e, "downloadUrl"));
  }

  // The "connection" read: state is the link's word, kept as the text it travels as. An absent or empty state reads as online.
  public static ConnectionState Connection(JsonElement e)
  {
    var state = Str(e, "state");
    var queued = Int(e, "queued");
    var lastSyncAt = Stamp(e, "lastSyncAt");
    var progress = Prop(e, "progress") is { } p ? (double?)Dec(p) : null;
    // An empty or absent state reads as "online". Any other word passes through unchecked.
    return new ConnectionState(state is { Length: > 0 } known ? known : "online", queued, lastSyncAt, progress);
  }
}
