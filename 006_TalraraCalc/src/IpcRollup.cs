namespace Talrara.Calc;

/// <summary>
/// One certificate's three layers: everything before it (Prev), this bill (Cur) and the total to
/// date (Cum). Cur is Cum less Prev, so the three always add up.
/// </summary>
public sealed record IpcRollup(IpcLayerResult Prev, IpcLayerResult Cur, IpcLayerResult Cum);
