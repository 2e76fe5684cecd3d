namespace Talrara.App.V5;

/// <summary>The BoQ screens' name for the V5 copy: the same words <see cref="C"/> reads.</summary>
public static class Loc
{
    public static string T(string key, params (string Slot, string Value)[] slots) => V5Copy.Current.T(key, slots);
}
