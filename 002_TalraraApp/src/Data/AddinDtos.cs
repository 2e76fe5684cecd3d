/*
 * Records and constants describing permission gates, drafts, patches and variation kinds, with
 * ready-made defaults for an unknown or not-applicable state.
 */
namespace Talrara.App.Data;

/// <summary>
/// None denies with reason "not-applicable"; AsGate passes Ok, Reason, Text and Who positionally
/// and drops Kind.
/// </summary>
public sealed record CorrectionGate(bool Ok, string? Kind=null, string? Reason=null, string? Text=null, string? Who=null){public static CorrectionGate None{get;}=new(false,null,"not-applicable");public Gate AsGate=>new(Ok,Reason,Text,Who);}
/// <summary>
/// Unknown allows edit, archive and restore but not correction; Convert sits outside the
/// constructor, so Unknown leaves it at its default.
/// </summary>
public sealed record Allowed(Gate Edit,Gate Archive,Gate Restore,CorrectionGate Correct){public Gate Convert{get;init;}public static Allowed Unknown{get;}=new(Gate.Yes,Gate.Yes,Gate.Yes,CorrectionGate.None);}
public sealed record IpcCreateDraft(DateTimeOffset? To=null,DateTimeOffset? From=null,IpcRules? Rules=null);
public sealed record SettlementLineDraft(string Code, decimal? Qty=null);
public sealed record BoqLinePatch(string? Desc=null,string? Unit=null,decimal? Contract=null,decimal? Rate=null);
public sealed record ProjectPatch(string? Name=null,string? ContractNo=null,decimal? ContractValue=null);
/// <summary>
/// Raisable lists four of the five kinds, leaving out OverLimit.
/// </summary>
public static class VariationKinds{public const string OverLimit="over-limit",Addition="addition",Omission="omission",NewItem="new-item",Rate="rate";public static IReadOnlyList<string> Raisable{get;}=[Addition,Omission,NewItem,Rate];}
public sealed record VariationNewItem(string Desc,string Unit,decimal Rate);
