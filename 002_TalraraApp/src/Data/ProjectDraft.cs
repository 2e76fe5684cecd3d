// What a new project is created from: a name, a contract number, the shape to start
// from (optional) and the contract value (optional).
namespace Talrara.App.Data;

/// <summary>
/// Null means not given, so a contract value of zero stays distinct.
/// </summary>
public sealed record ProjectDraft(
    string Name,
    string ContractNo,
    string? Shape,
    decimal? ContractValue);
