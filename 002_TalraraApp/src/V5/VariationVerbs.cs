using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>Which variation verbs the gate hides rather than shows as refused.</summary>
public static class VariationVerbs
{
    /// <summary>True when <paramref name="g"/> refuses for a reason that hides the verb: locked, decided or status.</summary>
    public static bool Hidden(Gate? g) => g is not null && g is not { Ok: true }
        and { Reason: "locked" or "decided" or "status" };
}
