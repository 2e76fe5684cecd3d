namespace Talrara.App.V5;

/// <summary>Create-form fallback copy — what the create forms default when a field is left blank (a dead field would otherwise ship an empty name, desc or reason).</summary>
public static class EntryDefaults
{
    /// <summary>'مشروع بلا اسم' — the fallback when an unnamed project is created.</summary>
    public const string ProjectName = "مشروع بلا اسم";

    /// <summary>'عنصر بلا اسم' — the WBS-name fallback.</summary>
    public const string WbsName = "عنصر بلا اسم";

    /// <summary>'مادة بلا اسم' — the product-name fallback.</summary>
    public const string PriceItem = "مادة بلا اسم";

    /// <summary>'غير محدد' — the kind/product-type fallback.</summary>
    public const string Unspecified = "غير محدد";

    /// <summary>'مقطوعية' — the unit fallback.</summary>
    public const string LumpUnit = "مقطوعية";

    /// <summary>'' — the WBS template default.</summary>
    public const string NoTemplate = "";

    /// <summary>'site-increase' — VariationForm's reason-selector initial selection.</summary>
    public const string VariationReason = "site-increase";

    /// <summary>'بدون سبب مذكور' — VariationForm's justification fallback.</summary>
    public const string VariationJustification = "بدون سبب مذكور";

    /// <summary>JS <c>(text || '').trim() || null</c> — null for blank.</summary>
    public static string? OrOmit(string? typed) { var value = (typed ?? string.Empty).Trim(); return value.Length > 0 ? value : null; }

    /// <summary>The BOQ desc template: <c>'بند ' + code.trim()</c>.</summary>
    public static string BoqDesc(string code) => "بند " + (code ?? string.Empty).Trim();

    /// <summary>JS <c>text.trim() || fallback</c> — trim-or-fallback. Returns <paramref name="fallback"/> itself (no copy).</summary>
    public static string Or(string? typed, string fallback) { var value = (typed ?? string.Empty).Trim(); return value.Length > 0 ? value : fallback; }

    /// <summary>AddBoqForm's desc with its 'بند ' + code template: <c>typed.trim() || ('بند ' + code.trim() || '')</c>.</summary>
    public static string BoqDescOr(string desc, string code) => Or(desc, (code ?? string.Empty).Trim().Length > 0 ? BoqDesc(code) : string.Empty);

    /// <summary>The invite display name: <c>text.trim() || (email.trim().split('@')[0] || email.trim())</c> — the local part before the first '@' (an '@'-less email returns itself), else (a leading '@') the whole email.</summary>
    public static string InviteName(string? name, string email) { var raw = (email ?? string.Empty).Trim(); var at = raw.IndexOf('@', StringComparison.Ordinal); return Or(name, at > 0 ? raw[..at] : raw); }
}
